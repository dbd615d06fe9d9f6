/*
 * Supplies FormatChartDlg's group boxes and labels with their layout and caption values: location,
 * size, tab order, text and, for some labels, alignment, auto-size and font. Each value is exposed
 * as a static read-only property and fetched on demand from the class's shared ResourceManager.
 * Every getter passes a literal through Encode, uses the result as the key, and looks it up under
 * resourceCulture. It then either returns the string or unboxes the object to the property's type.
 * Nothing is cached here, so each read repeats the lookup and uses whatever resourceCulture holds
 * at that moment.
 */
namespace Wizard2004.ml_resources
{
	using System.CodeDom.Compiler;
	using System.Drawing;
	using System.Resources;
	using System.Runtime.CompilerServices;

	public partial class FormatChartDlg
	{
		/// <summary>
		/// Gets the location from the resource entry. ResourceManager.GetObject returns null for a
		/// key it cannot find, and unboxing null to the Point struct throws NullReferenceException.
		/// A missing or renamed entry therefore fails on the first read instead of quietly placing
		/// the box at (0,0).
		/// </summary>
		public static Point groupBoxPreview_Location
		{
			// NoInlining stops the JIT from folding this getter into its caller. It keeps its own
			// stack frame, so a failed cast is reported against the property that failed.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The culture argument chooses which localized entries are searched. When
				// resourceCulture is null, ResourceManager uses the calling thread's current UI
				// culture. If that culture has no entry for the key, it falls back through parent
				// cultures to the neutral resources.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("wp%gtep%qcpv"), FormatChartDlg.resourceCulture);
				// Unboxing needs the stored object to be exactly a boxed Point. An entry holding a
				// Size, for example, throws InvalidCastException here rather than being converted.
				return (Point)@object;
			}
		}

