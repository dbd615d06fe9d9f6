/*
 * Exposes the chart form through IChartForm by forwarding each interface event, property and
 * method to the matching Form member, so code that holds only an IChartForm reference drives the
 * real window. Every member is an explicit implementation, so it is reachable only through an
 * IChartForm reference and leaves the form's own public members unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
    public partial class ChartFormBBS : Form, IAppWindow, IChartForm
    {
        #region IChartForm Members

        /// <summary>
        /// Handlers go straight onto the Form's own event, so removing one needs the same delegate
        /// instance that was added.
        /// </summary>
        event System.EventHandler IChartForm.ResizeBegin
        {
            add    { ResizeBegin += value; }
            remove { ResizeBegin -= value; }
        }

        event System.EventHandler IChartForm.ResizeEnd
        {
            add    { ResizeEnd += value; }
            remove { ResizeEnd -= value; }
        }

        bool IChartForm.Visible 
        {
            get { return Visible;     }
            set { Visible = value;    }
        }

        /// <summary>
        /// Read-only through the interface; it turns true once the form is disposed, which Close
        /// does for a form shown modelessly.
        /// </summary>
        bool IChartForm.IsDisposed
        {
            get { return IsDisposed ; }
        }

        Point IChartForm.Location
        {
            get { return Location; }
            set { Location = value; }
        }

        Size IChartForm.Size
        {
            get { return Size; }
            set { Size = value; }
        }

        int IChartForm.Height 
        {
            get { return Height; }
            set { Height = value; }
        }

        int IChartForm.Width 
        {
            get { return Width; }
            set { Width = value; }
        }

        int IChartForm.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IChartForm.Left 
        {
            get { return Left; }
            set { Left = value; }
        }

        Padding IChartForm.Padding
        {
            get { return Padding; }
            set { Padding = value; }
        }

        void IChartForm.Activate()                                      { Activate();    }
        /// <summary>
        /// base.Show calls Form.Show directly, so any Show defined in this class is skipped.
        /// </summary>
        void IChartForm.Show()                                          { base.Show();   }
        void IChartForm.Invalidate(bool invalidateChildren)             { Invalidate(invalidateChildren); }
        void IChartForm.Update()                                        { Update();      }
        void IChartForm.Close()                                         { Close();       }
        DialogResult IChartForm.ShowDialog()                            { return ShowDialog(); }
        DialogResult IChartForm.ShowDialog(IWin32Window owner)          { return ShowDialog(owner); }

        #endregion
    }
}
