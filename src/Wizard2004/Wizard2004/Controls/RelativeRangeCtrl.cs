/*
 * Lets the user pick a range of periods ahead of the current one, either as start and end offsets
 * in two spin boxes or as an automatic range via a checkbox. The checkbox decides which boxes are
 * enabled and whether offset edits are reported through OnSelectionChanged. Start is kept at or
 * below end only when a box is validated, not by the property setters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004.Controls
{
/// <summary>
/// Allows the user to select a relative data range. That is, the number of periods ahead from the current period.
/// </summary>
public class RelativeRangeCtrl : System.Windows.Forms.UserControl
{
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.CheckBox chAutoRange;
	private System.Windows.Forms.NumericUpDown tbStartOffset;
	private System.Windows.Forms.NumericUpDown tbEndOffset;
	/// <summary> Required designer variable. </summary>
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Notifies listeners when the user changes the selected relative range
	/// </summary>
	public event System.EventHandler OnSelectionChanged;

	/// <summary>
	/// Gets or sets whether the range is set to automatic (unlimited) range
	/// </summary>
	public bool AutoRange
	{
		get { return chAutoRange.Checked; }
		set
		{
			chAutoRange.Checked = value;
			// Called here too because CheckedChanged, and so autoRangeChangeHandler, does not fire
			// when the checked state is unchanged.
			DisplayUpdate();
		}
	}

	/// <summary>
	/// Gets or sets ending period offset relative to the current period
	/// </summary>
	public long EndDate
	{
		get { return (long)tbEndOffset.Value; }
		set
		{
			// Zero and negative offsets are ignored, leaving the box at its previous value,
			// matching the boxes' minimum of 1.
			if (value > 0)
			{
				tbEndOffset.Value = (decimal)value;
			}
		}
	}

	/// <summary>
	/// Gets or sets starting period offset relative to the current period
	/// </summary>
	public long StartDate
	{
		get { return (long)tbStartOffset.Value; }
		set
		{
			if (value > 0)
			{
				tbStartOffset.Value = (decimal)value;
			}
		}
	}

	/// <summary> Clean up any resources being used. </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelativeRangeCtrl));
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.tbEndOffset = new System.Windows.Forms.NumericUpDown();
		this.tbStartOffset = new System.Windows.Forms.NumericUpDown();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.chAutoRange = new System.Windows.Forms.CheckBox();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.tbEndOffset).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tbStartOffset).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.tbEndOffset);
		this.groupBox1.Controls.Add(this.tbStartOffset);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.chAutoRange);
		resources.ApplyResources(this.groupBox1, "groupBox1");
		this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.TabStop = false;
		// 
		// tbEndOffset
		// 
		resources.ApplyResources(this.tbEndOffset, "tbEndOffset");
		this.tbEndOffset.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.tbEndOffset.Name = "tbEndOffset";
		this.tbEndOffset.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.tbEndOffset.ValueChanged += new System.EventHandler(this.changeHandler);
		this.tbEndOffset.Validating += new System.ComponentModel.CancelEventHandler(this.endOffsetValidatingHandler);
		// 
		// tbStartOffset
		// 
		resources.ApplyResources(this.tbStartOffset, "tbStartOffset");
		this.tbStartOffset.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.tbStartOffset.Name = "tbStartOffset";
		this.tbStartOffset.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.tbStartOffset.ValueChanged += new System.EventHandler(this.changeHandler);
		this.tbStartOffset.Validating += new System.ComponentModel.CancelEventHandler(this.startOffsetValidatingHandler);
		// 
		// label1
		// 
		this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		// 
		// label2
		// 
		this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
		resources.ApplyResources(this.label2, "label2");
		this.label2.Name = "label2";
		// 
		// chAutoRange
		// 
		resources.ApplyResources(this.chAutoRange, "chAutoRange");
		this.chAutoRange.Name = "chAutoRange";
		this.chAutoRange.CheckedChanged += new System.EventHandler(this.autoRangeChangeHandler);
		// 
		// RelativeRangeCtrl
		// 
		this.Controls.Add(this.groupBox1);
		this.Name = "RelativeRangeCtrl";
		resources.ApplyResources(this, "$this");
		this.groupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.tbEndOffset).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tbStartOffset).EndInit();
		this.ResumeLayout(false);
	}

	private void autoRangeChangeHandler(object sender, System.EventArgs e)
	{
		DisplayUpdate();
		if (OnSelectionChanged != null)
		{
			OnSelectionChanged(this, new System.EventArgs());
		}
	}

	private void changeHandler(object sender, System.EventArgs e)
	{
		// Offset edits are not reported while the automatic range is on.
		if (OnSelectionChanged != null && !this.chAutoRange.Checked)
		{
			OnSelectionChanged(this, new System.EventArgs());
		}
	}

	private void endOffsetValidatingHandler(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Cancelling keeps focus in this box and snaps it to the start value, for example start 5
		// and end 3 gives end 5; that assignment also raises ValueChanged.
		e.Cancel = this.tbEndOffset.Value < this.tbStartOffset.Value;
		if (e.Cancel)
		{
			this.tbEndOffset.Value = this.tbStartOffset.Value;
		}
	}

	private void startOffsetValidatingHandler(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Here the start value gives way instead: start 5 and end 3 gives start 3.
		e.Cancel = this.tbEndOffset.Value < this.tbStartOffset.Value;
		if (e.Cancel)
		{
			this.tbStartOffset.Value = this.tbEndOffset.Value;
		}
	}

	private void DisplayUpdate()
	{
		this.tbEndOffset.Enabled = !this.chAutoRange.Checked;
		this.tbStartOffset.Enabled = !this.chAutoRange.Checked;
	}
}
}
