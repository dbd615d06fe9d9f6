// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit: the settings of a text editor.
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        string nullText = string.Empty, nullValuePrompt = string.Empty;
        int maxLength;

        public RepositoryItemTextEdit()
        {
            DisplayFormat.Changed += (s, e) => OnPropertiesChanged();
            EditFormat.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>How the value is shown while the editor does not have the focus.</summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>How the value is shown while it is being edited.</summary>
        public FormatInfo EditFormat { get; } = new FormatInfo();

        /// <summary>The text shown when the value is null.</summary>
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }

        /// <summary>The grey hint shown in an empty editor.</summary>
        public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); } }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }

        /// <summary>True: Enter commits the typed value.</summary>
        public bool ValidateOnEnterKey { get; set; }
    }
}
