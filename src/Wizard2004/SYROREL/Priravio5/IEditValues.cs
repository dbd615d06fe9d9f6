namespace SYROREL.Priravio5
{
    /// <summary>
    /// A settings page that loads, validates, saves or drops its values.
    /// </summary>
    public interface IEditValues
    {
        void LoadData();
        bool HasChanges { get; }
        bool ValidateData();
        bool SaveData();
        void CancelChanges();
    }
}
