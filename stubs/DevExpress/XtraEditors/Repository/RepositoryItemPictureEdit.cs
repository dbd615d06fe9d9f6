// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit: how a picture editor fits its image.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;

        public override string EditorTypeName { get { return "PictureEdit"; } }

        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
    }
}
