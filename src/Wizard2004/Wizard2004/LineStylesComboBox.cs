/*
 * A combo box editor that shows the line-style images from a resource stream and exposes its edit
 * value as a DashStyle. When nothing is selected, that value falls back to Solid.
 */
namespace Wizard2004
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class LineStylesComboBox : ImageComboBoxEditEx
    {
        public ImageList imLineStyles = new ImageList ();

        public LineStylesComboBox ()
        {
            // Any exception while loading images or configuring the editor is caught and ignored,
            // so construction always completes.
            try
            {
                this.imLineStyles.ImageStream = IMGResources.LineStylesImageStream;
                this.imLineStyles.TransparentColor = Color.Transparent;
                // Keys L1 to L5 label the first five images in stream order.
                this.imLineStyles.Images.SetKeyName (0, "L1.bmp");
                this.imLineStyles.Images.SetKeyName (1, "L2.bmp");
                this.imLineStyles.Images.SetKeyName (2, "L3.bmp");
                this.imLineStyles.Images.SetKeyName (3, "L4.bmp");
                this.imLineStyles.Images.SetKeyName (4, "L5.bmp");
                this.Properties.Buttons.AddRange (new EditorButton[] { new EditorButton (ButtonPredefines.Combo) });
                // There is one dropdown row per loaded image.
                this.Properties.DropDownRows = this.imLineStyles.Images.Count;
                this.Properties.GlyphAlignment = HorzAlignment.Center;
                this.Properties.SmallImages = this.imLineStyles;
            }
            catch { }
        }

        public DashStyle Value
        {
            get
            {
                // An index of -1 means no selection. Otherwise EditValue is unboxed directly, so
                // it must hold a DashStyle or its underlying int, or the cast throws.
                if (this.SelectedIndex == -1)
                    return DashStyle.Solid;
                return (DashStyle)this.EditValue;
            }
            set
            {
                this.EditValue = value;
            }
        }
    }
}
