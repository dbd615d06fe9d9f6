// Stand-in for DevExpress.XtraEditors.PictureEdit: shows the image in EditValue (an Image or image bytes), fitted by Properties.SizeMode.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public override string EditorTypeName { get { return "PictureEdit"; } }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }

        internal override object ConvertEditValue(object value)
        {
            byte[] bytes = value as byte[];
            if (bytes != null && bytes.Length > 0)
                using (MemoryStream ms = new MemoryStream(bytes))
                    return new Bitmap(Image.FromStream(ms));
            return value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = Image;
            Rectangle r = ClientRectangle;
            if (img != null && r.Width > 0 && r.Height > 0) {
                Rectangle dest;
                switch (Properties.SizeMode) {
                    case PictureSizeMode.Stretch: dest = r; break;
                    case PictureSizeMode.Clip: dest = new Rectangle(0, 0, img.Width, img.Height); break;
                    default: {
                        float scale = Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height);
                        if (Properties.SizeMode == PictureSizeMode.Squeeze)
                            scale = Math.Min(1f, scale);
                        int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
                        dest = new Rectangle((r.Width - w) / 2, (r.Height - h) / 2, w, h);
                        break;
                    }
                }
                e.Graphics.DrawImage(img, dest);
            }
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
        }
    }
}
