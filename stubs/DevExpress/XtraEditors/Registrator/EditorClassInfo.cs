// Stand-in for DevExpress.XtraEditors.Registrator.EditorClassInfo: an editor name tied to its editor, repository item, view info and painter types.
using System;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, ButtonEditPainter painter, bool designTimeVisible)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
        }

        internal string Name { get; }
        internal Type EditorType { get; }
        internal Type PropertiesType { get; }
        internal Type ViewInfoType { get; }
        internal ButtonEditPainter Painter { get; }
        internal bool DesignTimeVisible { get; }
    }
}
