/*
 * Opens a window with one button and, once it is on screen, covers it with the overlay and opens
 * the progress window for a run of three steps. A one-second timer then advances one step per
 * tick, and when the count drops to zero after the third step it stops itself and removes the
 * overlay.
 */
using System;
using System.Windows.Forms;
using TALDAVEL.Framework.Platform.Helper;

namespace TALDAVEL.Framework.Platform.Example
{
    /// <summary>
    /// Covers a window with the overlay, runs a three-step progress run, then uncovers the window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "TALDAVEL.Framework.Platform", Width = 480, Height = 320 };
            form.Controls.Add(new Button { Text = "OK", Left = 190, Top = 120 });
            Timer timer = new Timer { Interval = 1000 };
            form.Shown += delegate
            {
                // 125 is the overlay's alpha, and true adds the centred loading image, as the
                // overlay tests check.
                OpaqueLayerHelper.ShowOpaqueLayer(form, 125, true);
                ProgressHelper.IsAutoClose = true;
                ProgressHelper.CountProgress = 3;
                ProgressHelper.ShowProcessBar("开始 (start)");
                timer.Start();
            };
            timer.Tick += delegate
            {
                // Reads the step before it is advanced, so from 0 the text names step 1, and the
                // text is set before the count that may end the run.
                ProgressHelper.Message = "第 " + (ProgressHelper.CurrentProgress + 1) + " 步 (step)";
                ProgressHelper.CurrentProgress++;
                //到达总数时进度窗口自动关闭, 计数归零
                if (ProgressHelper.CountProgress == 0)
                {
                    timer.Stop();
                    OpaqueLayerHelper.HideOpaqueLayer();
                }
            };
            Application.Run(form);
        }
    }
}
