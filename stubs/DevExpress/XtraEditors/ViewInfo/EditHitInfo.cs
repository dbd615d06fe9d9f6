// Stand-in for DevExpress.XtraEditors.ViewInfo.EditHitInfo: what lies under the mouse in an editor.
namespace DevExpress.XtraEditors.ViewInfo
{
    public class EditHitInfo
    {
        /// <summary>The object under the mouse, e.g. an EditorButtonObjectInfoArgs for a button; null for none.</summary>
        public object HitObject { get; internal set; }
    }
}
