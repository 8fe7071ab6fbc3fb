/*
 * Contract for showing, updating and closing a progress bar with counts and caption, and setting a
 * work path.
 */
using System;

namespace TALDAVEL.Framework.Platform.Interface
{
    public interface IProgress
    {
        void ShowProgressBar(string message = "", int CountProgress = 0, int currentProgress = 0, string caption = "提示");
        void UpdateProgressBarMessage(string message = "", int CountProgress = 0, int currentProgress = 0, string caption = "提示");
        void CloseProgressBar();
        void SetWorkPath(string path);
    }
}
