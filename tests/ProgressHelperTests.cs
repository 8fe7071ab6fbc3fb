/*
 * Drives ProgressHelper's static properties and reads the result from the progress window, cast to
 * a Form so its visibility, labels, bar and caption can be checked. Dispose closes the window and
 * resets the flags after each test, because all of this state is shared between tests. The cases
 * cover a stepped run with and without auto-close, the caption taken from MsgTitle, timestamped
 * message logging, and an out-of-range step that is traced instead of thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TALDAVEL.Framework.Platform.Helper;
using Xunit;

namespace TALDAVEL.Framework.Platform.Tests
{
    public class ProgressHelperTests : IDisposable
    {
        /// <summary>
        /// This is the same window in every test, since Progress builds it once on the Platform
        /// singleton.
        /// </summary>
        private readonly Form window = (Form)Platform.Instance.Progress;

        public void Dispose()
        {
            ProgressHelper.CloseProcessBar();
            ProgressHelper.IsAutoClose = false;
            ProgressHelper.IsLogMsg = false;
            ProgressHelper.MsgTitle = null;
        }

        [Fact]
        public void ARunStepsTheWindowAndClosesAtTheCount()
        {
            ProgressHelper.CountProgress = 3;
            ProgressHelper.ShowProcessBar("start");
            ProgressHelper.CurrentProgress = 1;
            ProgressHelper.Message = "one";
            ProgressHelper.CurrentProgress = 2;
            ProgressHelper.Message = "two";

            Assert.True(window.Visible);
            Assert.Contains(window.Controls.OfType<Label>(), l => l.Text == "two");
            ProgressBar bar = window.Controls.OfType<ProgressBar>().Single();
            Assert.Equal(3, bar.Maximum);
            Assert.Equal(2, bar.Value);

            // Without IsAutoClose the window stays open at the count.
            ProgressHelper.CurrentProgress = 3;
            Assert.True(window.Visible);
            ProgressHelper.CloseProcessBar();
            Assert.False(window.Visible);

            ProgressHelper.IsAutoClose = true;
            ProgressHelper.CountProgress = 3;
            ProgressHelper.ShowProcessBar("again");
            // With IsAutoClose on, reaching step 3 of 3 hides the window and resets both counters
            // to zero.
            for (int i = 1; i <= 3; i++)
            {
                ProgressHelper.CurrentProgress = i;
            }
            Assert.False(window.Visible);
            Assert.Equal(0, ProgressHelper.CountProgress);
            Assert.Equal(0, ProgressHelper.CurrentProgress);
        }

        [Fact]
        public void MsgTitleBecomesTheCaption()
        {
            ProgressHelper.ShowProcessBar("start");
            // Before MsgTitle is set, the caption is 提示, the default caption of FrmMessage's show
            // and update methods.
            Assert.Equal("提示", window.Text);
            ProgressHelper.MsgTitle = "导出";
            Assert.Equal("导出", window.Text);
        }

        [Fact]
        public void LogMsgGathersATimestampedLineForEachMessage()
        {
            // Clears text from earlier tests; the message that follows is set while logging is off
            // and must not appear.
            ProgressHelper.LogMsg = null;
            ProgressHelper.Message = "unlogged";
            ProgressHelper.IsLogMsg = true;
            ProgressHelper.Message = "one";
            ProgressHelper.Message = "two";

            // Each logged line is timestamp text, then the message, then CRLF; group 1 holds the
            // first timestamp, which must parse to within a minute of now.
            Match m = Regex.Match(ProgressHelper.LogMsg, "^(.+)one\r\n(.+)two\r\n$");
            Assert.True(m.Success, ProgressHelper.LogMsg);
            Assert.True(Math.Abs((DateTime.Now - DateTime.Parse(m.Groups[1].Value)).TotalMinutes) < 1);
        }

        [Fact]
        public void AnErrorInTheWindowIsLoggedAndSwallowed()
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                ProgressHelper.CountProgress = 3;
                ProgressHelper.ShowProcessBar("start");
                // Step 4 of a count of 3 sets the bar's value above its maximum, and the resulting
                // exception must reach the trace listener instead of failing the test.
                ProgressHelper.CurrentProgress = 4;
                // Flushed so the listener has written into the StringWriter before it is read.
                Trace.Flush();
                Assert.Contains("ArgumentOutOfRangeException", log.ToString());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }
    }
}
