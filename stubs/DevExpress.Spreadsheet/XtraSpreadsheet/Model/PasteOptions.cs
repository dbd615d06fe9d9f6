// Stand-in for DevExpress.XtraSpreadsheet.Model paste options: what a paste writes (everything, values, formulas or formats).
using System;

namespace DevExpress.XtraSpreadsheet.Model
{
    [Flags]
    public enum ModelPasteSpecialFlags
    {
        Values = 1,
        Formulas = 2,
        Formats = 4,
        All = Values | Formulas | Formats
    }

    public class ModelPasteSpecialOptions
    {
        public ModelPasteSpecialFlags InnerFlags { get; set; } = ModelPasteSpecialFlags.All;
    }
}
