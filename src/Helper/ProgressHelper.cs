/*
 * Holds process-wide progress state in static properties and forwards changes of message, title
 * and progress to Platform.Instance.Progress. Callers set CountProgress first, which resets the
 * current step to 0, then raise CurrentProgress; each change of CurrentProgress, Message or
 * MsgTitle sends the message, the title and both counts as ints to UpdateProgressBarMessage. When
 * CurrentProgress reaches CountProgress, IsEnd is set, which closes the bar only if IsAutoClose is
 * true, and closing zeroes both counters. Errors from the progress service are logged and
 * swallowed, so a failing display does not stop the work.
 */
using System;
using TALDAVEL.Framework.Platform;
using System.Windows.Forms;
using System.Threading;
using TALDAVEL.Framework.Utils;
using TALDAVEL.Framework.Utils.Views;
using TALDAVEL.Framework.Platform.Properties;

namespace TALDAVEL.Framework.Platform.Helper
{
    public class ProgressHelper
    {
        public static bool CanClose
        {
            get;
            set;
        }


        /// <summary>
        /// 日志消息
        /// </summary>
        public static bool IsLogMsg { get; set; }
       /// <summary>
       /// 日志消息
       /// </summary>
        public static string LogMsg { get; set; }

        private static string _Message;
        public static string Message
        {
            get
            {
                // When a total is set, a null message comes back as an empty string; otherwise the
                // stored text is returned unchanged.
                if (CountProgress>0)
                {
                    return string.Format( "{0}",_Message);  
                }
                else
                {
                    return _Message;
                }

            }
            set
            {
                _Message = value;

                if (IsLogMsg)
                {
                    // Each entry is the current time followed directly by the message and CRLF,
                    // and LogMsg keeps growing until a caller resets it.
                    LogMsg += string.Format("{0}{1}\r\n", DateTime.Now, value);
                }
                SetProcessMsg(Message, MsgTitle);
            }
        }

        private static string _MsgTitle;
        public static string MsgTitle
        {
            get
            {
                return _MsgTitle;
            }
            set
            {
                _MsgTitle = value;
                SetProcessMsg(Message, value);
            }
        }

        private static bool _IsEnd;
		private static bool IsEnd
		{
			get 
			{
                    // Recomputes from the counters on every read, so it is true whenever they are
                    // equal, including 0 and 0 before any total is set.
                    _IsEnd = false;
                    if (CountProgress == CurrentProgress)
                    {
                        _IsEnd = true;
                    }
				return _IsEnd; 
			}
			set 
			{
                try
                {
                    _IsEnd = value;
                    if (value && IsAutoClose)
                    {
                        CloseProcessBar();
                    }
                }
                catch (ThreadAbortException ex)
                {
                    LogAPI.Debug("ThreadAbortException：" + ex);
                }
                catch (Exception ex)
                {
                    LogAPI.Debug(ex);
                }

			}
		}

        public static string CurrentTime
        {
            // Only the seconds part, 0 to 59, e.g. "7" at 14:03:07.
            get { return DateTime.Now.Second.ToString(); }
        }


        public static double _CountProgress { get; set; }
        public static double CountProgress
        {
            get
            {
                return ProgressHelper._CountProgress;
            }
            set
            {
                _CountProgress = value;
                // A new total restarts the step count but sends nothing to the display until the
                // next message or step.
                _CurrentProgress = 0;
            }
        }

        public static double _CurrentProgress;
        public static double CurrentProgress
        {
            get
            {
                return ProgressHelper._CurrentProgress;
            }
            set
            {
                ProgressHelper._CurrentProgress = value;
                SetProcessMsg(Message, MsgTitle);

                // Needs exact equality: with a total of 10 and steps of 1, setting 10 ends the
                // run, but jumping from 9 to 11 does not.
                if (ProgressHelper._CurrentProgress == CountProgress)
                {
                    IsEnd = true;
                }
            }
        }


        private static bool _IsCancel;
        public static bool IsCancel
        {
            get
            {
                return ProgressHelper._IsCancel;
            }
            set
            {
                ProgressHelper._IsCancel = value;
                // Writes the end flag field directly, so cancelling does not go through the IsEnd
                // setter and does not close the bar.
                ProgressHelper._IsEnd = value;
            }
        }
        //是否隐藏进度条
        public static bool IsHideMessage { get; set; }
        private static bool _IsAutoClose;
        /// <summary>
        /// 进度条是否自动关闭(为true时自动关闭)
        /// </summary>
        public static bool IsAutoClose
        {
            get { return ProgressHelper._IsAutoClose; }
            set { ProgressHelper._IsAutoClose = value; }
        }

        static FrmMessage bar = null;
        static Thread thread = null;
        public static void ShowProcessBar(string text, bool canClose = true)
        {
            CanClose = canClose;
            try
            {
                // Counts are truncated to int for the display, so 2.7 of 10 shows as 2.
                Platform.Instance.Progress.ShowProgressBar(text, (int)CountProgress, (int)CurrentProgress);
                Message = text;
            }
			catch(ThreadAbortException ex)
			{
                LogAPI.Debug(ex);
			}
			catch(Exception ex)
			{
                LogAPI.Debug(ex);
			}

        }
       

        public static void CloseProcessBar()
        {
            try
            {
                 Platform.Instance.Progress.CloseProgressBar();
                 // The backing fields are cleared directly, so no update is sent to the closed bar
                 // and IsEnd is not raised again.
                 _CurrentProgress = 0;
                 _CountProgress = 0;
            }
			catch(ThreadAbortException ex)
			{
                LogAPI.Debug("ThreadAbortException：" + ex);
			}
			catch(Exception ex)
			{
                LogAPI.Debug(ex);
			}
        }

        public static void SetProcessMsg(string msg,string pMsgTitle="")
        {
            try
            {
                // The empty default title is passed on as the caption, so callers that omit a
                // title replace the interface's default caption.
                Platform.Instance.Progress.UpdateProgressBarMessage(msg, (int)CountProgress, (int)CurrentProgress, pMsgTitle);
            }
            catch (ThreadAbortException ex)
            {
                LogAPI.Debug("ThreadAbortException：" + ex);
            }
            catch (Exception ex)
            {
                LogAPI.Debug(ex);
            }
        }

    }
}
