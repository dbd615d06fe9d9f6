/*
 * Pairs a number-format editor with a use-default checkbox. InitializeEditor loads the format, its
 * default and the custom flag; editing clears the checkbox, and checking it loads the default into
 * the editor. Both paths raise OnValueChanged.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace Wizard2004.TaskPane
{
  public partial class ucDataFormat : BaseControl
  {
    public NumberFormat DefaultFormat { get; set; }
    public NumberFormat NumberFormat { get; set; }

    /// <summary>
    /// True when the use-default box is unchecked; setting it flips the box.
    /// </summary>
    public bool IsCustomFormat
    {
      get { return !uxUseDefault.Checked; }
      set { uxUseDefault.Checked = !value; }
    }

    private bool enablePcnt;
    private NumberFormatPresenter nfPresenter;


    public ucDataFormat()
    {
      InitializeComponent();

      uxUseDefault.CheckedChanged +=
    new EventHandler(uxUseDefault_CheckedChanged);

      nfPresenter =
          new NumberFormatPresenter(uxNumberFormatInBox.uxNumberFormat);

      // Any edit in the editor makes the format custom by unchecking use-default, then reports the
      // change.
      nfPresenter.ValueChanged +=
          (sender, e) =>
          {
            this.uxUseDefault.Checked = false;
            OnValueChanged();
          };
    }


    public void InitializeEditor(NumberFormat format,
        NumberFormat defaultFormat, bool isCustomFormat, bool enablePercents = true)
    {
      // While set, uxUseDefault_CheckedChanged returns early, so loading neither swaps in the
      // default nor raises a change.
      this.initializing = true;
      uxUseDefault.Checked = !isCustomFormat;
      this.enablePcnt = enablePercents;
      this.NumberFormat = format;
      this.DefaultFormat = defaultFormat;
      this.IsCustomFormat = isCustomFormat;
      nfPresenter.InitializeCurrencyAndUnits(new CurrencySource(), new UnitSource());
      nfPresenter.Present(this.NumberFormat, enablePcnt);
      this.initializing = false;
    }

    private void uxUseDefault_CheckedChanged(object sender, EventArgs e)
    {
      if (!uxUseDefault.IsModified || initializing)  return;
      // Checking replaces the format with a clone of the default and redisplays it; unchecking
      // keeps the current format and only reports the change.
      if (uxUseDefault.Checked) {
          this.NumberFormat = (NumberFormat)this.DefaultFormat.Clone();
          nfPresenter.Present(this.NumberFormat, enablePcnt);
      }
      OnValueChanged();
    }


  }
}
