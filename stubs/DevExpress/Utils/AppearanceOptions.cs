// Stand-in for DevExpress.Utils.AppearanceOptions: the "use this value" switches of an appearance.
using System;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        bool useBackColor, useBorderColor, useFont, useForeColor, useImage, useTextOptions;

        internal event EventHandler Changed;

        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; OnChanged(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; OnChanged(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; OnChanged(); } }
        public bool UseImage { get { return useImage; } set { useImage = value; OnChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; OnChanged(); } }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
