using System;
using System.Linq;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Registration form; after OK, RegistrationInfo holds the eleven fields in the order of the
    /// labels below.
    /// </summary>
    public class LicenseRegistration : SecurityDialog
    {
        public string[] RegistrationInfo = new string[11];
        private static readonly string[] fieldNames = { "First name", "Last name", "E-mail", "Company", "Address", "City", "State or province", "Postal code", "Country", "Job title", "Phone" };
        private TextBox[] fields;

        public LicenseRegistration()
        {
            AddLabel("Register " + Utility.PRODUCTNAME, true);
            fields = fieldNames.Select(name => { AddLabel(name + ":"); return AddTextBox(""); }).ToArray();
            AddButton("OK", DialogResult.OK, delegate { RegistrationInfo = fields.Select(f => f.Text).ToArray(); });
            AddButton("Cancel", DialogResult.Cancel);
        }
    }
}
