/*
 * Draws a translucent tint over what lies behind it, with an optional loading image centered as a
 * child. The control paints with the Opaque style and the transparent extended window style, so
 * its background is not erased, and OnPaint fills the whole area with BackColor at the chosen
 * alpha. Changing TransparentBG or Alpha repaints it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace TALDAVEL.Framework.Platform.Helper
{
	[ToolboxBitmap(typeof(OpaqueLayer))]
	public class OpaqueLayer:Control
	{
		private bool _transparentBG = true;
		private int _alpha = 125;
		private System.ComponentModel.Container components = new System.ComponentModel.Container();
	    public OpaqueLayer():this(125,true)
	    {}

        public OpaqueLayer(int Alpha,bool IsShowLoadingImage)
        {
            // With Opaque set, no background is painted first, so only the alpha fill from OnPaint
            // covers what lies underneath.
            this.SetStyle(ControlStyles.Opaque, true);
            this.CreateControl();
            this.BackColor = System.Drawing.Color.Black;
            this._alpha = Alpha;
            //控件添加时自动设置对齐方式为居中
            if(IsShowLoadingImage)
            {
                PictureBox LoadingImage = new PictureBox();
                LoadingImage.BackColor = System.Drawing.Color.Black;
                LoadingImage.Image = Properties.Resources.loading;
                LoadingImage.Name = "pictureBox_Loading";
                LoadingImage.Size = new Size(48,48);
                LoadingImage.SizeMode = PictureBoxSizeMode.AutoSize;
                // Centers on the layer's size at construction; with Anchor None the image then
                // keeps that relative place as the layer is resized, e.g. a 48-wide image in a
                // 400-wide layer at X 0 starts at X 176.
                LoadingImage.Location = new Point(this.Location.X + (this.Width - LoadingImage.Width)/2, this.Location.Y + (this.Height - LoadingImage.Height)/2);
                LoadingImage.Anchor = (System.Windows.Forms.AnchorStyles.None);
                this.Controls.Add(LoadingImage);
            }

        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Pen pen;
			SolidBrush brush;
			if(_transparentBG)
			{
				// Alpha must stay within 0 to 255, because Color.FromArgb rejects other values
				// here; 125 lets about half of the background show through.
				Color TransparentBackColor = Color.FromArgb(_alpha, this.BackColor);
				pen = new Pen(TransparentBackColor,0); 
				brush = new SolidBrush(TransparentBackColor);
			}
			else
			{
				pen = new Pen(this.BackColor,0);
				brush = new SolidBrush(this.BackColor);
			}
			base.OnPaint(e);
			int w = this.Size.Width;
			int h = this.Size.Height;
			e.Graphics.DrawRectangle(pen,0,0,w,h);
			e.Graphics.FillRectangle(brush,0,0,w,h);
			pen.Dispose();
			brush.Dispose();
		}
		[
		Category("OpaqueLayer"),
		Description("是否使用透明,默认为True")
		]
		public bool TransparentBG
		{
			get{return _transparentBG;}
			set
			{
				_transparentBG = value;
				Invalidate();
			}
		}
		[
		Category("OpaqueLayer"),
		Description("设置透明度")
		]
		public int Alpha
		{
			get{return _alpha;}
			set
			{
				_alpha = value;
				Invalidate();
			}
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Adds WS_EX_TRANSPARENT so windows beneath are painted first and show through the
				// tint.
				cp.ExStyle |= 0x20;
				return cp;
			}
		}
	}
}
