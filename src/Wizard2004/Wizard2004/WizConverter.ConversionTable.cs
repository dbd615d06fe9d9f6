/*
 * Builds the table of conversion rules that WizConverter keeps in its Hashmap field, keyed by
 * pairs of chart policy types. InitConversionTable replaces Hashmap with a new SortedList. It
 * files four general rules under GENERAL_KEY, then 48 rule lists, each under the key that
 * MergeTypes builds from two policy types. Each list is a fresh ArrayList of WizardConverter
 * objects, and each object pairs a source type, a target type, two looked-up strings and sometimes
 * a direction. The lists can hold chart-level rules, LinearAxis-to-LinearAxis rules and series
 * rules. Hashmap holds these entries only after this method has run.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace Wizard2004
{
	public partial class WizConverter
	{
		/// <summary>
		/// Rebuilds the whole table on every call, because Hashmap is reassigned below before
		/// anything is added. No entry from an earlier call survives, so calling it twice gives the
		/// same table rather than a doubled one. Every key added here must be distinct.
		/// SortedList.Add throws ArgumentException on a duplicate key, so a second registration of
		/// any pair would stop the build partway and leave Hashmap partly filled.
		/// </summary>
		private void InitConversionTable()
		{
			// These Type locals are only short aliases for the typeof results assigned below, so
			// the many registrations stay readable. Setting them to null first has no effect,
			// because each one is assigned before its first use.
			Type xyBubble = null;
			Type xlogBubble = null;
			Type ylogBubble = null;
			Type xylogBubble = null;
			Type growth = null;
			Type growthShare = null;
			Type rosROavsRMS = null;
			Type scatter = null;
			Type xlogScatter = null;
			Type ylogScatter = null;
			Type xylogECurveScatter = null;
			Type bubbleSeries = null;
			Type scatterSeries = null;
			Type linearAxis = null;
			// This one variable is pointed at a new ArrayList before each group. Hashmap keeps a
			// reference to the list object itself, so adding to the old list after its Hashmap.Add
			// call would change the entry already filed.
			ArrayList list = null;

			// Eleven of the aliases name chart policy types, and these make up the keys. The other
			// three name series and axis types, which appear only inside rules.
			xyBubble = typeof(XYBubbleChartPolicy);
			xlogBubble = typeof(XLogBubbleChartPolicy);
			ylogBubble = typeof(YLogBubbleChartPolicy);
			xylogBubble = typeof(XYLogBubbleChartPolicy);
			growth = typeof(GrowthGrowthBubbleChartPolicy);
			growthShare = typeof(GrowthShareBubbleChartPolicy);
			rosROavsRMS = typeof(ROSROAvsRMSBubbleChartPolicy);
			scatter = typeof(ScatterChartPolicy);
			xlogScatter = typeof(XLogScatterChartPolicy);
			ylogScatter = typeof(YLogScatterChartPolicy);
			xylogECurveScatter = typeof(XYLogECurveScatterChartPolicy);
			// The series types appear only as the first two arguments of rules. They never appear
			// in MergeTypes keys. Across the table, a pair in which both charts are bubble
			// policies uses BubbleSeries on both sides. A bubble-to-scatter pair uses BubbleSeries
			// to ScatterSeries, and a scatter-to-scatter pair uses ScatterSeries on both sides.
			bubbleSeries = typeof(BubbleSeries);
			scatterSeries = typeof(ScatterSeries);
			// LinearAxis is paired with itself in every axis rule, and each axis rule is given
			// BothSides.
			linearAxis = typeof(LinearAxis);

			// SortedList with no comparer sorts its keys with the default comparer. GENERAL_KEY
			// and every MergeTypes result share this one list, so they must compare with one
			// another without throwing. A null key would also make Add throw.
			Hashmap = new SortedList();

			//
			// General
			//
			list = new ArrayList();
			// The four general rules pass null for both types and NONE as the fourth argument.
			// That fourth argument is a constant here, not a looked-up string, and none of the
			// four sets a direction.
			list.Add(new WizardConverter(null, null, EncodedStrings.Get(386718), NONE));
			list.Add(new WizardConverter(null, null, EncodedStrings.Get(386734), NONE));
			list.Add(new WizardConverter(null, null, EncodedStrings.Get(386748), NONE));
			list.Add(new WizardConverter(null, null, EncodedStrings.Get(386762), NONE));
			// GENERAL_KEY is a separate key from the pair keys. A reader that wants the general
			// rules fetches them under this constant, not through MergeTypes.
			Hashmap.Add(GENERAL_KEY, list);

			//
			// XYBubbleChart
			//
			list = new ArrayList();
			// Each chart pair is registered under a single key order, with the bubble kind or the
			// earlier kind first. No entry is made for the reversed order, such as
			// MergeTypes(scatter, xyBubble). Rules that should apply when converting either way are
			// marked BothSides. Rules built without a direction argument take whatever the shorter
			// ConversionRule constructor sets.
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(386776), EncodedStrings.Get(386792)));
			// Two rules for the same xyBubble to scatter pair follow each other here, and they
			// differ only in their strings. ArrayList allows this, so both stay in the list, in
			// the order they were added.
			list.Add(new WizardConverter(xyBubble, scatter, EncodedStrings.Get(386808), EncodedStrings.Get(386822), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(xyBubble, scatter, EncodedStrings.Get(386836), EncodedStrings.Get(386850), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(386864), EncodedStrings.Get(386878), WizConverter.ConversionDirectionEnum.BothSides));
			// MergeTypes is always called here with xyBubble first. A lookup that builds its key
			// from the same two types in the other argument order gets a matching entry only if
			// MergeTypes yields the same key for both orders.
			Hashmap.Add(MergeTypes(xyBubble, scatter), list);

			list = new ArrayList();
			// Both charts in this pair are bubble policies, so the series rule maps BubbleSeries
			// onto BubbleSeries instead of onto ScatterSeries.
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(386892), EncodedStrings.Get(386908)));
			list.Add(new WizardConverter(xyBubble, xlogBubble, EncodedStrings.Get(386924), EncodedStrings.Get(386938), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(386952), EncodedStrings.Get(386966), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xyBubble, xlogBubble), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xyBubble, xlogScatter, EncodedStrings.Get(386980), EncodedStrings.Get(386994), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387008), EncodedStrings.Get(387022), WizConverter.ConversionDirectionEnum.BothSides));
			// In this list the series rule comes last, while in the xyBubble to scatter list it
			// comes first. ArrayList keeps each list in the order written, so anything that walks
			// these lists in sequence meets the rules in different orders from one pair to the
			// next.
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(387036), EncodedStrings.Get(387052)));
			Hashmap.Add(MergeTypes(xyBubble, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xyBubble, ylogBubble, EncodedStrings.Get(387068), EncodedStrings.Get(387082), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387096), EncodedStrings.Get(387110), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(387124), EncodedStrings.Get(387140)));
			Hashmap.Add(MergeTypes(xyBubble, ylogBubble), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xyBubble, ylogScatter, EncodedStrings.Get(387156), EncodedStrings.Get(387170), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387184), EncodedStrings.Get(387198), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(387212), EncodedStrings.Get(387228)));
			Hashmap.Add(MergeTypes(xyBubble, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xyBubble, growth, EncodedStrings.Get(387244), EncodedStrings.Get(387258), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(xyBubble, growth, EncodedStrings.Get(387272), EncodedStrings.Get(387286), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387300), EncodedStrings.Get(387314), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(387328), EncodedStrings.Get(387344)));
			Hashmap.Add(MergeTypes(xyBubble, growth), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xyBubble, growthShare, EncodedStrings.Get(387360), EncodedStrings.Get(387374), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387388), EncodedStrings.Get(387402), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(387416), EncodedStrings.Get(387432)));
			Hashmap.Add(MergeTypes(xyBubble, growthShare), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xyBubble, rosROavsRMS, EncodedStrings.Get(387448), EncodedStrings.Get(387462), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387476), EncodedStrings.Get(387490), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(387504), EncodedStrings.Get(387520)));
			Hashmap.Add(MergeTypes(xyBubble, rosROavsRMS), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(387536), EncodedStrings.Get(387552)));
			// This key holds only a series rule, with no chart-level rule and no axis rule. A
			// reader of this entry therefore finds no BothSides rule in it.
			Hashmap.Add(MergeTypes(xyBubble, xylogECurveScatter), list);

			//
			// XLogBubbleChart
			//
			list = new ArrayList();
			// Each section from here on starts with its bubble policy and pairs it with later
			// policies. A pair already filed in an earlier section, such as xyBubble with
			// xlogBubble, is not filed again. Filing it again with the arguments in the same order
			// would give the same key and make SortedList.Add throw.
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(387568), EncodedStrings.Get(387584)));
			list.Add(new WizardConverter(xlogBubble, scatter, EncodedStrings.Get(387600), EncodedStrings.Get(387614), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387628), EncodedStrings.Get(387642), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xlogBubble, scatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(387656), EncodedStrings.Get(387672)));
			list.Add(new WizardConverter(xlogBubble, xlogScatter, EncodedStrings.Get(387688), EncodedStrings.Get(387702), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(xlogBubble, xlogScatter, EncodedStrings.Get(387716), EncodedStrings.Get(387730), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387744), EncodedStrings.Get(387758), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xlogBubble, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(387772), EncodedStrings.Get(387788)));
			Hashmap.Add(MergeTypes(xlogBubble, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xlogBubble, growth, EncodedStrings.Get(387804), EncodedStrings.Get(387818), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387832), EncodedStrings.Get(387846), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(387860), EncodedStrings.Get(387876)));
			Hashmap.Add(MergeTypes(xlogBubble, growth), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xlogBubble, growthShare, EncodedStrings.Get(387892), EncodedStrings.Get(387906), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(387920), EncodedStrings.Get(387934), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(387948), EncodedStrings.Get(387964)));
			Hashmap.Add(MergeTypes(xlogBubble, growthShare), list);

			list = new ArrayList();
			list.Add(new WizardConverter(xlogBubble, rosROavsRMS, EncodedStrings.Get(387980), EncodedStrings.Get(387994), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388008), EncodedStrings.Get(388022), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(388036), EncodedStrings.Get(388052)));
			Hashmap.Add(MergeTypes(xlogBubble, rosROavsRMS), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(388068), EncodedStrings.Get(388084)));
			// The xlogBubble and xylogBubble pair is a bubble-to-bubble pair, so its series rule
			// keeps BubbleSeries on both sides. No key in this table pairs xyBubble with
			// xylogBubble.
			list.Add(new WizardConverter(xlogBubble, xylogBubble, EncodedStrings.Get(388100), EncodedStrings.Get(388114), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388128), EncodedStrings.Get(388142), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xlogBubble, xylogBubble), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388156), EncodedStrings.Get(388172)));
			list.Add(new WizardConverter(xlogBubble, xylogECurveScatter, EncodedStrings.Get(388188), EncodedStrings.Get(388202), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388216), EncodedStrings.Get(388230), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xlogBubble, xylogECurveScatter), list);

			//
			// YLogBubbleChart
			//
			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388244), EncodedStrings.Get(388260)));
			list.Add(new WizardConverter(ylogBubble, scatter, EncodedStrings.Get(388276), EncodedStrings.Get(388290), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388304), EncodedStrings.Get(388318), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(ylogBubble, scatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388332), EncodedStrings.Get(388348)));
			Hashmap.Add(MergeTypes(ylogBubble, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388364), EncodedStrings.Get(388380)));
			list.Add(new WizardConverter(ylogBubble, ylogScatter, EncodedStrings.Get(388396), EncodedStrings.Get(388410), WizConverter.ConversionDirectionEnum.BothSides));
			// A second ylogBubble to ylogScatter chart-level rule, which differs from the one
			// above only in its strings.
			list.Add(new WizardConverter(ylogBubble, ylogScatter, EncodedStrings.Get(388424), EncodedStrings.Get(388438), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388452), EncodedStrings.Get(388466), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(ylogBubble, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(ylogBubble, growth, EncodedStrings.Get(388480), EncodedStrings.Get(388494), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388508), EncodedStrings.Get(388522), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(388536), EncodedStrings.Get(388552)));
			Hashmap.Add(MergeTypes(ylogBubble, growth), list);

			list = new ArrayList();
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388568), EncodedStrings.Get(388582), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(388596), EncodedStrings.Get(388612)));
			Hashmap.Add(MergeTypes(ylogBubble, growthShare), list);

			list = new ArrayList();
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388628), EncodedStrings.Get(388642), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(388656), EncodedStrings.Get(388672)));
			Hashmap.Add(MergeTypes(ylogBubble, rosROavsRMS), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(388688), EncodedStrings.Get(388704)));
			list.Add(new WizardConverter(ylogBubble, xylogBubble, EncodedStrings.Get(388720), EncodedStrings.Get(388734), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388748), EncodedStrings.Get(388762), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(ylogBubble, xylogBubble), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388776), EncodedStrings.Get(388792)));
			list.Add(new WizardConverter(ylogBubble, xylogECurveScatter, EncodedStrings.Get(388808), EncodedStrings.Get(388822), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388836), EncodedStrings.Get(388850), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(ylogBubble, xylogECurveScatter), list);

			//
			// XYLogBubbleChart
			//
			list = new ArrayList();
			// The XYLogBubbleChart section files four keys, all of them pairs with scatter
			// policies. No key in this table pairs xylogBubble with growth, growthShare or
			// rosROavsRMS.
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388864), EncodedStrings.Get(388880)));
			// This key holds only its series rule, so the xylogBubble to scatter pair has no
			// chart-level or axis rule.
			Hashmap.Add(MergeTypes(xylogBubble, scatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388896), EncodedStrings.Get(388912)));
			list.Add(new WizardConverter(xylogBubble, xlogScatter, EncodedStrings.Get(388928), EncodedStrings.Get(388942), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(388956), EncodedStrings.Get(388970), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xylogBubble, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(388984), EncodedStrings.Get(389000)));
			list.Add(new WizardConverter(xylogBubble, ylogScatter, EncodedStrings.Get(389016), EncodedStrings.Get(389030), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389044), EncodedStrings.Get(389058), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xylogBubble, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389072), EncodedStrings.Get(389088)));
			list.Add(new WizardConverter(xylogBubble, xylogECurveScatter, EncodedStrings.Get(389104), EncodedStrings.Get(389118), WizConverter.ConversionDirectionEnum.BothSides));
			// A second xylogBubble to xylogECurveScatter chart-level rule, which differs from the
			// one above only in its strings.
			list.Add(new WizardConverter(xylogBubble, xylogECurveScatter, EncodedStrings.Get(389132), EncodedStrings.Get(389146), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389160), EncodedStrings.Get(389174), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xylogBubble, xylogECurveScatter), list);

			//
			// GrowthGrowthBubbleChart
			//
			list = new ArrayList();
			// The GrowthGrowthBubbleChart section pairs growth with the three scatter policies
			// first, then with growthShare and rosROavsRMS. Its pair with xyBubble, xlogBubble and
			// ylogBubble is already filed in those sections.
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389188), EncodedStrings.Get(389204)));
			list.Add(new WizardConverter(growth, scatter, EncodedStrings.Get(389220), EncodedStrings.Get(389234), WizConverter.ConversionDirectionEnum.BothSides));
			// As in the other doubled cases, this second growth to scatter rule differs only in
			// its strings.
			list.Add(new WizardConverter(growth, scatter, EncodedStrings.Get(389248), EncodedStrings.Get(389262), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389276), EncodedStrings.Get(389290), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growth, scatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389304), EncodedStrings.Get(389320)));
			list.Add(new WizardConverter(growth, xlogScatter, EncodedStrings.Get(389336), EncodedStrings.Get(389350), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389364), EncodedStrings.Get(389378), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growth, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389392), EncodedStrings.Get(389408)));
			list.Add(new WizardConverter(growth, ylogScatter, EncodedStrings.Get(389424), EncodedStrings.Get(389438), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389452), EncodedStrings.Get(389466), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growth, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(389480), EncodedStrings.Get(389496)));
			list.Add(new WizardConverter(growth, growthShare, EncodedStrings.Get(389512), EncodedStrings.Get(389526), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389540), EncodedStrings.Get(389554), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growth, growthShare), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(389568), EncodedStrings.Get(389584)));
			list.Add(new WizardConverter(growth, rosROavsRMS, EncodedStrings.Get(389600), EncodedStrings.Get(389614), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389628), EncodedStrings.Get(389642), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growth, rosROavsRMS), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389656), EncodedStrings.Get(389672)));
			Hashmap.Add(MergeTypes(growth, xylogECurveScatter), list);

			//
			// GrowthShareBubbleChart
			//
			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389688), EncodedStrings.Get(389704)));
			list.Add(new WizardConverter(growthShare, scatter, EncodedStrings.Get(389720), EncodedStrings.Get(389734), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389748), EncodedStrings.Get(389762), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growthShare, scatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389776), EncodedStrings.Get(389792)));
			list.Add(new WizardConverter(growthShare, xlogScatter, EncodedStrings.Get(389808), EncodedStrings.Get(389822), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389836), EncodedStrings.Get(389850), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growthShare, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(389864), EncodedStrings.Get(389880)));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(389896), EncodedStrings.Get(389910), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growthShare, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, bubbleSeries, EncodedStrings.Get(389924), EncodedStrings.Get(389940)));
			list.Add(new WizardConverter(growthShare, rosROavsRMS, EncodedStrings.Get(389956), EncodedStrings.Get(389970), WizConverter.ConversionDirectionEnum.BothSides));
			// A second growthShare to rosROavsRMS chart-level rule, which differs from the one
			// above only in its strings.
			list.Add(new WizardConverter(growthShare, rosROavsRMS, EncodedStrings.Get(389984), EncodedStrings.Get(389998), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390012), EncodedStrings.Get(390026), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(growthShare, rosROavsRMS), list);

			// Here the series rule comes last, after the chart-level and axis rules, unlike the
			// other pairs in this section.
			list = new ArrayList();
			list.Add(new WizardConverter(growthShare, xylogECurveScatter, EncodedStrings.Get(390040), EncodedStrings.Get(390054), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390068), EncodedStrings.Get(390082), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(390096), EncodedStrings.Get(390112)));
			Hashmap.Add(MergeTypes(growthShare, xylogECurveScatter), list);

			//
			// ROSROAvsRMSBubbleChart
			//
			list = new ArrayList();
			// The ROSROAvsRMSBubbleChart section pairs rosROavsRMS only with scatter policies. Its
			// pairs with the bubble policies are filed in the earlier sections.
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(390128), EncodedStrings.Get(390144)));
			list.Add(new WizardConverter(rosROavsRMS, scatter, EncodedStrings.Get(390160), EncodedStrings.Get(390174), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390188), EncodedStrings.Get(390202), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(rosROavsRMS, scatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(390216), EncodedStrings.Get(390232)));
			list.Add(new WizardConverter(rosROavsRMS, xlogScatter, EncodedStrings.Get(390248), EncodedStrings.Get(390262), WizConverter.ConversionDirectionEnum.BothSides));
			// A second rosROavsRMS to xlogScatter chart-level rule, which differs from the one
			// above only in its strings.
			list.Add(new WizardConverter(rosROavsRMS, xlogScatter, EncodedStrings.Get(390276), EncodedStrings.Get(390290), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390304), EncodedStrings.Get(390318), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(rosROavsRMS, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(390332), EncodedStrings.Get(390348)));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390364), EncodedStrings.Get(390378), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(rosROavsRMS, ylogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(rosROavsRMS, xylogECurveScatter, EncodedStrings.Get(390392), EncodedStrings.Get(390406), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390420), EncodedStrings.Get(390434), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(bubbleSeries, scatterSeries, EncodedStrings.Get(390448), EncodedStrings.Get(390464)));
			Hashmap.Add(MergeTypes(rosROavsRMS, xylogECurveScatter), list);

			//
			// ScatterChart
			//
			list = new ArrayList();
			// From here on both sides are scatter policies, so the series rules map ScatterSeries
			// onto ScatterSeries.
			list.Add(new WizardConverter(scatterSeries, scatterSeries, EncodedStrings.Get(390480), EncodedStrings.Get(390496)));
			list.Add(new WizardConverter(scatter, xlogScatter, EncodedStrings.Get(390512), EncodedStrings.Get(390526), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390540), EncodedStrings.Get(390554), WizConverter.ConversionDirectionEnum.BothSides));
			// The ScatterChart section files scatter with xlogScatter and with ylogScatter only.
			// No key in this table pairs scatter with xylogECurveScatter.
			Hashmap.Add(MergeTypes(scatter, xlogScatter), list);

			list = new ArrayList();
			list.Add(new WizardConverter(scatterSeries, scatterSeries, EncodedStrings.Get(390568), EncodedStrings.Get(390584)));
			list.Add(new WizardConverter(scatter, ylogScatter, EncodedStrings.Get(390600), EncodedStrings.Get(390614), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390628), EncodedStrings.Get(390642), WizConverter.ConversionDirectionEnum.BothSides));
			// After this key, Hashmap has no key pairing xlogScatter with ylogScatter.
			Hashmap.Add(MergeTypes(scatter, ylogScatter), list);

			//
			// XLogScatterChart
			//
			list = new ArrayList();
			// XLogScatterChart has a single pairing left to file, the one with xylogECurveScatter.
			list.Add(new WizardConverter(scatterSeries, scatterSeries, EncodedStrings.Get(390656), EncodedStrings.Get(390672)));
			list.Add(new WizardConverter(xlogScatter, xylogECurveScatter, EncodedStrings.Get(390688), EncodedStrings.Get(390702), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390716), EncodedStrings.Get(390730), WizConverter.ConversionDirectionEnum.BothSides));
			Hashmap.Add(MergeTypes(xlogScatter, xylogECurveScatter), list);

			//
			// YLogScatterChart
			//
			list = new ArrayList();
			// YLogScatterChart likewise files only its pairing with xylogECurveScatter, and that
			// is the last key in the table.
			list.Add(new WizardConverter(scatterSeries, scatterSeries, EncodedStrings.Get(390744), EncodedStrings.Get(390760)));
			list.Add(new WizardConverter(ylogScatter, xylogECurveScatter, EncodedStrings.Get(390776), EncodedStrings.Get(390790), WizConverter.ConversionDirectionEnum.BothSides));
			list.Add(new WizardConverter(linearAxis, linearAxis, EncodedStrings.Get(390804), EncodedStrings.Get(390818), WizConverter.ConversionDirectionEnum.BothSides));
			// This is the last Add, which brings the table to 48 pair keys plus GENERAL_KEY. If
			// any Add before it throws, the keys already filed remain in Hashmap and the later
			// ones are never added.
			Hashmap.Add(MergeTypes(ylogScatter, xylogECurveScatter), list);
		}
	}
}
