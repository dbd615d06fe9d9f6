/*
 * Holds the drawing style of one Gantt element as a chain of appearances. Each value (layer,
 * transparency, back, fore and border colors, dash style, border width) is stored as nullable; a
 * null value is read from the parent appearance, and at the root a built-in default is used. The
 * StyleController always comes from the root of the chain. On read, stored colors are run through
 * the controller's UpdateColor while its SettingsReloaded flag is set. The IsCustom flags show
 * which values are stored locally, Clone copies only those, and the Get methods turn the resolved
 * values into new GDI+ pens and brushes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using Wizard2004;
using System.Drawing.Design;
using NewGantt;

namespace NewGantt
{
	public partial class Appearance : IShouldSerializeCheck
	{
		public Appearance(StyleController styleController)
		{
			// ParentAppearance is still null here, so the setter's parent check cannot throw and
			// the controller is stored directly.
			StyleController = styleController;
		}

		public Appearance(Appearance parentAppearance)
		{
			// The styleController field stays null; StyleController resolves through this parent
			// instead.
			ParentAppearance = parentAppearance;
		}

		protected StyleController styleController;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Appearance CreateChildAppearance()
		{
			// The child stores no values of its own, so every property reads through to this
			// instance until set on the child.
			return new Appearance(this);
		}

		///<summary>Updates colors. Use 
		///after a StyleController has updated colors.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateColors()
		{
			// Only stored colors are refreshed; inherited ones are refreshed when the parent's
			// getters run.
			if (this.StyleController != null && this.StyleController.SettingsReloaded)
			{
				foreColor = this.StyleController.UpdateColor(foreColor);
				backColor = this.StyleController.UpdateColor(backColor);
				borderColor = this.StyleController.UpdateColor(borderColor);
			}
		}

		#region allButColors
		/// <summary>
		/// Refreshes the non-color customization flags.
		/// Should be called any time a size setting is changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateAllButColorsIsCustom()
		{
			// Reads the combined flag of border style, border width and transparency and writes it
			// back to those three flags.
			if(AllButColorsIsCustomized == true)
				AllButColorsIsCustomized = true;
		}
		#endregion

		#region IShouldSerializeCheck Members

		public StyleController StyleController
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Walks up the chain, so only the root's field matters; a child's own field is
				// ignored even if set.
				if (ParentAppearance != null)
					return ParentAppearance.StyleController;
				return styleController;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				// The parent check runs before the assignment, so a mismatch leaves the field
				// unchanged.
				if (ParentAppearance != null && ParentAppearance.StyleController != value)
					throw new Exception("The StyleController must be the same as the StyleController of the parent appearance.");
				
				styleController = value;
			}
		}

		public virtual bool IShouldSerialize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The appearance is serialized when any one of its values is stored locally,
				// including colors and layer.
				return IsCustomized;
			}
			
		}
		#endregion

        #region IsCustomized

        /// <summary>
        /// Sets the value indicating whether this style has been customized. If set to false, will reset all customizations.
        /// </summary>
        protected virtual bool AllButColorsIsCustomized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return IsBorderStyleCustom || IsBorderWidthCustom || TransparencyIsCustom; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigned right to left, so transparency, then border width, then border style
                // are each pinned or cleared in turn.
                IsBorderStyleCustom = IsBorderWidthCustom = TransparencyIsCustom = value;
            }
        }

        /// <summary>
        /// Sets or gets the value indicating whether this style has been changed. If set to false, will reset all customizations.
        /// </summary>
        public virtual bool IsCustomized
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
                // True when at least one of the seven values is stored on this appearance rather
                // than inherited.
                if (this.BackColorIsCustom || IsBorderColorCustom || IsBorderStyleCustom
                    || IsBorderWidthCustom || IsForeColorCustom || TransparencyIsCustom || LayerIsCustom)
                    return true;
                else
                    return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				// Setting true copies each resolved value, inherited ones included, into the local
				// fields; setting false clears them so everything is inherited again.
				TransparencyIsCustom = BackColorIsCustom = IsForeColorCustom = LayerIsCustom = IsBorderColorCustom = IsBorderStyleCustom = IsBorderWidthCustom = value;
			}
		}
		#endregion
		#region Parent
		private Appearance parentAppearance;

		/// <summary>
		/// Parent of this appearance
		/// </summary>
		public Appearance ParentAppearance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parentAppearance; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { parentAppearance = value; }
        }
        #endregion


        #region Nullables
        /// <summary>
        /// Sets whether this label should show in front of or behind the owner. True is in front of.
        /// </summary>
        public bool OnTheFront
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{ return Layer == 0;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set{Layer = value ? 0 : 1;}
		}

		///<summary>Please use OnTheFront or the Front layers that is added</summary>
        protected System.Nullable<int> layer;
		
		public int Layer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{ 
				// With no local layer the parent's layer is used, and at the root the default 0
				// (front) applies.
				if (!layer.HasValue)
				{
					if (ParentAppearance != null)
						return ParentAppearance.Layer;
					else
						return 0;
				}
                return layer.Value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set{layer = value;}
		}
		
		public bool LayerIsCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return layer != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{				
				// Setting true keeps whatever layer is stored; when none is stored, layer stays
				// null and still reads as uncustomized.
				layer = value ? layer : null;
			}
		}

		protected System.Nullable<float> transparency;
		/// <summary>
		/// 0 is opaque, 1 is fully transparent
		/// </summary>
		public float Transparency
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no local value the parent's is used; at the root the default is 0, which is
                // opaque.
                if (!transparency.HasValue)
                {
                    if(ParentAppearance != null)
                        return ParentAppearance.Transparency;
                    return 0;
                }
                return transparency.Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Out-of-range input is clamped rather than rejected, e.g. -0.3 is stored as 0 and
                // 1.5 as 1.
                if (value < 0)
                    value = 0;
                else if (value > 1)
                    value = 1;

                transparency = value;
            }
		}

        public bool TransparencyIsCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return transparency != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{				
				// Setting true keeps the stored value, so when nothing is stored transparency
				// stays inherited.
				transparency = value ? transparency : null;
			}
		}
		#endregion

		#region appearance

		protected WizColor backColor;
		public WizColor BackColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				backColor = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter can replace the stored color: while SettingsReloaded is set, each
				// read swaps backColor for the controller's updated color.
				if(this.StyleController != null && this.StyleController.SettingsReloaded)
				{
					if(backColor != null)
						backColor = this.StyleController.UpdateColor(backColor);
				}
				// A null color with no parent returns null, and the drawing helpers then fall back
				// to a fixed color.
				if (backColor == null && ParentAppearance != null)
				{
					return ParentAppearance.BackColor;
				}

				return backColor;
			}
		}
		
		public bool BackColorIsCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return backColor != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{				
				// Setting true reads the resolved BackColor, possibly the parent's, and pins it
				// locally; false clears it so it is inherited again.
				backColor = value ? BackColor : null;
			}
		}

		protected WizColor borderColor;
		public WizColor BorderColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Follows the same refresh-then-inherit order as BackColor.
				if(this.StyleController != null && this.StyleController.SettingsReloaded)
				{
					if(borderColor != null)
						borderColor = this.StyleController.UpdateColor(borderColor);
				}
				if (borderColor == null && ParentAppearance != null)
				{
					return ParentAppearance.BorderColor;
				}

				if (borderColor == null)
				{
                    return null;
				}

				return borderColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				borderColor = value;
			}
		}
		
		public bool IsBorderColorCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return borderColor != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Pins the resolved border color, inherited if needed, as the local value.
				borderColor = value ? BorderColor : null;
			}
		}

		protected System.Nullable<BorderDashStyle> borderDashStyle;
		public BorderDashStyle BorderDashStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The default at the root is a solid border.
				if (!borderDashStyle.HasValue)
				{
					if (ParentAppearance != null)
						return ParentAppearance.BorderDashStyle;
					return NewGantt.BorderDashStyle.Solid;
				}
				else
				{
                    return borderDashStyle.Value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				borderDashStyle = Enum.IsDefined(typeof(NewGantt.BorderDashStyle), value) ? value : (NewGantt.BorderDashStyle)(-1);
				UpdateAllButColorsIsCustom();
			}
		}
		
		public bool IsBorderStyleCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return borderDashStyle != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{				
				// The cast keeps the conditional typed as nullable so that false can yield null;
				// true pins the resolved style.
				borderDashStyle = value ? (BorderDashStyle?) BorderDashStyle : null;
			}
		}
		
		protected System.Nullable<float> borderWidth;
        /// <summary>
        /// Width of the border this appearance is drawn in. Value from 0-1. Is multiplied by the height of the row to get the final value. Limited to 0.5.
        /// </summary>
		public float BorderWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // The default at the root is 0.001, a fraction of the row height, so a 20-pixel
                // row gets a 0.02-pixel pen.
                if (!borderWidth.HasValue)
				{
					if (ParentAppearance != null)
						return ParentAppearance.BorderWidth;
					return 0.001f;
				}
				else
				{
					return borderWidth.Value;
				}
			}			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				borderWidth = value;
				UpdateAllButColorsIsCustom();
			}
		}


		public bool IsBorderWidthCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return borderWidth != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{				
				// Pins the resolved width, inherited if needed, as the local value.
				borderWidth = value ? (float?) BorderWidth : null;
			}
		}

		protected WizColor foreColor;
		public WizColor ForeColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				foreColor = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Follows the same refresh-then-inherit order as BackColor.
				if(this.StyleController != null && this.StyleController.SettingsReloaded)
				{
					if(foreColor != null)
						foreColor = this.StyleController.UpdateColor(foreColor);
				}
				if (foreColor == null && ParentAppearance != null)
				{
					return ParentAppearance.ForeColor;
				}
				
				if (foreColor == null)
				{					
					return null;
				}
				
				return foreColor;
			}
		}
		
		public bool IsForeColorCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return foreColor != null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{				
				// Pins the resolved fore color, inherited if needed, as the local value.
				foreColor = value ? ForeColor : null;
			}
		}
		#endregion

		public bool TransparentBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Treats near-full transparency as none drawn, e.g. 0.995 is true and 0.99 is
				// false.
				return Transparency > 0.99;
			}
		}

		public bool DrawBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Any dash style except None draws a border, including the Solid default.
				return BorderDashStyle != NewGantt.BorderDashStyle.None;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Appearance Clone(StyleController styleController)
		{
			// The clone gets the given controller and no parent, so values this appearance
			// inherited are not carried over.
			Appearance ap = new Appearance(styleController);
			CopyTo(ap);
			return ap;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Appearance Clone(Appearance parentAppearance)
		{
            // The clone inherits from the given parent for every value this appearance does not
            // store itself.
            Appearance ap = new Appearance(parentAppearance);
            CopyTo(ap);
            return ap;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void CopyTo(Appearance ap)
		{
            // Nullable value types are copied by value, so unset (null) states carry over as well.
            ap.layer = this.layer;
            ap.transparency = this.transparency;

			if (backColor != null)
			{
				// Colors are cloned, so changing a color on the copy does not change this
				// appearance.
				ap.backColor = (WizColor) this.backColor.Clone(); 
			}

            if (foreColor != null)
                ap.foreColor = (WizColor)this.foreColor.Clone();
			
			if (borderColor != null)
				ap.borderColor = (WizColor) this.borderColor.Clone();
			ap.borderDashStyle = this.borderDashStyle;
			
			// The target's own values are not cleared first, so this relies on a freshly
			// constructed target as in both Clone overloads.
			ap.borderWidth = this.borderWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetCustomColors()
		{
			// Clearing the three colors makes them inherit from the parent again.
			this.backColor = null;
			this.borderColor = null;
			this.foreColor = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetCustomStyle()
		{
			ResetCustomColors();
			// Also clears transparency, layer and the border style and width, so nothing stays
			// stored locally.
			IsCustomized = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WizColor GetContrastColor()
        {
            // A null or non-dark background gets the dark color; only a dark background gets the
            // light one.
            if (BackColor == null || BackColor.Intensity != ColorIntensityEnum.Dark)
            {
                return WizColor.WizDarkColor;
            }
            return WizColor.WizLightColor;
        }

        public bool IsLabelBackgroundOpaque
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        #region DrawingResources
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetBorderPen(float rowHeight)
        {
            // The width is a fraction of the row height, capped at half: BorderWidth 0.8 on a
            // 20-pixel row gives min(0.8, 0.5) × 20 = 10 pixels. The dash style is cast by numeric
            // value to the GDI+ DashStyle. Each call creates a new Pen that the caller must
            // dispose.
            return new Pen(
                            BorderColor != null ? BorderColor.Color : Color.Red,
                            Math.Min(this.BorderWidth, 0.5f) * rowHeight)
                            {
                                DashStyle = ((DashStyle)this.BorderDashStyle)
                            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetBorderPen()
        {
            // Uses BorderWidth directly as the pen width, with no row scaling or cap, so the 0.001
            // default gives a hairline pen.
            return new Pen(
                            BorderColor != null ? BorderColor.Color : Color.Red,
                            this.BorderWidth)
                            {
                                DashStyle = ((DashStyle)this.BorderDashStyle)
                            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetPen()
        {
            // This pen is drawn in the back color, falling back to blue; the caller disposes it.
            return new Pen(
                            BackColor != null ? BackColor.Color : Color.Blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Brush GetBrush()
        {
            // A new SolidBrush in the resolved back color, falling back to green; the caller
            // disposes it.
            return new SolidBrush(BackColor != null ? BackColor.Color : Color.Green);
        }
        #endregion
    }
}
