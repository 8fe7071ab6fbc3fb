/*
 * Contract for a startup window: shown modally or not, titled, given percent progress, then
 * closed.
 */
using System.Windows.Forms;

namespace TALDAVEL.Framework.Platform.Interface
{
    public interface IPluginStart
    {
        DialogResult ShowDialog();
        void SetTitle(string title);
        void SetSystemType(string pType);
        bool IsShow { get; set; }
        void Show();
        void CloseForm();
        void SetPercent(int current, int allCount, string message);
    }
}
