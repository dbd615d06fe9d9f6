// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit: the settings of a text editor with buttons.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>Standard: the text can be typed; DisableTextEditor: shown, not typed; HideTextEditor: only the buttons.</summary>
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        /// <summary>Whether the value may be cleared to null (Default: yes).</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
    }
}
