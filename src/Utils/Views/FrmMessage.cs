/*
 * Implements the progress window that Platform.Instance.Progress hands out. ShowProgressBar takes
 * the close box from ProgressHelper.CanClose, shows the form and then fills it through
 * UpdateProgressBarMessage, which writes the message, the bar's maximum and value and the caption,
 * then redraws. A close by the user becomes a hide, and CloseProgressBar also only hides, so the
 * one instance keeps its controls for the next run.
 */
using System.Drawing;
using System.Windows.Forms;
using TALDAVEL.Framework.Platform.Helper;
using TALDAVEL.Framework.Platform.Interface;

namespace TALDAVEL.Framework.Utils.Views
{
    /// <summary>
    /// 进度窗口: a message, a progress bar and a work path. It has a close box only while
    /// ProgressHelper.CanClose is set, and closing it only hides it, since the same window serves
    /// every run.
    /// </summary>
    public class FrmMessage : Form, IProgress
    {
        private Label lblMessage = new Label();
        private ProgressBar progressBar = new ProgressBar();
        private Label lblWorkPath = new Label();

        public FrmMessage()
        {
            this.ClientSize = new Size(400, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            lblMessage.SetBounds(12, 10, 376, 20);
            progressBar.SetBounds(12, 34, 376, 20);
            lblWorkPath.SetBounds(12, 60, 376, 20);
            this.Controls.AddRange(new Control[] { lblMessage, progressBar, lblWorkPath });
        }

        public void ShowProgressBar(string message = "", int CountProgress = 0, int currentProgress = 0, string caption = "提示")
        {
            this.ControlBox = ProgressHelper.CanClose;
            this.Show();
            UpdateProgressBarMessage(message, CountProgress, currentProgress, caption);
        }

        public void UpdateProgressBarMessage(string message = "", int CountProgress = 0, int currentProgress = 0, string caption = "提示")
        {
            lblMessage.Text = message;
            // Maximum is set before Value because a value outside Minimum to Maximum throws
            // ArgumentOutOfRangeException; moving from count 3 to count 5 can then accept value 4.
            progressBar.Maximum = CountProgress;
            progressBar.Value = currentProgress;
            //标题为空时保留原标题
            if (!string.IsNullOrEmpty(caption))
            {
                this.Text = caption;
            }
            //调用方在忙碌的代码中更新进度, 所以立即重绘
            this.Refresh();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user's close is cancelled; closes for other reasons, such as the application
            // exiting, still go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }

        public void CloseProgressBar()
        {
            this.Hide();
        }

        public void SetWorkPath(string path)
        {
            lblWorkPath.Text = path;
        }
    }
}
