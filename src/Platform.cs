using TALDAVEL.Framework.Platform.Interface;
using TALDAVEL.Framework.Utils.Views;

namespace TALDAVEL.Framework.Platform
{
    /// <summary>
    /// 平台: the services that the helpers reach through Platform.Instance.
    /// </summary>
    public class Platform
    {
        public static readonly Platform Instance = new Platform();

        private IProgress _Progress;
        /// <summary>
        /// 进度窗口, created on first use and reused for every run.
        /// </summary>
        public IProgress Progress
        {
            get
            {
                if (_Progress == null)
                {
                    _Progress = new FrmMessage();
                }
                return _Progress;
            }
        }
    }
}
