/*
 * Builds the catalog of chart classes, types and sub-types as a three-level tree of SortedLists.
 * CreateChartTypes returns a list keyed by ChartClassEnum whose ChartClass values each hold
 * ClassTypes keyed by ChartTypeEnum. Each ChartType in turn holds ClassSubTypes keyed by
 * ChartSubTypeEnum, and every ChartSubType points back to its class and type. All names and
 * descriptions are read through WizardResourceManager.String while the tree is built. The static
 * helpers cast object arguments and do the same work as the direct calls they stand beside, so
 * either form can be used.
 */
namespace Wizard2004
{
    using System;
    using System.Collections;
    using System.Resources;
    using System.Runtime.CompilerServices;

    public partial class ChartType
    {
        /// <summary>
        /// Keyed by ChartSubTypeEnum; SortedList orders boxed enums by their underlying value, so
        /// enumeration follows enum order rather than insertion order.
        /// </summary>
        private SortedList classSubTypes;
        private int displayIndex;
        private int imageIndex;
        private Wizard2004.ChartTypeEnum key;
        private string name;

        /// <summary>
        /// Throws InvalidCastException if list is not a SortedList, and ArgumentException if key is
        /// already present, as SortedList.Add rejects duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToList(object list, object key, object value)
        {
            ((SortedList) list).Add(key, value);
        }

        /// <summary>
        /// A null argument passes the cast but then throws NullReferenceException on the property
        /// access; the result is the live list, so adding to it changes the ChartType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClassSubTypes(object chartType)
        {
            return ((ChartType) chartType).ClassSubTypes;
        }

        /// <summary>
        /// A non-string key throws InvalidCastException at the cast before any lookup happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object resourceKey)
        {
            return WizardResourceManager.String((string) resourceKey);
        }

