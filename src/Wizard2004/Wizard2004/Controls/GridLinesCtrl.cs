/*
 * A user control with four check boxes and two radio buttons in one group box, exposed through
 * typed properties that read and write those controls directly. Changes to any check box or to the
 * radio pair all lead to RaiseSelectionChanged, which fires SelectionChanged so a host can re-read
 * the properties. The vertical option combines a check box and a radio choice into one
 * HeaderTypeEnum value. The radios are shown only while the vertical box is checked, and that
 * visibility is refreshed only when a check box changes.
 */
namespace Wizard2004.Controls
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class GridLinesCtrl : UserControl
    {
        // Fields
        private CheckBox checkVertical;
        private CheckBox checkHorizontal;
        private CheckBox checkResources;
        private CheckBox checkTasks;
        private Container components;
        /// <summary>
        /// Multicast delegate holding the SelectionChanged subscribers; it is null while none are
        /// attached.
        /// </summary>
        private EventHandler selectionChanged;
        private GroupBox groupBox1;
        private RadioButton radioEachTask;
        private RadioButton radioInitialDateNetwork;

        public event EventHandler SelectionChanged
        {
            // Lock-free add: it combines the handler onto a snapshot and retries if
            // CompareExchange finds that another thread replaced the field in between, so a
            // concurrent subscription is not lost.
            add
            {
                EventHandler handler2;
                EventHandler current = this.selectionChanged;
                do
                {
                    handler2 = current;
                    EventHandler c = (EventHandler)Delegate.Combine(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, c, handler2);
                }
                while (current != handler2);
            }
            // Mirrors add, retrying the removal until the snapshot it removed from is still the
            // stored delegate.
            remove
            {
                EventHandler handler2;
                EventHandler current = this.selectionChanged;
                do
                {
                    handler2 = current;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, handler3, handler2);
                }
                while (current != handler2);
            }
        }

        // Methods
        public GridLinesCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// All four check boxes share this handler. Only checkVertical drives radio visibility, but
        /// every toggle re-evaluates it and notifies subscribers.
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e)
        {
            this.radioInitialDateNetwork.Visible = this.checkVertical.Checked;
            this.radioEachTask.Visible = this.checkVertical.Checked;
            this.RaiseSelectionChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void RaiseSelectionChanged()
        {
            // Skips the notification when nobody has subscribed.
            if (this.selectionChanged != null)
            {
                this.selectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only this radio is wired. Both radios sit in groupBox1, so selecting radioEachTask
        /// unchecks this one, and this handler sees changes in either direction.
        /// </summary>
        private void radioInitialDateNetwork_CheckedChanged(object sender, EventArgs e)
        {
            this.RaiseSelectionChanged();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(GridLinesCtrl));
            this.groupBox1 = new GroupBox();
            this.radioEachTask = new RadioButton();
            this.radioInitialDateNetwork = new RadioButton();
            this.checkVertical = new CheckBox();
            this.checkHorizontal = new CheckBox();
            this.checkResources = new CheckBox();
            this.checkTasks = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.radioEachTask);
            this.groupBox1.Controls.Add(this.radioInitialDateNetwork);
            this.groupBox1.Controls.Add(this.checkVertical);
            this.groupBox1.Controls.Add(this.checkHorizontal);
            this.groupBox1.Controls.Add(this.checkResources);
            this.groupBox1.Controls.Add(this.checkTasks);
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.radioEachTask.Checked = true;
            manager.ApplyResources(this.radioEachTask, "radioEachTask");
            this.radioEachTask.Name = "radioEachTask";
            this.radioEachTask.TabStop = true;
            manager.ApplyResources(this.radioInitialDateNetwork, "radioInitialDateNetwork");
            this.radioInitialDateNetwork.Name = "radioInitialDateNetwork";
            this.radioInitialDateNetwork.CheckedChanged += new EventHandler(this.radioInitialDateNetwork_CheckedChanged);
            manager.ApplyResources(this.checkVertical, "checkVertical");
            this.checkVertical.Name = "checkVertical";
            this.checkVertical.CheckedChanged += new EventHandler(this.check_CheckedChanged);
            manager.ApplyResources(this.checkHorizontal, "checkHorizontal");
            this.checkHorizontal.Name = "checkHorizontal";
            this.checkHorizontal.CheckedChanged += new EventHandler(this.check_CheckedChanged);
            manager.ApplyResources(this.checkResources, "checkResources");
            this.checkResources.Name = "checkResources";
            this.checkResources.CheckedChanged += new EventHandler(this.check_CheckedChanged);
            manager.ApplyResources(this.checkTasks, "checkTasks");
            this.checkTasks.Name = "checkTasks";
            this.checkTasks.CheckedChanged += new EventHandler(this.check_CheckedChanged);
            this.Controls.Add(this.groupBox1);
            base.Name = "GridLinesCtrl";
            manager.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Properties
        public bool HorizontalTimeLineSelected
        {
            get
            {
                return this.checkHorizontal.Checked;
            }
            set
            {
                this.checkHorizontal.Checked = value;
            }
        }

        public bool ResourcesSelected
        {
            get
            {
                return this.checkResources.Checked;
            }
            set
            {
                this.checkResources.Checked = value;
            }
        }

        public bool TaskDescriptionSelected
        {
            get
            {
                return this.checkTasks.Checked;
            }
            set
            {
                this.checkTasks.Checked = value;
            }
        }

        /// <summary>
        /// Worked mapping: vertical unchecked gives Unused whatever the radios hold; checked with
        /// radioInitialDateNetwork gives AllNetwork; checked otherwise gives Relative.
        /// </summary>
        public HeaderTypeEnum VerticalTimeLineSelected
        {
            get
            {
                if (!this.checkVertical.Checked)
                {
                    return HeaderTypeEnum.Unused;
                }
                if (this.radioInitialDateNetwork.Checked)
                {
                    return HeaderTypeEnum.AllNetwork;
                }
                return HeaderTypeEnum.Relative;
            }
            set
            {
                // Writes raise SelectionChanged through the wired handlers only for controls whose
                // state actually changes. AllNetwork can fire twice, once for the box and once for
                // the radio switch.
                switch (value)
                {
                    case HeaderTypeEnum.Unused:
                        this.checkVertical.Checked = false;
                        return;

                    case HeaderTypeEnum.AllNetwork:
                        this.checkVertical.Checked = true;
                        this.radioInitialDateNetwork.Checked = true;
                        return;

                    case HeaderTypeEnum.Relative:
                        this.checkVertical.Checked = true;
                        this.radioEachTask.Checked = true;
                        return;
                }
                // Any value outside the three handled cases is treated like Unused.
                this.checkVertical.Checked = false;
            }
        }
    }
}
