/*
 * Three EventArgs payloads that pair an item, typed only as object, with the settings that changed
 * for it. Each stores its values in the constructor and exposes them through get-only properties,
 * so a handler can read what the raiser passed but cannot reassign it.
 */
namespace Wizard2004
{
    using System;

    /// <summary>
    /// Bundles a full set of new display settings for one item in a single event: visibility, data
    /// table format, number format and total text.
    /// </summary>
    public class ItemChangedEventArgs : EventArgs
    {
        private readonly object item;
        private readonly bool newVisibility;
        private readonly DataTableFormatEnum newDataTableFormat;
        private readonly NumberFormat newNumberFormat;
        private readonly string totalText;
        /// <summary>
        /// Arguments are stored as given and none is checked, so item or totalText may be null.
        /// </summary>
        public ItemChangedEventArgs(object item, bool newVisibility, DataTableFormatEnum newDataTableFormat, NumberFormat newNumberFormat, string totalText) {
            this.item = item;
            this.newVisibility = newVisibility;
            this.newDataTableFormat = newDataTableFormat;
            this.newNumberFormat = newNumberFormat;
            this.totalText = totalText;
        }
        public bool NewVisibility {
            get { return this.newVisibility; }
        }
        public DataTableFormatEnum NewDataTableFormat {
            get { return this.newDataTableFormat; }
        }
        public object Item {
            get { return this.item; }
        }
        public NumberFormat NewNumberFormat {
            get { return this.newNumberFormat; }
        }
        public string TotalText {
            get { return this.totalText; }
        }
    }

    /// <summary>
    /// Narrower than ItemChangedEventArgs, carrying only the item and its new total text.
    /// </summary>
    public class TotalTextChangedEventArgs : EventArgs
    {
        private readonly object item;
        private readonly string newTotalText;
        public TotalTextChangedEventArgs(object item, string newTotalText) {
            this.item = item;
            this.newTotalText = newTotalText;
        }
        public object Item {
            get { return this.item; }
        }
        public string NewTotalText {
            get { return this.newTotalText; }
        }
    }

    public partial class NumberFormatChangedEventArgs : EventArgs
    {
        private readonly object item;
        private readonly NumberFormat newNumberFormat;
        private bool isCustom;
        /// <summary>
        /// isCustom is passed in alongside the format; nothing here derives it from
        /// newNumberFormat.
        /// </summary>
        public NumberFormatChangedEventArgs(object item, NumberFormat newNumberFormat, bool isCustom) {
            this.item = item;
            this.newNumberFormat = newNumberFormat;
            this.isCustom = isCustom;
        }
        public object Item {
            get { return this.item; }
        }
        public NumberFormat NewNumberFormat {
            get { return this.newNumberFormat; }
        }
        public bool IsCustom {
            get { return this.isCustom; }
        }
    }
}
