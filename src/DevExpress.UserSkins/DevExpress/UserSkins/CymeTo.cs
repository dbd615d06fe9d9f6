/*
 * Exposes two pairs of skin names through properties that build a new two-element array on each
 * read, so editing a returned array never changes later reads.
 */
using System.Windows.Forms;
#region resources

namespace DevExpress.UserSkins {
    public class CymeTo {
        public CymeTo() {
        }
        public string[] SkinInfo1 {
            get {
                // Element 0 holds the mixed-case name; element 1 repeats it in lowercase with a
                // trailing period.
                string[] info = new string[] { "MelnoTia Office 2013", "melnotia office 2013." };
                return info;
            }
        }
        public string[] SkinInfo2 {
            get {
                string[] info = new string[] { "MelnoTia Office 2013PM", "melnotia office 2013pm." };
                return info;
            }
        }
    }
}

#endregion resources