		/// <summary>
		/// Uses the same lookup as the location getter but unboxes to Size. A missing key throws
		/// NullReferenceException because Size is a value type.
		/// </summary>
		public static Size groupBoxPreview_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("wp%guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		/// <summary>
		/// The tab index must be stored as a boxed int. Unboxing a boxed short or long to int
		/// throws InvalidCastException even when the number would fit, so a value such as 3 has to
		/// be saved as an Int32 entry.
		/// </summary>
		public static int groupBoxPreview_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("wp%vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		/// <summary>
		/// GetString returns null when the key is absent, so a missing caption shows up as a null
		/// Text rather than an exception. If the entry exists but is not a string, GetString throws
		/// InvalidOperationException.
		/// </summary>
		public static string groupBoxPreview_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("wp%vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// These four getters for the NB preview box pass literals that share a leading part and
		/// differ only in the tail. The tails for location, size, tab index and text repeat across
		/// controls, so a control's entries are renamed or moved together.
		/// </summary>
		public static Point groupBoxPreviewNB_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("ITgZgwKO.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		/// <summary>
		/// Unboxes to Size. Both the width and the height come from the single resource entry.
		/// </summary>
		public static Size groupBoxPreviewNB_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("ITgZgwKO.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		/// <summary>
		/// Uses the same boxed-int rule as the other TabIndex getters. The value only sets focus
		/// order among controls in the same container, so it does not need to be unique across the
		/// whole dialog.
		/// </summary>
		public static int groupBoxPreviewNB_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("ITgZgwKO.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxPreviewNB_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A null result from GetString (key not found) is returned unchanged to the
				// caller.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("ITgZgwKO.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The QL preview box follows the same four-value pattern, each value a separate lookup
		/// against the shared manager.
		/// </summary>
		public static Point groupBoxPreviewQL_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("YVqKVE.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		/// <summary>
		/// Unboxes the stored size. A resource of the wrong type fails here with
		/// InvalidCastException, not later when the control is laid out.
		/// </summary>
		public static Size groupBoxPreviewQL_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("YVqKVE.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		/// <summary>
		/// Missing key gives NullReferenceException, wrong boxed type gives InvalidCastException.
		/// Neither case falls back to a default tab order.
		/// </summary>
		public static int groupBoxPreviewQL_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("YVqKVE.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxPreviewQL_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The caption is read with the same resourceCulture as its layout values, so text
				// and geometry come from one culture's entries when that culture has them.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("YVqKVE.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The regression group box's location. Like every Point getter here, it depends on the
		/// entry being a boxed Point under the encoded key.
		/// </summary>
		public static Point groupBoxRegression_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|%ifnpvpqp.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupBoxRegression_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Size lookup for the regression group box. Each read performs a new GetObject
				// call; nothing in this property keeps the result.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|%ifnpvpqp.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupBoxRegression_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Tab index for the regression group box, unboxed from a boxed int.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|%ifnpvpqp.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxRegression_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Caption lookup; null when the key is not found under the current culture chain.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("xgi|%ifnpvpqp.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The NF regression box has its own key literals. Its values are independent entries and
		/// are not derived from the plain regression box's values.
		/// </summary>
		public static Point groupBoxRegressionNF_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|?qt%Hkctuv%riftgvk.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupBoxRegressionNF_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|?qt%Hkctuv%riftgvk.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupBoxRegressionNF_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The boxed value must be an Int32, as in every TabIndex getter of this class.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|?qt%Hkctuv%riftgvk.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxRegressionNF_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("xgi|?qt%Hkctuv%riftgvk.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The start-angle group box follows the same four-value pattern.
		/// </summary>
		public static Point groupBoxStartAngle_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("U%aN%pvcv%Cmingg.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupBoxStartAngle_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Size of the start-angle box. A missing entry throws rather than returning
				// Size.Empty.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("U%aN%pvcv%Cmingg.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupBoxStartAngle_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("U%aN%pvcv%Cmingg.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxStartAngle_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns null if the caption entry is absent.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("U%aN%pvcv%Cmingg.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The style group box is handled like the other boxes: location, size, tab index and
		/// caption are each looked up separately.
		/// </summary>
		public static Point groupBoxStyle_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("U%u{nq.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupBoxStyle_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unboxes to Size, with the same failure modes as the other Size getters.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("U%u{nq.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupBoxStyle_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("U%u{nq.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxStyle_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetString lookup for the style box caption.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("U%u{nq.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The time-heading group box follows the same pattern, except that its caption getter
		/// below reads the entry differently.
		/// </summary>
		public static Point groupBoxTimeHeading_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|S kog%Jgcfkpi.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupBoxTimeHeading_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|S kog%Jgcfkpi.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupBoxTimeHeading_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Boxed int required; see the other TabIndex getters.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|S kog%Jgcfkpi.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxTimeHeading_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Here the caption is read with GetObject and cast to string instead of GetString.
				// A missing key still yields null, because casting null to a reference type
				// succeeds. An entry of another type throws InvalidCastException rather than
				// GetString's InvalidOperationException.
				return (string)FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|S kog%Jgcfkpi.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The vertical QL group box's location, unboxed from a Point entry.
		/// </summary>
		public static Point groupBoxVerticalQL_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|Xgtvkecn%Rnqv%Nkpgu.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupBoxVerticalQL_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|Xgtvkecn%Rnqv%Nkpgu.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupBoxVerticalQL_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Tab index for the vertical QL box, unboxed from a boxed int.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("xgi|Xgtvkecn%Rnqv%Nkpgu.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupBoxVerticalQL_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("xgi|Xgtvkecn%Rnqv%Nkpgu.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// The growth-lines group box's four values use the same lookup and cast rules as the boxes
		/// above.
		/// </summary>
		public static Point groupGrowthLines_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("I tqyvj%Nkpgu.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size groupGrowthLines_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("I tqyvj%Nkpgu.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int groupGrowthLines_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Boxed int required; a missing entry throws NullReferenceException.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("I tqyvj%Nkpgu.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string groupGrowthLines_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("I tqyvj%Nkpgu.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// label1 has five values: the usual four plus a text alignment.
		/// </summary>
		public static Point label1_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu3.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size label1_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu3.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int label1_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu3.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string label1_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Caption for label1; null when the key is absent.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("nl{ngu3.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// ContentAlignment is an enum, so it is a value type. A missing entry makes the unbox
		/// throw NullReferenceException instead of defaulting to zero.
		/// </summary>
		public static ContentAlignment label1_TextAlign
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu3.vgzvCnkipogpv"), FormatChartDlg.resourceCulture);
				// The stored object has to unbox to ContentAlignment. The chosen alignment then
				// places label1's Text within the label's Size.
				return (ContentAlignment)@object;
			}
		}

		/// <summary>
		/// label2 mirrors label1's five lookups with its own key literals.
		/// </summary>
		public static Point label2_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu4.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size label2_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu4.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int label2_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu4.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string label2_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("nl{ngu4.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		public static ContentAlignment label2_TextAlign
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Alignment for label2, with the same unboxing rule as label1_TextAlign.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu4.vgzvCnkipogpv"), FormatChartDlg.resourceCulture);
				return (ContentAlignment)@object;
			}
		}

		/// <summary>
		/// label3 repeats the five-value label pattern.
		/// </summary>
		public static Point label3_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu5.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size label3_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu5.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int label3_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu5.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string label3_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("nl{ngu5.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		public static ContentAlignment label3_TextAlign
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Alignment for label3; a missing entry throws NullReferenceException.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu5.vgzvCnkipogpv"), FormatChartDlg.resourceCulture);
				return (ContentAlignment)@object;
			}
		}

		/// <summary>
		/// label4 adds AutoSize and Font to its location, size, tab index and text.
		/// </summary>
		public static bool label4_AutoSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unboxing null to bool throws, so the AutoSize entry must exist for every culture
				// chain that is used.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu6.Cwvq50ksg"), FormatChartDlg.resourceCulture);
				return (bool)@object;
			}
		}

		/// <summary>
		/// Font is a reference type, so casting a null GetObject result gives null without an
		/// exception, unlike the value-type getters. An entry that is not a Font throws
		/// InvalidCastException.
		/// </summary>
		public static Font label4_Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Each read of this property asks the resource manager again for the font object.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu6.Hqpv"), FormatChartDlg.resourceCulture);
				return (Font)@object;
			}
		}

		public static Point label4_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu6.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size label4_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu6.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int label4_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu6.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string label4_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Caption for label4; null if the key is missing.
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("nl{ngu6.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// label5 repeats label4's six values: AutoSize, Font, Location, Size, TabIndex and Text.
		/// </summary>
		public static bool label5_AutoSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu7.Cwvq50ksg"), FormatChartDlg.resourceCulture);
				return (bool)@object;
			}
		}

		public static Font label5_Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns null rather than throwing when the font entry is absent, because Font is
				// a reference type.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu7.Hqpv"), FormatChartDlg.resourceCulture);
				return (Font)@object;
			}
		}

		public static Point label5_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu7.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size label5_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu7.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int label5_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Boxed int required for label5's tab index.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu7.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		public static string label5_Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FormatChartDlg.ResourceManager.GetString(FormatChartDlg.Encode("nl{ngu7.vgzv"), FormatChartDlg.resourceCulture);
			}
		}

		/// <summary>
		/// label6's values are looked up the same way as the other labels'.
		/// </summary>
		public static Point label6_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu8.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size label6_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu8.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}

		public static int label6_TabIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Tab index for label6, unboxed from a boxed int.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("nl{ngu8.vcdKpfgz"), FormatChartDlg.resourceCulture);
				return (int)@object;
			}
		}

		/// <summary>
		/// The band-width label's location comes from its own key literal, under the same culture
		/// rules as every other getter.
		/// </summary>
		public static Point labelBandWidth_Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("pcdgN CpfYkfvj.gtep%qcpv"), FormatChartDlg.resourceCulture);
				return (Point)@object;
			}
		}

		public static Size labelBandWidth_Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Size of the band-width label. A missing entry throws NullReferenceException on
				// unboxing, and an entry of another type throws InvalidCastException.
				object @object = FormatChartDlg.ResourceManager.GetObject(FormatChartDlg.Encode("pcdgN CpfYkfvj.guog"), FormatChartDlg.resourceCulture);
				return (Size)@object;
			}
		}
	}
}
