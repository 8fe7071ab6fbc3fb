namespace TALDAVEL.Framework.Platform.Helper
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using TALDAVEL.Framework.Utils;
    /// <summary>
    /// Holds a single overlay for the whole process, so only one window can be covered at a time.
    /// </summary>
    public class OpaqueLayerHelper
    {
        private static OpaqueLayer m_OpaqueLayer;

        public static void ShowOpaqueLayer(Control control,int alpha,bool isShowLoadingImage)
        {
            try
            {
                //初始化
                if (m_OpaqueLayer == null || m_OpaqueLayer.Parent == null)
                {
                    // Only a call with no attached overlay creates and attaches one; later calls
                    // while it is attached ignore control and alpha and just show it again. An
                    // overlay disposed with its closed window, or whose Add failed, has no parent.
                    m_OpaqueLayer = new OpaqueLayer(alpha, isShowLoadingImage);
                    control.Controls.Add(m_OpaqueLayer);
                    // Fill plus BringToFront makes it cover every sibling on the host control.
                    m_OpaqueLayer.Dock = DockStyle.Fill;
                    m_OpaqueLayer.BringToFront();
                }
                m_OpaqueLayer.Enabled = true;
                m_OpaqueLayer.Visible = true;
            }
            catch (Exception ex)
            {
                LogAPI.Debug(ex);
            }
        }

        public static void HideOpaqueLayer()
        {
            try
            {
                if (m_OpaqueLayer!=null)
                {
                    m_OpaqueLayer.Visible = false;
                    m_OpaqueLayer.Enabled = false;
                    // Disposing also detaches it from its parent, so the next Show builds a fresh
                    // overlay.
                    m_OpaqueLayer.Dispose();
                    m_OpaqueLayer = null;
                }
            }
            catch (Exception ex)
            {
                LogAPI.Debug(ex);
            }
            
        }
    }
}
