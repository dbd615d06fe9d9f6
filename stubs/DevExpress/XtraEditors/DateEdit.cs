// Stand-in for DevExpress.XtraEditors.DateEdit: a date editor (over a DateTimePicker); EditValue is the date.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "DateEdit"; } }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        DateTimePicker Picker { get { return Inner as DateTimePicker; } }

        internal override Control CreateInnerEditor()
        {
            DateTimePicker p = new DateTimePicker { Format = DateTimePickerFormat.Short };
            p.ValueChanged += (s, e) => {
                if (updatingDisplay == 0 && !SetEditValue(p.Value.Date, true))
                    RefreshDisplay();
            };
            return p;
        }

        internal override Control CreateOwnButton(EditorButton eb) { return null; }

        /// <summary>The date (DateTime.MinValue while the value is null).</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal override object ConvertEditValue(object value)
        {
            if (value == null || value is DBNull)
                return null;
            return value is DateTime ? value : (object)Convert.ToDateTime(value);
        }

        internal override void RefreshDisplay()
        {
            DateTimePicker p = Picker;
            if (p == null || !(EditValue is DateTime))
                return;
            DateTime d = (DateTime)EditValue;
            if (d < p.MinDate || d > p.MaxDate)
                return;
            updatingDisplay++;
            try { p.Value = d; }
            finally { updatingDisplay--; }
        }
    }
}
