/*
 * Checks the overlay through the form it covers. Showing twice leaves one layer, which keeps the
 * first call's alpha, fills the form, lies in front and centres the loading image. Hiding removes
 * and disposes that layer, and a later show builds a fresh one without an image. Painting is
 * checked by drawing onto a bitmap filled with white and reading its centre pixel.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALDAVEL.Framework.Platform.Helper;
using Xunit;

// The helpers keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALDAVEL.Framework.Platform.Tests
{
    public class OpaqueLayerTests
    {
        [Fact]
        public void ShowCoversTheControlOnceAndHideRemovesTheOverlay()
        {
            using (Form form = new Form { ClientSize = new Size(300, 200) })
            {
                form.Controls.Add(new Button());
                OpaqueLayerHelper.ShowOpaqueLayer(form, 90, true);
                OpaqueLayerHelper.ShowOpaqueLayer(form, 50, false);

                OpaqueLayer layer = form.Controls.OfType<OpaqueLayer>().Single();
                Assert.Equal(DockStyle.Fill, layer.Dock);
                // Index 0 is the front of the z-order, so the layer is drawn over the button.
                Assert.Equal(0, form.Controls.GetChildIndex(layer));
                Assert.Equal(90, layer.Alpha);
                PictureBox image = layer.Controls.OfType<PictureBox>().Single();
                Assert.NotNull(image.Image);
                // The image's centre must match the middle of the 300 by 200 client area, (150,
                // 100).
                Assert.Equal(new Point(150, 100), new Point(image.Left + image.Width / 2, image.Top + image.Height / 2));

                OpaqueLayerHelper.HideOpaqueLayer();
                Assert.Empty(form.Controls.OfType<OpaqueLayer>());
                Assert.True(layer.IsDisposed);

                OpaqueLayerHelper.ShowOpaqueLayer(form, 50, false);
                OpaqueLayer next = form.Controls.OfType<OpaqueLayer>().Single();
                Assert.NotSame(layer, next);
                Assert.Empty(next.Controls);
                OpaqueLayerHelper.HideOpaqueLayer();
            }
        }

        [Fact]
        public void PaintsBackColorAtAlphaOrSolid()
        {
            using (OpaqueLayer layer = new OpaqueLayer(100, false) { Size = new Size(10, 10), BackColor = Color.Red })
            {
                // Red at alpha 100 over white blends each channel as source·100/255 + 255·155/255,
                // giving R 255 and G = B = 155.
                Assert.Equal(Color.FromArgb(255, 155, 155), PaintOnWhite(layer));
                layer.TransparentBG = false;
                // With TransparentBG off, the back colour is painted solid whatever the alpha.
                Assert.Equal(Color.FromArgb(255, 0, 0), PaintOnWhite(layer));
            }
        }

        private static Color PaintOnWhite(Control control)
        {
            using (Bitmap bitmap = new Bitmap(10, 10))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                }
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, 10, 10));
                Color c = bitmap.GetPixel(5, 5);
                // Rebuilt from R, G and B only, so it becomes an opaque colour of the same kind
                // the asserts build with Color.FromArgb.
                return Color.FromArgb(c.R, c.G, c.B);
            }
        }
    }
}
