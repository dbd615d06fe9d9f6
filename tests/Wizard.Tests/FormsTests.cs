using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Wizard.Tests
{
    public class FormsTests
    {
        const string NoChart = "edits a chart: its LineStyleComboBox takes the field colours that opening a chart sets "
            + "(Session.InitNewChartInfoFromPPT), and no chart opens before the settings palette ships";

        // Classes that cannot be constructed here, each with its reason.
        static readonly Dictionary<string, string> Skip = new Dictionary<string, string> {
            ["Wizard2004.BorderOptions"] = NoChart,
            ["Wizard2004.FormatDataSetStyle"] = NoChart,
            ["Wizard2004.FormatTimeLineStyleDlg"] = NoChart,
            ["Wizard2004.LineStyleOptions"] = NoChart,
            ["Wizard2004.TimeLineStyleCtrl"] = NoChart,
            ["Wizard2004.WizardUITypes.TaskPane.Segment._FormatSegment2"] = NoChart,
            ["Wizard2004.TaskPane.FormatSeries"] = NoChart,
            ["Wizard2004.TaskPane.Series.DataSetStyleControl"] = NoChart,
            ["Wizard2004.TaskPane.Series.SeriesStyleControl"] = NoChart,
            ["Wizard2004.TaskPane.Segment.TaskPaneContainer"] = NoChart,
            ["Wizard2004.TaskPane.BarsSeries.FormatBarsSeries"] = NoChart,
            ["Wizard2004.TaskPane.AdornmentLines.LineAppearance"] = NoChart,
        };

        [Fact]
        public void EveryFormAndUserControlConstructs()
        {
            Wizard2004.SessionUI.InitializeSession(); // the session and its settings, as the add-ins start them
            var failures = new List<string>();
            foreach (var t in new[] { "Wizard2004", "WizardAddin", "WizardAddIn.Excel", "TalneVia_SG", "TalneVia_DX" }.SelectMany(a => Assembly.Load(a).GetTypes())
                         .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && !Skip.ContainsKey(t.FullName)
                             && (typeof(Form).IsAssignableFrom(t) || typeof(UserControl).IsAssignableFrom(t))
                             && t.GetConstructor(Type.EmptyTypes) != null)) {
                // The constructor runs on an object held here, so that a failed one is kept from its finalizer.
                var o = FormatterServices.GetUninitializedObject(t);
                try {
                    t.GetConstructor(Type.EmptyTypes).Invoke(o, null);
                    ((IDisposable)o).Dispose();
                } catch (Exception e) {
                    GC.SuppressFinalize(o);
                    var inner = e.InnerException ?? e;
                    failures.Add(t.FullName + ": " + inner.GetType().Name + ": " + inner.Message + " "
                        + (inner.StackTrace ?? "").Split('\n').Select(l => l.Trim())
                            .FirstOrDefault(l => !l.StartsWith("at System.") && !l.StartsWith("at (wrapper")));
                }
            }
            Assert.True(failures.Count == 0, failures.Count + " failed:\n" + string.Join("\n", failures));
        }

        // A colour clicked in the colour popup is reported as picked (OK, with that colour), also after its picker closes
        // again as focus leaves it.
        [Fact]
        public void ColourPopupReportsTheClickedColour()
        {
            Wizard2004.SessionUI.InitializeSession();
            var colours = Wizard2004.WizColor.WizardColors;
            using (var popup = new Wizard2004.ColorPickerPopupForm()) {
                popup.Initialize(colours.SortedItemList[1], colours);
                var picker = popup.Controls.OfType<Wizard2004.ColorPicker>().Single();
                typeof(Wizard2004.ColorOptions).GetMethod("OnColorClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker.colorOptionsOtherColors,
                    new object[] { new Wizard2004.ColorOptions.ColorEventArgs(colours.SortedItemList[1], colours.SortedItemList[2]) });
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { EventArgs.Empty });
                Assert.Equal(DialogResult.OK, popup.DialogResult);
                Assert.Equal(colours.SortedItemList[2], popup.SelectedColor);
            }
        }

        // The label menus' Place All Manual has a shortcut of its own, not Restore All's: Alt with Place's Ctrl+F5, as Alt
        // with F6 and F11 annotates and smart-places all unplaced labels.
        [Fact]
        public void PlaceAllManualHasAShortcutOfItsOwn()
        {
            Wizard2004.SessionUI.InitializeSession();
            using (var form = new Wizard2004.ChartFormBBS(true)) {
                Assert.Equal(Keys.Alt | Keys.Shift | Keys.F5, form.menuRestoreAll.ItemShortcut.Key);
                Assert.Equal(Keys.Control | Keys.Alt | Keys.F5, form.menuPlaceAllManual.ItemShortcut.Key);
            }
        }
    }
}