        /// <summary>
        /// Builds a new tree on every call, with no caching, so each call allocates fresh objects
        /// and reads every resource string again. Any duplicate enum key at any level makes the
        /// matching Add throw ArgumentException and aborts the build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SortedList CreateChartTypes()
        {
            ChartType type;
            // The root list is keyed by ChartClassEnum and receives three classes: ccBar2d,
            // ccLineXY and ccSurface.
            SortedList list = new SortedList();
            // class2 is the class that every type and sub-type created after it attaches to, until
            // it is reassigned.
            ChartClass class2 = new ChartClass(Wizard2004.ChartClassEnum.ccBar2d, WizardResourceManager.String("unreadable:276828"), 0);
            list.Add(Wizard2004.ChartClassEnum.ccBar2d, class2);
            // ClassSubTypes is added to right after each ChartType is constructed, so the list
            // must already exist at that point or the Add throws NullReferenceException.
            type = new ChartType(Wizard2004.ChartTypeEnum.ctBar, WizardResourceManager.String("unreadable:276862"), 0, 0);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctBar, type);
            // The first two arguments tie the sub-type back to the current class2 and type; the
            // last two are the image index and display index.
            ChartSubType type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbBar2d, WizardResourceManager.String("unreadable:276894"), WizardResourceManager.String("unreadable:276948"), 0, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbBar2d, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbBar2dStack, WizardResourceManager.String("unreadable:277002"), WizardResourceManager.String("unreadable:277054"), 1, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbBar2dStack, type2);
            // Reassigning type moves later sub-types to the new ChartType. Each sub-type must
            // therefore be created and added after its parent type and before the next
            // reassignment.
            type = new ChartType(Wizard2004.ChartTypeEnum.ctLine, WizardResourceManager.String("unreadable:277106"), 2, 1);
            AddToList(class2.ClassTypes, Wizard2004.ChartTypeEnum.ctLine, type);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbLine, WizardResourceManager.String("unreadable:277142"), WizardResourceManager.String("unreadable:277192"), 2, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbLine, type2);
            // This sub-type has image index 30 and display index 1 under ctLine.
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbLine2dStacked, (string) GetResourceString("unreadable:277242"), WizardResourceManager.String("unreadable:277312"), 30, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbLine2dStacked, type2);
            type = new ChartType(Wizard2004.ChartTypeEnum.ctPie, WizardResourceManager.String("unreadable:277382"), 4, 2);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctPie, type);
            // The ctPie type receives six sub-types, with display indexes 0 through 5 in the order
            // they are added here.
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbPie, WizardResourceManager.String("unreadable:277410"), WizardResourceManager.String("unreadable:277466"), 4, 0);
            ((SortedList) GetClassSubTypes(type)).Add(Wizard2004.ChartSubTypeEnum.stbPie, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbPie3d, WizardResourceManager.String("unreadable:277522"), WizardResourceManager.String("unreadable:277578"), 3, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbPie3d, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbPie2d, WizardResourceManager.String("unreadable:277634"), WizardResourceManager.String("unreadable:277718"), 6, 2);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbPie2d, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbDoubleRing, WizardResourceManager.String("unreadable:277802"), WizardResourceManager.String("unreadable:277878"), 5, 3);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbDoubleRing, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbColumnLineComboDual, WizardResourceManager.String("unreadable:277954"), WizardResourceManager.String("unreadable:278030"), 11, 4);
            ((SortedList) GetClassSubTypes(type)).Add(Wizard2004.ChartSubTypeEnum.stbColumnLineComboDual, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbPieOfPie, WizardResourceManager.String("unreadable:278106"), WizardResourceManager.String("unreadable:278170"), 14, 5);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbPieOfPie, type2);
            // The fourth argument is 4, which is the next value after ctPie's 2; the integer
            // arguments of the types are not a gapless sequence.
            type = new ChartType(Wizard2004.ChartTypeEnum.ctArea, WizardResourceManager.String("unreadable:278234"), 7, 4);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctArea, type);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbArea, WizardResourceManager.String("unreadable:278264"), WizardResourceManager.String("unreadable:278308"), 7, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbArea, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbArea3d, WizardResourceManager.String("unreadable:278352"), WizardResourceManager.String("unreadable:278424"), 8, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbArea3d, type2);
            type = new ChartType(Wizard2004.ChartTypeEnum.ctDoughnut, (string) GetResourceString("unreadable:278496"), 12, 5);
            AddToList(class2.ClassTypes, Wizard2004.ChartTypeEnum.ctDoughnut, type);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbDoughnut, (string) GetResourceString("unreadable:278526"), WizardResourceManager.String("unreadable:278570"), 12, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbDoughnut, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbDoughnut3d, WizardResourceManager.String("unreadable:278614"), WizardResourceManager.String("unreadable:278666"), 13, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbDoughnut3d, type2);
            type = new ChartType(Wizard2004.ChartTypeEnum.ctCol, WizardResourceManager.String("unreadable:278718"), 9, 6);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctCol, type);
            // The four column sub-types use image indexes 9, 10, 15 and 16 and display indexes 0
            // to 3.
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbCol, WizardResourceManager.String("unreadable:278754"), WizardResourceManager.String("unreadable:278818"), 9, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbCol, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbCol3d, WizardResourceManager.String("unreadable:278882"), WizardResourceManager.String("unreadable:278946"), 10, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbCol3d, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbCol2dStacked, WizardResourceManager.String("unreadable:279010"), WizardResourceManager.String("unreadable:279082"), 15, 2);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbCol2dStacked, type2);
            // 0x10 is 16, continuing from the previous entry's image index of 15.
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbCol3dStacked, WizardResourceManager.String("unreadable:279154"), WizardResourceManager.String("unreadable:279226"), 0x10, 3);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbCol3dStacked, type2);
            // 0x11 is 17; ctMachx and its single sub-type share that image index.
            type = new ChartType(Wizard2004.ChartTypeEnum.ctMachx, (string) GetResourceString("unreadable:279298"), 0x11, 7);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctMachx, type);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbMachx, WizardResourceManager.String("unreadable:279326"), WizardResourceManager.String("unreadable:279378"), 0x11, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbMachx, type2);
            // Starting a new class: from here on every sub-type's ChartClass is ccLineXY. Its
            // third argument, 0x13 (19), matches the ctXY type's third argument.
            class2 = new ChartClass(Wizard2004.ChartClassEnum.ccLineXY, WizardResourceManager.String("unreadable:279430"), 0x13);
            list.Add(Wizard2004.ChartClassEnum.ccLineXY, class2);
            type = new ChartType(Wizard2004.ChartTypeEnum.ctXY, WizardResourceManager.String("unreadable:279480"), 0x13, 0);
            AddToList(class2.ClassTypes, Wizard2004.ChartTypeEnum.ctXY, type);
            // The seven XY sub-types use image indexes 0x12 to 0x18 (18 to 24) and display indexes
            // 0 to 6.
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXyScatter, WizardResourceManager.String("unreadable:279514"), WizardResourceManager.String("unreadable:279578"), 0x12, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbXyScatter, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXySmoothLine, WizardResourceManager.String("unreadable:279642"), (string) GetResourceString("unreadable:279698"), 0x13, 1);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbXySmoothLine, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXyLine, WizardResourceManager.String("unreadable:279754"), WizardResourceManager.String("unreadable:279810"), 20, 2);
            // The same call as the direct Add form, routed through the object-typed helpers.
            AddToList(GetClassSubTypes(type), Wizard2004.ChartSubTypeEnum.stbXyLine, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXyScatterFilled, WizardResourceManager.String("unreadable:279866"), (string) GetResourceString("unreadable:279924"), 0x15, 3);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbXyScatterFilled, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXySmoothScatterFilled, WizardResourceManager.String("unreadable:279982"), WizardResourceManager.String("unreadable:280054"), 0x16, 4);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbXySmoothScatterFilled, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXySmoothLineFilled, WizardResourceManager.String("unreadable:280126"), WizardResourceManager.String("unreadable:280196"), 0x17, 5);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbXySmoothLineFilled, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbXyLineMarerd, WizardResourceManager.String("unreadable:280266"), WizardResourceManager.String("unreadable:280330"), 0x18, 6);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbXyLineMarerd, type2);
            // The bubble type is the second type in ccLineXY, with display argument 1; its four
            // sub-types use image indexes 0x19 to 0x1c (25 to 28).
            type = new ChartType(Wizard2004.ChartTypeEnum.ctBubble, WizardResourceManager.String("unreadable:280394"), 0x1a, 1);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctBubble, type);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbBubble, WizardResourceManager.String("unreadable:280430"), (string) GetResourceString("unreadable:280496"), 0x19, 0);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbBubble, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbBubble3d, WizardResourceManager.String("unreadable:280562"), WizardResourceManager.String("unreadable:280620"), 0x1a, 1);
            AddToList(type.ClassSubTypes, Wizard2004.ChartSubTypeEnum.stbBubble3d, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbBubbleShaded, WizardResourceManager.String("unreadable:280678"), WizardResourceManager.String("unreadable:280736"), 0x1b, 2);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbBubbleShaded, type2);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbBubble3dShaded, WizardResourceManager.String("unreadable:280794"), WizardResourceManager.String("unreadable:280854"), 0x1c, 3);
            type.ClassSubTypes.Add(Wizard2004.ChartSubTypeEnum.stbBubble3dShaded, type2);
            // The last class holds one type, ctSurface, with two sub-types.
            class2 = new ChartClass(Wizard2004.ChartClassEnum.ccSurface, WizardResourceManager.String("unreadable:280914"), 0x1d);
            list.Add(Wizard2004.ChartClassEnum.ccSurface, class2);
            type = new ChartType(Wizard2004.ChartTypeEnum.ctSurface, (string) GetResourceString("unreadable:280948"), 0x1d, 0);
            class2.ClassTypes.Add(Wizard2004.ChartTypeEnum.ctSurface, type);
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbSurface3dColoredSurface, (string) GetResourceString("unreadable:280980"), WizardResourceManager.String("unreadable:281042"), 0x1d, 0);
            AddToList(GetClassSubTypes(type), Wizard2004.ChartSubTypeEnum.stbSurface3dColoredSurface, type2);
            // Both surface sub-types share image index 0x1d (29) and differ only in display index,
            // 0 and 1.
            type2 = new ChartSubType(class2, type, Wizard2004.ChartSubTypeEnum.stbSurface3dLineChart, WizardResourceManager.String("unreadable:281104"), WizardResourceManager.String("unreadable:281166"), 0x1d, 1);
            AddToList(type.ClassSubTypes, Wizard2004.ChartSubTypeEnum.stbSurface3dLineChart, type2);
            // The caller owns the returned tree and can change any of its lists without affecting
            // later calls.
            return list;
        }

        public int DisplayIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.displayIndex;
            }
        }

        public int ImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imageIndex;
            }
        }

        /// <summary>
        /// The getter returns the stored instance rather than a copy, which is why CreateChartTypes
        /// can fill it through this property. The setter swaps in a whole list, after which
        /// sub-types added to the old list are no longer reachable from this type.
        /// </summary>
        public SortedList ClassSubTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.classSubTypes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.classSubTypes = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
        }

        public Wizard2004.ChartTypeEnum Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.key;
            }
        }

        /// <summary>
        /// Returns a constant; the NoInlining attribute asks the JIT to keep every call as a real
        /// method call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
