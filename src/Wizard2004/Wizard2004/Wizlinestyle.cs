/*
 * Describes a line as width, colour and dash style. Each part is a WizValue, so it tracks on its
 * own whether it holds a default or an explicit setting, and IsDefault is true only when all three
 * do. The SetDefaults overloads and Clone write defaults, which also move any part still on its
 * default.
 */
#region Using directives

using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.ComponentModel;
using System.Diagnostics;

#endregion

namespace Wizard2004
{
	[Serializable()]
	[DebuggerDisplay("{Style.Value}, {Width.Value}, {Color.Value}")]
	public partial class WizLineStyle
	{
		protected WizValue<float> width;
		protected WizValue<WizColor> color;
		protected WizValue<DashStyle> style;
		public WizValue<float> Width { get { return width; } }
		public WizValue<WizColor> Color { get { return color; } }
		public WizValue<DashStyle> Style { get { return style; } }
		public bool IsDefault { get { return color.IsDefault && width.IsDefault && style.IsDefault; } }


		public void SetDefaults(WizLineStyle lstyle)
		{
			// The other style's current values, not its defaults, become this style's defaults.
			width.DefaultValue = lstyle.Width.Value;
			style.DefaultValue = lstyle.Style.Value;
            if (lstyle.Color != null)
                color.DefaultValue = lstyle.Color.Value;
		}

		public void SetColor(WizColor c, bool isDefault)
		{
			// The flag is set first, so a default colour also becomes the current value, while an
			// explicit colour is stored through Value with the flag left cleared.
			color.IsDefault = isDefault;
			if (isDefault)
				color.DefaultValue = (WizColor)c.Clone();
			else
				color.Value = (WizColor)c.Clone();
		}

		public void SetDefaults(ChartLineStyle lstyle)
		{
			width.DefaultValue = lstyle.Width;
			style.DefaultValue = lstyle.DashStyle;
            if (lstyle.Color != null)
				color.DefaultValue = new WizColor(lstyle.Color);
		}

		public WizLineStyle Clone()
		{
			WizLineStyle lstyle;
            lstyle = new WizLineStyle(this);
            lstyle.Width.DefaultValue = Width.DefaultValue;
			lstyle.Style.DefaultValue = Style.DefaultValue;
            if (Color != null && Color.DefaultValue != null)
                lstyle.Color.DefaultValue = (WizColor)Color.DefaultValue.Clone();
			return lstyle;
		}
	}
}
