/*
 * Describes one fill pattern of a palette and builds GDI+ brushes from it. SetBrushAndHatchStyle
 * turns an integer pattern code into a brush kind and hatch style. The GetBrush overloads read
 * those fields, and the inverse flag, to return a SolidBrush or a HatchBrush. A new brush is
 * returned on each call, so the caller owns it and must dispose it. Patterns sort and compare only
 * by their UI display order, and that is also the only value the serialization method writes
 * besides a version number.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public partial class PatternStyle : IPaletteItem, ISerializable, ICloneable, IComparable
	{
		private string        name = null;
		private BrushClass    brushType;
		private HatchStyle    hatchType;
		/// <summary>
		/// Sort key for CompareTo and the only field compared by EqualsTo; defaults to 0.
		/// </summary>
		private int           displayOrderUI = 0;
		private int           index;
		/// <summary>
		/// When set, the hatch overloads of GetBrush swap the two colors, so the pattern lines take
		/// the background color and the gaps take the foreground color.
		/// </summary>
		private bool          isInverse;	// ñâîéñòâî, êîòîðîå õðàíèò èíôîðìàöèþ îá èíâåðñíîñòè ñòèëÿ (çàëèâêà ôîðìû âìåñòî ôîíà)
 
		public static	WizardPatterns	WizardPatterns;

		/// <summary>
		/// Shared by every instance; it is assigned once in the static constructor and used as the
		/// gap color by the one-color GetBrush overload.
		/// </summary>
		public static	WizColor	PatternBackgroundColor;		// ÷åðíî-áåëûé ôîí
		

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// A null Name formats as an empty attribute; the inverse attribute holds a resource
			// string when IsInverse is set and is empty otherwise.
			sb.AppendFormat("<patternstyle name=\"{0}\" displayorderui=\"{1}\" htype=\"{2}\" isinverse=\"{3}\" />"
																									  , Name
																								      , DisplayOrderUI
																								      , HatchType.ToString()
																									  , IsInverse ? Wizard2004.Resources.Inverse : ""
					);

			return sb.ToString();
		}

		public PatternStyle()
		{
		}
        
		/// <summary>
		/// Âîçàðàñòíûé êîíñòðóêòîð ïàòòåðíà, âûïîëíÿåò èíèöèàëèçàöèþ {name}
		/// </summary>
		public PatternStyle(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Òðåáîâàíèå êîíòðàêòà IPaletteItem
		/// </summary>
		public object Clone()
		{
			// Returns a new instance built from this one, not this reference.
			return new PatternStyle(this);
		}

		public System.Drawing.Brush GetBrush(WizColor foreColor)
		{
			// A null foreground falls back to black, so this overload never reads a null color.
			if (foreColor == null)
				foreColor = new WizColor(Color.Black);

			if (this.brushType == BrushClass.Solid)
			{
				return new SolidBrush(foreColor.Color);
			}
			else
			{
				// Inverse example: with a red foreground, the hatch lines are drawn in the shared
				// background color over a red fill.
				if (this.isInverse)
					return new HatchBrush(this.HatchType, PatternBackgroundColor.Color, foreColor.Color);
				return new HatchBrush(this.HatchType, foreColor.Color, PatternBackgroundColor.Color);
			}
		}
		
		/// <summary>
		/// Unlike the one-color overload, this one does no null substitution; solid brushes use
		/// only foreColor and ignore backColor.
		/// </summary>
		public System.Drawing.Brush GetBrush(WizColor foreColor, WizColor backColor)
		{
			if (this.brushType == BrushClass.Solid)
			{
				return new SolidBrush(foreColor.Color);
			}
			else
			{
				if (this.isInverse)
					return new HatchBrush(this.HatchType, backColor.Color, foreColor.Color);
				return new HatchBrush(this.HatchType, foreColor.Color, backColor.Color);
			}
		}
		public System.Drawing.Brush GetBrush(System.Drawing.Color foreColor, System.Drawing.Color backColor)
		{
			if (this.brushType == BrushClass.Solid)
			{
				return new SolidBrush(foreColor);
			}
			else
			{
				if (this.isInverse)
					return new HatchBrush(this.HatchType, backColor, foreColor);
				return new HatchBrush(this.HatchType, foreColor, backColor);
			}
		}

		/// <summary>
		/// Óñòàíàâëèâàåò òèï êèñòè è ñòèëü çàøòðèõîâêè
		/// </summary>
		/// <param name="patternGDI"></param>
		public bool SetBrushAndHatchStyle(int patternGDI)
		{
			// Example: code 2 sets Hatch/ForwardDiagonal and returns true. Several codes map to
			// the same style: 20 and 25, 24 and 26, and 5 and 27.
			switch (patternGDI)
			{
				case 0:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.Horizontal;
					break;
				case 1:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.Vertical;
					break;
				case 2:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.ForwardDiagonal;
					break;
				case 3:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.BackwardDiagonal;
					break;
				case 4:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.Cross;
					break;
				case 5:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DiagonalCross;
					break;
				// Solid leaves hatchType at its previous value, and the GetBrush overloads ignore
				// it for solid brushes.
				case 8:
					this.brushType = BrushClass.Solid;
					break;
				case 9:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.Percent05;
					break;
				case 10:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.LightDownwardDiagonal;
					break;
				case 11:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.LightVertical;
					break;
				case 12:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DashedDownwardDiagonal;
					break;
				case 13:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.LightUpwardDiagonal;
					break;
				case 14:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.LightHorizontal;
					break;
				case 15:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DashedUpwardDiagonal;
					break;
				case 16:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DottedGrid;
					break;
				case 17:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DashedHorizontal;
					break;
				case 18:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DottedDiamond;
					break;
				case 19:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DashedVertical;
					break;
				case 20:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.WideDownwardDiagonal;
					break;
				case 21:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DarkVertical;
					break;
				case 22:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.Percent90;
					break;
				case 23:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DarkHorizontal;
					break;
				case 24:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.WideUpwardDiagonal;
					break;
				case 25:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.WideDownwardDiagonal;
					break;
				case 26:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.WideUpwardDiagonal;
					break;
				case 27:
					this.brushType = BrushClass.Hatch;
					this.hatchType = HatchStyle.DiagonalCross;
					break;
				case 6:
				case 7:
				// Codes 6, 7 and any unlisted value return false and leave both fields unchanged.
				default:
					return false;
			}	
			
			return true;
		}
		
		#region Properties

		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{				
				this.index = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public BrushClass BrushType
		{
			get
			{
				return brushType;
			}
			set
			{
				brushType = value;
			}
		}

		public HatchStyle HatchType
		{
			get
			{
				return hatchType;
			}
			set
			{
				hatchType = value;
			}
		}

		public int DisplayOrderUI
		{
			get
			{
				return displayOrderUI;
			}
			set
			{
				displayOrderUI = value;
			}
		}

		/// <summary>
		/// ñâîéñòâî, êîòîðîå õðàíèò èíôîðìàöèþ îá èíâåðñíîñòè ñòèëÿ
		/// </summary>
		public bool IsInverse
		{
			get
			{
				return this.isInverse;
			}
			set
			{
				this.isInverse = value;
			}
		}

		#endregion
		
		/// <summary>
		/// Orders patterns ascending by displayOrderUI, e.g. 3 before 7.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is PatternStyle)
			{
				PatternStyle rightPS = (PatternStyle)obj;
				return this.displayOrderUI.CompareTo(rightPS.displayOrderUI);
			}
			
			// Any argument that is not a PatternStyle, including null, compares as equal.
			return 0;
		}

		#region ISerializable Members

		/// <summary>
		/// Writes only a version number of 0 and displayOrderUI; name, brush kind, hatch style,
		/// index and inverse flag are not added here.
		/// </summary>
		public virtual void GetObjectData( SerializationInfo info, StreamingContext content)
		{
			try
			{
				info.AddValue("psVersion", 0);
				info.AddValue("displayOrderUI", (int)this.displayOrderUI);
			}
			catch(SerializationException sex)
			{
				throw sex;
			}
		}
		#endregion

		#region EqualsTo Members
		
		/// <summary>
		/// Compares only displayOrderUI, routed through EqLogger so the comparison is logged under
		/// this type.
		/// </summary>
		public virtual bool EqualsTo(object obj)
		{
			using (EqLogger eq = new EqLogger(typeof(PatternStyle)))
			{
				PatternStyle other = obj as PatternStyle;
				
				EqLogger.Log("displayOrderUI", (object)this.displayOrderUI, (object)other.displayOrderUI);
			}
			
			// The result comes from EqLogger's static LastResult and is read after the logger
			// scope is disposed.
			return EqLogger.LastResult;
		}

		#endregion
		
		/// <summary>
		/// Runs once, before first use of the type, so PatternBackgroundColor is set before any
		/// GetBrush call reads it.
		/// </summary>
		static PatternStyle()
		{
			PatternBackgroundColor = new WizColor("Background", ColorIntensityEnum.Light, 255, 255, 255);
		}
	}
}
