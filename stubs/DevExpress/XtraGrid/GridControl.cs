// Stand-in for DevExpress.XtraGrid.GridControl: a WinForms DataGridView bound to its DataSource; its main view (a GridView) defines the columns and events.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;
        /// <summary>The handle of the new-item row (this grid has none).</summary>
        public const int NewItemRowHandle = int.MinValue + 1;

        BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        /// <summary>The view that defines the columns; setting it connects the view to this grid.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        /// <summary>The rows shown (a DataTable, DataView, BindingSource or list).</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                View?.CloseEditor();
                base.DataSource = value;
                View?.OnDataSourceChanged();
            }
        }

        /// <summary>Raised for keys the grid is about to process; a handler that sets Handled keeps the grid from acting on it.</summary>
        public event KeyEventHandler ProcessGridKey;

        public void RefreshDataSource() { View?.RefreshData(); }

        GridView View { get { return mainView as GridView; } }

        bool RaiseGridKey(Keys keyData)
        {
            var e = new KeyEventArgs(keyData);
            ProcessGridKey?.Invoke(this, e);
            return e.Handled;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys code = keyData & Keys.KeyCode;
            if ((code == Keys.Tab || code == Keys.Enter || code == Keys.Escape) && RaiseGridKey(keyData))
                return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Keys code = e.KeyCode;
            if (code != Keys.Tab && code != Keys.Enter && code != Keys.Escape && RaiseGridKey(e.KeyData)) {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>The view sees the wheel first; when its handler sets Handled the grid does not scroll.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(e);
            View?.RaiseMouseWheel(args);
            if (!args.Handled)
                base.OnMouseWheel(e);
        }
    }
}
