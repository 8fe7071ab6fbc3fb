using System;

namespace TALDAVEL.Framework.Platform.Helper
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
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
                if (m_OpaqueLayer == null)
                {
                    // Only the first call creates and attaches the overlay; later calls while it
                    // exists ignore control and alpha and just show it again.
                    m_OpaqueLayer = new OpaqueLayer(alpha, isShowLoadingImage);
                    control.Controls.Add(m_OpaqueLayer);
                    // Fill plus BringToFront makes it cover every sibling on the host control.
                    m_OpaqueLayer.Dock = DockStyle.Fill;
                    m_OpaqueLayer.BringToFront();
                }
                m_OpaqueLayer.Enabled = true;
                m_OpaqueLayer.Visible = true;
            }
            catch
            {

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
            catch (Exception)
            {
            }
            
        }
    }
}
