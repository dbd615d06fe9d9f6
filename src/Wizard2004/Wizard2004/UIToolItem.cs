namespace Wizard2004
{
    /// <summary>
    /// A tool (button, check item, edit, menu) of a toolbar or menu, found by its Name. This base
    /// keeps the state the code sets; a derived item passes it on to the control it wraps
    /// (SourceItem).
    /// </summary>
    public class UIToolItem
    {
        public UIToolItem()
        {
        }

        public UIToolItem(string name, object sourceItem)
        {
            Name = name;
            SourceItem = sourceItem;
        }

        public virtual string Name { get; set; }

        /// <summary>
        /// The control the item stands for.
        /// </summary>
        public virtual object SourceItem { get; protected set; }

        public virtual bool Checked { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public virtual bool Visible { get; set; } = true;

        public virtual object Value { get; set; }

        public virtual string Caption { get; set; }

        public virtual object Tag { get; set; }

        /// <summary>
        /// Shows or hides every place (link) where the item appears.
        /// </summary>
        public virtual void SetLinksVisible(bool visible)
        {
            Visible = visible;
        }
    }
}
