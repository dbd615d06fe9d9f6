/*
 * Lists every chart shape in the active PowerPoint presentation that is tagged as linked to an
 * Excel range, one grid row per shape, and lets the user jump to, open, refresh or auto-update
 * each link. Fill first asks an Excel-side add-in which linked ranges are open in workbooks and
 * releases that COM object. It then walks every slide's shapes, pushes fresh range data into each
 * shape from an open workbook or from Globals.MainAddIn.LinkedRanges, and rebuilds the DataTable
 * the grid is bound to. Grid events move PowerPoint's selection to the focused shape, pick the
 * Status cell's button editor from the overwritten and outdated flags, and send button clicks to
 * open-file or refresh-chart actions, each followed by a full Fill. ignoreChangeSelection is
 * raised around most refills so that rebuilding and reselecting rows does not move PowerPoint's
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils.Drawing;
using Wizard2004;

namespace WizardAddin
{
    public class Link2ExcelManagerctl : UserControl
    {
        /// <summary>
        /// While true, gvView_SelectionChanged and gvView_FocusedRowChanged return at once, so
        /// programmatic refills and SelectRow calls do not navigate PowerPoint. DoGridButtons
        /// clears it in its finally block on every path, including paths that never set it.
        /// </summary>
        bool ignoreChangeSelection;
        /// <summary>
        /// One row per listed shape; Fill clears and rebuilds it on each call. Columns not bound to
        /// a grid column are hidden data that the row handlers read back.
        /// </summary>
        DataTable items = new DataTable();
        /// <summary>
        /// Keyed by range GUID. When several open workbooks report the same GUID, the last one
        /// reported is kept.
        /// </summary>
        SortedDictionary<string, ExcelData> OpenedRanges = new SortedDictionary<string, ExcelData>();
        /// <summary>
        /// Column order is a contract: Fill adds rows as positional arrays of 13 values that map to
        /// Slide through isOutdated in order, and the id column, added last, is filled by
        /// auto-increment.
        /// </summary>
        public Link2ExcelManagerctl()
        {
            InitializeComponent();
            items.Columns.Add("Slide", typeof(int));
            items.Columns.Add("Linked");
            items.Columns.Add("LinkedR");
            items.Columns.Add("DateT");
            items.Columns.Add("Status");
            items.Columns.Add("ShapeName");
            items.Columns.Add("isAuto", typeof(Boolean));
            items.Columns.Add("LinkedFullName");
            items.Columns.Add("RangeName");
            items.Columns.Add("RangeAddress");
            items.Columns.Add("RangeGuid");

            items.Columns.Add("isOverwritten", typeof(Boolean));
            items.Columns.Add("isOutdated", typeof(Boolean));

            // The read-only auto-increment id is the primary key, because no tag value is
            // guaranteed unique per row.
            DataColumn id = items.Columns.Add("id", typeof(int));
            id.ReadOnly = true;
            id.AutoIncrement = true;
            items.PrimaryKey = new DataColumn[] { id };
            chartsView.DataSource = items.DefaultView;
            // Only six of the columns are shown (col0 to col5). The handlers reach the others
            // through GetDataRow.
            col0.FieldName = "Slide";
            col1.FieldName = "Linked";
            col2.FieldName = "LinkedR";
            col3.FieldName = "DateT";
            col4.FieldName = "Status";
            col5.FieldName = "isAuto";
            
           
        }

        /// <summary>
        /// Public entry point that populates the grid, with selection tracking suppressed so the
        /// initial load does not select a shape in PowerPoint.
        /// </summary>
        public void Init()
        {
            try
            {
                ignoreChangeSelection = true;
                Fill();
                this.gvView.RefreshData();
            }
            finally
            {
                ignoreChangeSelection = false;
            }
        }

        /// <summary>
        /// Rebuilds OpenedRanges and then items. The try/finally around the Excel query has no
        /// catch, so an exception there leaves Fill before the rows are cleared. Exceptions raised
        /// while scanning slides are swallowed, and the grid keeps whatever rows were added so far.
        /// </summary>
        private void Fill()
        {
            dynamic excelPriravioAddIn = null;
            // Cleared first so ranges from an earlier call cannot survive. If the Excel add-in is
            // unavailable the dictionary stays empty, shapes fall back to LinkedRanges, and
            // unflagged shapes show the Unknown status.
            OpenedRanges.Clear();

            try
            {
                bool wasStarted = false;
                excelPriravioAddIn = Globals.MainAddIn.getExcelPriravioAddIn(false, out wasStarted, true);
                if (excelPriravioAddIn != null)
                {
                    List<string> list = excelPriravioAddIn.GetOpenedPriravioRanges();

                    foreach (string s in list)
                    {
                        // Each entry holds fields separated by "~~". Entries with fewer than five
                        // fields are skipped, and the first five are passed to ExcelData in order.
                        string[] fields = Ext.SplitSpecial(s, "~~");

                        if (fields.Length >= 5)
                        {
                            ExcelData en = new ExcelData(fields[0], fields[1], fields[2], fields[3], fields[4]);
                            OpenedRanges[en.ExcelRangeGUID] = en;


                        }
                    }

                }
            }
            finally
            {
                // Runs even when reading the list throws, so the COM reference is released and the
                // Excel session is closed before the slide scan starts.
                SessionUI.ForceReleaseComObject(excelPriravioAddIn);
                Globals.MainAddIn.CloseSessionWithExcel(false);
            }


            items.Rows.Clear();
            try
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Slide sl in Globals.MainAddIn.Application.ActivePresentation.Slides)
                {
                    // PowerPoint's Shapes collection is 1-based. i is advanced on every branch,
                    // including the catch, so a shape that throws is skipped instead of retried
                    // forever.
                    int i = 1;

                    try
                    {
                        while (i <= sl.Shapes.Count)
                        {
                            try
                            {
                                 
                                    Microsoft.Office.Interop.PowerPoint.Shape sh = sl.Shapes[i];
                                    // Only shapes tagged "Priravio" = "PriravioChart" with more than
                                    // two tags are listed. Shapes with an empty range GUID are not
                                    // listed.
                                    if (sh.Tags.Count > 2 && sh.Tags["Priravio"] == "PriravioChart")
                                    {
                                        // PriravioExcel3 holds the range GUID used as the key into
                                        // both OpenedRanges and LinkedRanges.
                                        string guid = sh.Tags["PriravioExcel3"];
                                        if (guid != "")
                                        {
                                            // A range open in a workbook takes priority over the
                                            // stored LinkedRanges entry. sh is passed by ref, so
                                            // the tags read below come from whatever shape the
                                            // update leaves in sh.
                                            if (OpenedRanges.ContainsKey(guid))
                                            {
                                                ExcelData en = OpenedRanges[guid];
                                                Globals.MainAddIn.chartEditor.UpdateShapeExcelData(ref sh, en);
                                            }
                                            else if (Globals.MainAddIn.LinkedRanges.ContainsKey(guid))
                                            {
                                                ExcelData en = Globals.MainAddIn.LinkedRanges[guid];
                                                Globals.MainAddIn.chartEditor.UpdateShapeExcelData(ref sh, en);
                                            }
                                            int slideIndex = sl.SlideIndex;

                                            string fullname = sh.Tags["PriravioExcel1"];

                                            // The search starts at index 2 so the leading
                                            // separators of a UNC path are not taken as the first
                                            // folder. Example: "C:\a\b\c.xlsx" gives fis 2 and las
                                            // 6, which is displayed as "C:\...\c.xlsx". A path
                                            // with a single separator is shown whole. A name
                                            // shorter than two characters makes IndexOf throw, and
                                            // the shape is skipped.
                                            int fis = fullname.IndexOf('\\', 2);
                                            int las = fullname.LastIndexOf('\\');

                                            string fullnameDis = fullname;
                                            if (fis >= 0 && las >= 0 && las != fis)
                                            {
                                                fullnameDis = fullname.Substring(0, fis + 1) + "..." + fullname.Substring(las);
                                            }

                                            // Display text for the range column. A leading "=" is
                                            // dropped, and an empty value falls back to the range
                                            // name.
                                            string metodata = sh.Tags["PriravioExcel5"];

                                            if (metodata.StartsWith("="))
                                            {
                                                metodata = metodata.Substring(1);
                                            }



                                            string tdata = sh.Tags["PriravioExcel4"];

                                            long lda = 0;

                                            // PriravioExcel4 holds DateTime ticks. The value has
                                            // no kind, so ToLocalTime treats it as UTC before
                                            // formatting it, for example as "3/7/24 14:05". A
                                            // value of 0 shows "Unknown", and a non-numeric value
                                            // shows an empty cell.
                                            if (Int64.TryParse(tdata, out lda))
                                            {
                                                if (lda != 0)
                                                {
                                                    DateTime d = new DateTime(lda);
                                                    d = d.ToLocalTime();
                                                    tdata = string.Format("{0:M/d/yy HH:mm}", d);
                                                }
                                                else
                                                {
                                                    tdata = "Unknown";
                                                }
                                            }
                                            else
                                            {
                                                tdata = "";
                                            }
                                            string A_=getShapeLinkedStatus(sh);

                                            string RangeName = sh.Tags["PriravioExcel2"];
                                            // Unlike metodata, RangeAddress keeps the raw tag,
                                            // including any leading "=", because OpenLinkedFile
                                            // passes it back to ExcelData.
                                            string RangeAddress =sh.Tags["PriravioExcel5"];
                                            string RangeGUID=sh.Tags["PriravioExcel3"];

                                            if (metodata == "" && RangeName != null && RangeName != "")
                                                metodata = RangeName;

                                            // PriravioExcel6, 7 and 8 are compared to "TRUE"
                                            // without regard to case. Any exception while building
                                            // this row skips the shape through the catch below.
                                            items.Rows.Add(new object[] { slideIndex, fullnameDis, metodata, tdata, A_,
                                        sh.Name ,sh.Tags["PriravioExcel6"].ToUpper()=="TRUE",fullname,RangeName,RangeAddress,RangeGUID ,sh.Tags["PriravioExcel7"].ToUpper()=="TRUE" ,sh.Tags["PriravioExcel8"].ToUpper()=="TRUE"});
                                            i++;
                                        }
                                        else
                                        {
                                            i++;
                                        }
                                    }
                                    else
                                    {
                                        i++;
                                    }
                                
                            }
                            catch
                            {
                                i++;
                            }

                        }
                    }
                    catch
                    {
                    }

                }
            }
            catch
            {
            }
            finally
            {
                // Runs even after a swallowed failure. Refresh-all stays disabled until at least
                // one linked shape is listed.
                this.chartsView.RefreshDataSource();
                btnRefreshAllExcelLinks.Enabled = items.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Moves PowerPoint to the focused row's slide and selects the shape by its name. This is
        /// the same navigation as gvView_FocusedRowChanged. Negative handles (no data row) and
        /// suppressed periods are ignored.
        /// </summary>
        private void gvView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {

            if (ignoreChangeSelection)
            {
                return;
            }

            int focusedRowHandle = gvView.FocusedRowHandle;

            if (focusedRowHandle < 0)
            {
                return;
            }

            try
            {
                DataRow row = this.gvView.GetDataRow(focusedRowHandle);

                int i = (int)row["Slide"];

                string s = (string)row["ShapeName"];

                Globals.MainAddIn.Application.ActiveWindow.View.GotoSlide(i);

                Globals.MainAddIn.Application.ActiveWindow.View.Slide.Shapes[s].Select(Microsoft.Office.Core.MsoTriState.msoTrue);

               


            

                // Lets PowerPoint process the slide change and the selection, after which focus
                // goes back to the grid so the user can keep moving through rows.
                System.Windows.Forms.Application.DoEvents();


                gvView.Focus();
                chartsView.Focus();
            }

            catch
            {
            }

        }
        /// <summary>
        /// Asks the ribbon to refresh every Excel link, then rebuilds the list so dates and
        /// statuses reflect the refresh.
        /// </summary>
        private void btnRefreshAllExcelLinks_Click(object sender, EventArgs e)
        {
            try
            {
                ignoreChangeSelection = true;

                Globals.MainAddIn.wizRibbon.RefreshExcelLinks();

                Fill();
                gvView.RefreshData();
            }
            finally
            {
                ignoreChangeSelection = false;
            }
        }

        /// <summary>
        /// Rebuilds the list without changing any links. Fill already calls RefreshDataSource on
        /// the grid.
        /// </summary>
        private void btnrefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ignoreChangeSelection = true;
                Fill();
            }
            finally
            {
                ignoreChangeSelection = false;
            }
        }

        /// <summary>
        /// Fills the path popup, opened by double-clicking col1, with the focused row's full file
        /// name. The width is fixed at 144, and the height is trimmed to 20 pixels below the last
        /// character so long paths wrap to fit.
        /// </summary>
        private void pE_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int focusedRowHandle = gvView.FocusedRowHandle;

            this.txtFullPath.Parent.Height = 150;
            this.txtFullPath.Parent.Width = 144;

            txtFullPath.Text = gvView.GetDataRow(focusedRowHandle)["LinkedFullName"].ToString();

            Point sz = this.txtFullPath.GetPositionFromCharIndex(txtFullPath.Text.Length - 1);
            this.txtFullPath.Parent.Height = sz.Y + 20;


        }



        /// <summary>
        /// Only the Status cell changes editor. codeStatus adds 1 for isOverwritten and 2 for
        /// isOutdated. Example: overwritten only gives 1, which selects RefreshLinkMgVisble, and
        /// both flags give 3, which selects RefereshLinkAllVisible.
        /// </summary>
        private void gvView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != "Status")
            {
                return;
            }

            try
            {
               int focusedRowHandle = e.RowHandle;

                RepositoryItem itemForRow = e.RepositoryItem;

                int codeStatus = 0;

                if ((bool)this.gvView.GetDataRow(focusedRowHandle)["isOverwritten"])
                {
                    codeStatus += 1;
                }

                if ((bool)this.gvView.GetDataRow(focusedRowHandle)["isOutdated"])
                {
                    codeStatus += 2;
                }


                switch (codeStatus)
                {
                    
                    case 0:
                        // With neither flag set, the single refresh button is disabled when the
                        // row's status text, upper-cased, is "SYNCED".
                        e.RepositoryItem = RefreshLinkOnlyVisible;
                        ((RepositoryItemButtonEdit)e.RepositoryItem).Buttons[0].Enabled = !(gvView.GetDataRow(focusedRowHandle)["Status"].ToString().ToUpper() == "SYNCED");
                        break;
                    case 1:
                        e.RepositoryItem = RefreshLinkMgVisble;
                        break;
                    case 2:
                        e.RepositoryItem = RefreshLinkExcelVisible;
                        break;
                    case 3:
                        e.RepositoryItem = RefereshLinkAllVisible;
                        break;




                }
            }
            catch (Exception ex)
            {
                //Just logging
                SYROREL.Utils.Debugging.Logger.LogError("Show Link Manager", ex);
            }
        }

        /// <summary>
        /// BeginInvoke runs DoGridButtons after the current mouse message is finished, by which
        /// time the grid has moved focus to the clicked row whose handle the handler reads.
        /// </summary>
        private void gvView_MouseDown(object sender, MouseEventArgs e)
        {

            this.BeginInvoke(new MethodInvoker(() =>
            {
                DoGridButtons(e);
            }
            ));
        }
        /// <summary>
        /// Acts only when the click landed on an editor button in a cell. A click outside any
        /// column leaves hi.Column null, and the resulting exception is swallowed. Columns are
        /// matched by Name, not by FieldName.
        /// </summary>
        private void DoGridButtons(MouseEventArgs e)
        {

            try
            {
                GridHitInfo hi = gvView.CalcHitInfo(e.Location);
                if (hi == null)
                {
                    return;
                }

                string columnName = hi.Column.Name;

                GridCellInfo cellInfo = ((GridViewInfo)gvView.GetViewInfo()).GetGridCellInfo(hi);

                if (cellInfo == null)
                {
                    return;
                }

                if (cellInfo.ViewInfo == null)
                {
                    return;
                }



                // HotInfo.HitObject is the element under the mouse. Anything other than an editor
                // button means the click was on text or empty cell space.
                object ho = cellInfo.ViewInfo.HotInfo.HitObject;




                if (!(ho is EditorButtonObjectInfoArgs))
                {
                    return;
                }

                EditorButtonObjectInfoArgs hitButton = ho as EditorButtonObjectInfoArgs;




                if (columnName == "col2") //Open File
                {
                    OpenLinkedFile(gvView.FocusedRowHandle);

                    gvView.CloseEditor();
                    return;
                }

                if (columnName == "col4") // Refresh shape   
               {
                    // Only a button tagged "LinkToExcel" refreshes the chart. Other Status buttons
                    // just close the editor here.
                    if (hitButton.Button.Tag != null && hitButton.Button.Tag.ToString()== "LinkToExcel")
                    {
                        ignoreChangeSelection = true;

                        int focusedRowHandle = gvView.FocusedRowHandle;

                        RefreshShape(gvView.FocusedRowHandle);



                        this.gvView.CloseEditor();

                        Fill();
                        gvView.RefreshData();

                        // Reselects by the saved handle, which points to the same shape only while
                        // the refill keeps the rows in the same order.
                        gvView.SelectRow(focusedRowHandle);
                    }
                    else
                    {
                        this.gvView.CloseEditor();
                    }
                   
                    return;
                }


            }
            catch
            {
            }
            finally
            {
                ignoreChangeSelection = false;
            }
        }

        /// <summary>
        /// PostEditor writes the check box value into the row first, because UpdateAutoStatus reads
        /// isAuto from the row. After the refill, focus is restored only if the old handle is still
        /// inside the row count.
        /// </summary>
        private void chkAutoUpdate_CheckStateChanged(object sender, EventArgs e)
        {
            this.gvView.PostEditor();

            

            int focusedRowHandle = gvView.FocusedRowHandle;

            UpdateAutoStatus(focusedRowHandle);

            Fill();
            this.gvView.RefreshData();
            if (this.gvView.DataRowCount > focusedRowHandle)
            {
                this.gvView.SelectRow(focusedRowHandle);
                this.gvView.FocusedRowHandle = focusedRowHandle;
            }

           
        }

        /// <summary>
        /// Writes the row's auto-update flag back to the shape's PriravioExcel6 tag and, when it is
        /// turned on, pushes the stored LinkedRanges data into the shape. Status is recomputed
        /// either way. The caller then rebuilds all rows with Fill.
        /// </summary>
        private void UpdateAutoStatus(int rowHandle)
        {
            DataRow row = this.gvView.GetDataRow(rowHandle);

            int i = (int)row["Slide"];

            string s = (string)row["ShapeName"];
            Microsoft.Office.Interop.PowerPoint.Shape sh = Globals.MainAddIn.Application.ActivePresentation.Slides[i].Shapes[s];

            bool Ischecked = (bool)row["isAuto"];
            // Stored as "True" or "False" through bool.ToString, which the upper-case "TRUE"
            // comparisons elsewhere accept.
            sh.Tags.Add("PriravioExcel6", Ischecked.ToString());
            Globals.MainAddIn.chartEditor.UpdateAltTextExcelData(sh);
                    if (Ischecked)
                    {

                         //update sync status
                        Globals.MainAddIn.chartEditor.UpdateAltTextExcelData(sh);

                        
                                string guid = sh.Tags["PriravioExcel3"];
                                if (Globals.MainAddIn.LinkedRanges.ContainsKey(guid))
                                {
                                    Wizard2004.ExcelData en = Globals.MainAddIn.LinkedRanges[guid];

                                    if (Globals.MainAddIn.chartEditor.UpdateShapeExcelData(ref sh, en))
                                    {
                                        row["ShapeName"] = sh.Name;
                                        // UpdateShapeExcelData takes the shape by ref, so the name
                                        // and flag are read again from the shape it leaves in sh.
                                        row["isAuto"] = (sh.Tags["PriravioExcel6"].ToString().ToUpper()=="TRUE");

                                       
                                    }

                                }
                                                                                  
                        
                    }
                  

         
                    row["Status"]=getShapeLinkedStatus(sh);
            

        }
        

        /// <summary>
        /// Status priority: Out_of_Sync if either the overwritten or outdated tag is TRUE, else
        /// Unknown if the GUID is not in OpenedRanges from the last Fill, else Synced. Any
        /// exception returns the value reached so far, starting from Synced.
        /// </summary>
        private string getShapeLinkedStatus(Microsoft.Office.Interop.PowerPoint.Shape sh)
        {
            string status = Wizard2004.Resources.Synced;

            try
            {
                if (sh.Tags["PriravioExcel7"].ToUpper() == "TRUE" || sh.Tags["PriravioExcel8"].ToUpper() == "TRUE")
                {

                    status = Wizard2004.Resources.Out_of_Sync;
                }
                else
                {
                    string guid = sh.Tags["PriravioExcel3"];

                    if (!this.OpenedRanges.ContainsKey(guid))

                    {
                        status = Wizard2004.Resources.Unknown;



                    }
                }

                return status;
            }
            catch
            {
                return status;
            }

            

        }
        /// <summary>
        /// Rebuilds an ExcelData from the row's hidden columns, with an empty fourth field, and
        /// hands it to LinkToExcel to open the linked file.
        /// </summary>
        private void OpenLinkedFile(int rowHandle)
        {
            DataRow row = this.gvView.GetDataRow(rowHandle);

            int i = (int)row["Slide"];


            Wizard2004.ExcelData ex = new ExcelData(row["LinkedFullName"].ToString(),row["RangeName"].ToString(),row["RangeGuid"].ToString(),"",row["RangeAddress"].ToString());
            
            LinkToExcel.OpenLinkToExcel(ex);

        






        }

        /// <summary>
        /// UpdateChart returns the possibly replaced shape in reshape, and the row is updated from
        /// that shape. If the update returns false the row is left as it was. Unlike Fill, a zero
        /// tick count is formatted as a date instead of "Unknown". The status uses OpenedRanges
        /// from the previous Fill.
        /// </summary>
        private void RefreshShape(int rowHandle)
        {
            DataRow row = this.gvView.GetDataRow(rowHandle);

            int i = (int)row["Slide"];


            string s = (string)row["ShapeName"];
            Microsoft.Office.Interop.PowerPoint.Shape sh = Globals.MainAddIn.Application.ActivePresentation.Slides[i].Shapes[s];
            Microsoft.Office.Interop.PowerPoint.Shape reshape = null;

            if (Globals.MainAddIn.chartEditor.UpdateChart(sh, ref reshape, true, true, false))
            {

                string tdata = reshape.Tags["PriravioExcel4"];

                long lda = 0;

                if (Int64.TryParse(tdata, out lda))
                {
                    DateTime d = new DateTime(lda);
                    d = d.ToLocalTime();
                    tdata = string.Format("{0:M/d/yy HH:mm}", d);
                }
                else
                {
                    tdata = "";
                }


                row.BeginEdit();
                row["DateT"] = tdata;
               
                    row["Status"] = getShapeLinkedStatus(reshape);
               
              
                // The name is copied because the refreshed shape can differ from the one found by
                // the old name, and later lookups go by name.
                row["ShapeName"] = reshape.Name;


                row.EndEdit();
            }

        }

        /// <summary>
        /// The same navigation as gvView_SelectionChanged, for focus changes made with the keyboard
        /// or mouse. The row handle is checked before the suppression flag.
        /// </summary>
        private void gvView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            int focusedRowHandle = gvView.FocusedRowHandle;

           if (focusedRowHandle<0)
           {
                    return;
           }


            if (ignoreChangeSelection)
            {
                return;
            }

            try
            {
                DataRow row = this.gvView.GetDataRow(focusedRowHandle);

                int i = (int)row["Slide"];

                string s = (string)row["ShapeName"];

                Globals.MainAddIn.Application.ActiveWindow.View.GotoSlide(i);

                Globals.MainAddIn.Application.ActiveWindow.View.Slide.Shapes[s].Select(Microsoft.Office.Core.MsoTriState.msoTrue);




              


                System.Windows.Forms.Application.DoEvents();


                gvView.Focus();
                chartsView.Focus();
            }

            catch
            {
            }
          

        }

        /// <summary>
        /// InitializeComponent wires all four Status button editors to this handler. It refreshes
        /// the focused row's chart whichever button was pressed, then rebuilds the list and
        /// reselects the saved handle with navigation suppressed.
        /// </summary>
        private void RefreshLinkExcelVisible_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {

                ignoreChangeSelection = true;
                int focusedRowHandle = gvView.FocusedRowHandle;

                RefreshShape(focusedRowHandle);
              

                

                this.gvView.CloseEditor();
                
                Fill();
                gvView.RefreshData();

                gvView.SelectRow(focusedRowHandle);
            }
            finally
            {
                ignoreChangeSelection = false;
            }
        }

        /// <summary>
        /// Container for components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid control whose main view is gvView, bound to items.DefaultView.
        /// </summary>
        private DevExpress.XtraGrid.GridControl chartsView;
        private DevExpress.XtraGrid.Views.Grid.GridView gvView;
        private DevExpress.XtraGrid.Columns.GridColumn col1;
        private DevExpress.XtraGrid.Columns.GridColumn col2;
        private DevExpress.XtraGrid.Columns.GridColumn col3;
        private DevExpress.XtraGrid.Columns.GridColumn col4;
        private DevExpress.XtraGrid.Columns.GridColumn col0;
        private DevExpress.XtraGrid.Columns.GridColumn col5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAutoUpdate;
        /// <summary>
        /// RefereshLinkAllVisible, RefreshLinkExcelVisible, RefreshLinkMgVisble and
        /// RefreshLinkOnlyVisible are the Status editors chosen by codeStatus 3, 2, 1 and 0.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RefereshLinkAllVisible;
        private DevExpress.XtraEditors.PanelControlEx panelOptions;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnRefreshAllExcelLinks;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit pE;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit OpenInExcel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RefreshLinkExcelVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RefreshLinkMgVisble;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RefreshLinkOnlyVisible;
        private System.Windows.Forms.TextBox txtFullPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. It registers the repository editors and wires the
        /// handlers. MultiSelect is enabled so SelectionChanged fires, and ShowButtonMode is
        /// ShowAlways so cell buttons show without opening an editor. col1 uses the path popup,
        /// col2 the open-file button, col4 the Status buttons and col5 the auto-update check box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Link2ExcelManagerctl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            this.chartsView = new DevExpress.XtraGrid.GridControl();
            this.gvView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pE = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.txtFullPath = new System.Windows.Forms.TextBox();
            this.col2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OpenInExcel = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.col3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RefereshLinkAllVisible = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.col5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkAutoUpdate = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.RefreshLinkExcelVisible = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.RefreshLinkMgVisble = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.RefreshLinkOnlyVisible = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelOptions = new DevExpress.XtraEditors.PanelControlEx();
            this.btnRefreshAllExcelLinks = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chartsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenInExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefereshLinkAllVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshLinkExcelVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshLinkMgVisble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshLinkOnlyVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions)).BeginInit();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartsView
            // 
            resources.ApplyResources(this.chartsView, "chartsView");
            this.chartsView.EmbeddedNavigator.AccessibleDescription = resources.GetString("chartsView.EmbeddedNavigator.AccessibleDescription");
            this.chartsView.EmbeddedNavigator.AccessibleName = resources.GetString("chartsView.EmbeddedNavigator.AccessibleName");
            this.chartsView.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)resources.GetObject("chartsView.EmbeddedNavigator.AllowHtmlTextInToolTip");
            this.chartsView.EmbeddedNavigator.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("chartsView.EmbeddedNavigator.Anchor");
            this.chartsView.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)resources.GetObject("chartsView.EmbeddedNavigator.BackgroundImage");
            this.chartsView.EmbeddedNavigator.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)resources.GetObject("chartsView.EmbeddedNavigator.BackgroundImageLayout");
            this.chartsView.EmbeddedNavigator.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("chartsView.EmbeddedNavigator.ImeMode");
            this.chartsView.EmbeddedNavigator.MaximumSize = (System.Drawing.Size)resources.GetObject("chartsView.EmbeddedNavigator.MaximumSize");
            this.chartsView.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("chartsView.EmbeddedNavigator.TextLocation");
            this.chartsView.EmbeddedNavigator.ToolTip = resources.GetString("chartsView.EmbeddedNavigator.ToolTip");
            this.chartsView.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)resources.GetObject("chartsView.EmbeddedNavigator.ToolTipIconType");
            this.chartsView.EmbeddedNavigator.ToolTipTitle = resources.GetString("chartsView.EmbeddedNavigator.ToolTipTitle");
            this.chartsView.MainView = this.gvView;
            this.chartsView.Name = "chartsView";
            this.chartsView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RefereshLinkAllVisible,
            this.chkAutoUpdate,
            this.pE,
            this.OpenInExcel,
            this.RefreshLinkExcelVisible,
            this.RefreshLinkMgVisble,
            this.RefreshLinkOnlyVisible});
            this.chartsView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvView});
            // 
            // gvView
            // 
            this.gvView.Appearance.FocusedRow.BackColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.FocusedRow.BackColor");
            this.gvView.Appearance.FocusedRow.ForeColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.FocusedRow.ForeColor");
            this.gvView.Appearance.FocusedRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gvView.Appearance.FocusedRow.GradientMode");
            this.gvView.Appearance.FocusedRow.Image = (System.Drawing.Image)resources.GetObject("gvView.Appearance.FocusedRow.Image");
            this.gvView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvView.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.HideSelectionRow.BackColor");
            this.gvView.Appearance.HideSelectionRow.ForeColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.HideSelectionRow.ForeColor");
            this.gvView.Appearance.HideSelectionRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gvView.Appearance.HideSelectionRow.GradientMode");
            this.gvView.Appearance.HideSelectionRow.Image = (System.Drawing.Image)resources.GetObject("gvView.Appearance.HideSelectionRow.Image");
            this.gvView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvView.Appearance.SelectedRow.BackColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.SelectedRow.BackColor");
            this.gvView.Appearance.SelectedRow.ForeColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.SelectedRow.ForeColor");
            this.gvView.Appearance.SelectedRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gvView.Appearance.SelectedRow.GradientMode");
            this.gvView.Appearance.SelectedRow.Image = (System.Drawing.Image)resources.GetObject("gvView.Appearance.SelectedRow.Image");
            this.gvView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvView.Appearance.VertLine.BackColor = (System.Drawing.Color)resources.GetObject("gvView.Appearance.VertLine.BackColor");
            this.gvView.Appearance.VertLine.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gvView.Appearance.VertLine.GradientMode");
            this.gvView.Appearance.VertLine.Image = (System.Drawing.Image)resources.GetObject("gvView.Appearance.VertLine.Image");
            this.gvView.Appearance.VertLine.Options.UseBackColor = true;
            resources.ApplyResources(this.gvView, "gvView");
            this.gvView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col0,
            this.col1,
            this.col2,
            this.col3,
            this.col4,
            this.col5});
            this.gvView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvView.GridControl = this.chartsView;
            this.gvView.Name = "gvView";
            this.gvView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvView.OptionsCustomization.AllowFilter = false;
            this.gvView.OptionsCustomization.AllowGroup = false;
            this.gvView.OptionsMenu.EnableColumnMenu = false;
            this.gvView.OptionsMenu.EnableFooterMenu = false;
            this.gvView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvView.OptionsSelection.MultiSelect = true;
            this.gvView.OptionsSelection.UseIndicatorForSelection = false;
            this.gvView.OptionsView.ShowGroupPanel = false;
            this.gvView.OptionsView.ShowIndicator = false;
            this.gvView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvView_CustomRowCellEdit);
            this.gvView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvView_SelectionChanged);
            this.gvView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvView_FocusedRowChanged);
            this.gvView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvView_MouseDown);
            // 
            // col0
            // 
            this.col0.AppearanceCell.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("col0.AppearanceCell.GradientMode");
            this.col0.AppearanceCell.Image = (System.Drawing.Image)resources.GetObject("col0.AppearanceCell.Image");
            this.col0.AppearanceCell.Options.UseTextOptions = true;
            this.col0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col0.AppearanceHeader.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("col0.AppearanceHeader.GradientMode");
            this.col0.AppearanceHeader.Image = (System.Drawing.Image)resources.GetObject("col0.AppearanceHeader.Image");
            this.col0.AppearanceHeader.Options.UseTextOptions = true;
            this.col0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col0, "col0");
            this.col0.Name = "col0";
            this.col0.OptionsColumn.AllowEdit = false;
            this.col0.OptionsColumn.AllowMove = false;
            this.col0.OptionsColumn.AllowShowHide = false;
            this.col0.OptionsFilter.AllowAutoFilter = false;
            this.col0.OptionsFilter.AllowFilter = false;
            // 
            // col1
            // 
            resources.ApplyResources(this.col1, "col1");
            this.col1.ColumnEdit = this.pE;
            this.col1.Name = "col1";
            this.col1.OptionsColumn.AllowMove = false;
            this.col1.OptionsColumn.AllowShowHide = false;
            this.col1.OptionsFilter.AllowAutoFilter = false;
            this.col1.OptionsFilter.AllowFilter = false;
            // 
            // pE
            // 
            resources.ApplyResources(this.pE, "pE");
            this.pE.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("pE.Buttons"))});
            this.pE.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("pE.Mask.AutoComplete");
            this.pE.Mask.BeepOnError = (bool)resources.GetObject("pE.Mask.BeepOnError");
            this.pE.Mask.EditMask = resources.GetString("pE.Mask.EditMask");
            this.pE.Mask.IgnoreMaskBlank = (bool)resources.GetObject("pE.Mask.IgnoreMaskBlank");
            this.pE.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("pE.Mask.MaskType");
            this.pE.Mask.PlaceHolder = (char)resources.GetObject("pE.Mask.PlaceHolder");
            this.pE.Mask.SaveLiteral = (bool)resources.GetObject("pE.Mask.SaveLiteral");
            this.pE.Mask.ShowPlaceHolders = (bool)resources.GetObject("pE.Mask.ShowPlaceHolders");
            this.pE.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("pE.Mask.UseMaskAsDisplayFormat");
            this.pE.Name = "pE";
            this.pE.PopupControl = this.popupContainerControl1;
            this.pE.PopupSizeable = false;
            this.pE.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pE.ShowPopupCloseButton = false;
            this.pE.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.pE_QueryPopUp);
            // 
            // popupContainerControl1
            // 
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.CausesValidation = false;
            this.popupContainerControl1.Controls.Add(this.txtFullPath);
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // txtFullPath
            // 
            resources.ApplyResources(this.txtFullPath, "txtFullPath");
            this.txtFullPath.Name = "txtFullPath";
            // 
            // col2
            // 
            resources.ApplyResources(this.col2, "col2");
            this.col2.ColumnEdit = this.OpenInExcel;
            this.col2.Name = "col2";
            this.col2.OptionsColumn.AllowMove = false;
            this.col2.OptionsColumn.AllowShowHide = false;
            this.col2.OptionsColumn.ReadOnly = true;
            this.col2.OptionsFilter.AllowAutoFilter = false;
            this.col2.OptionsFilter.AllowFilter = false;
            // 
            // OpenInExcel
            // 
            resources.ApplyResources(this.OpenInExcel, "OpenInExcel");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            this.OpenInExcel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("OpenInExcel.Buttons"), resources.GetString("OpenInExcel.Buttons1"), (int)resources.GetObject("OpenInExcel.Buttons2"), (bool)resources.GetObject("OpenInExcel.Buttons3"), (bool)resources.GetObject("OpenInExcel.Buttons4"), (bool)resources.GetObject("OpenInExcel.Buttons5"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("OpenInExcel.Buttons6"), global::WizardAddin.Properties.Resources.OpenLinkedFile16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("OpenInExcel.Buttons7"), resources.GetObject("OpenInExcel.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("OpenInExcel.Buttons9"), (bool)resources.GetObject("OpenInExcel.Buttons10"))});
            this.OpenInExcel.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("OpenInExcel.Mask.AutoComplete");
            this.OpenInExcel.Mask.BeepOnError = (bool)resources.GetObject("OpenInExcel.Mask.BeepOnError");
            this.OpenInExcel.Mask.EditMask = resources.GetString("OpenInExcel.Mask.EditMask");
            this.OpenInExcel.Mask.IgnoreMaskBlank = (bool)resources.GetObject("OpenInExcel.Mask.IgnoreMaskBlank");
            this.OpenInExcel.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("OpenInExcel.Mask.MaskType");
            this.OpenInExcel.Mask.PlaceHolder = (char)resources.GetObject("OpenInExcel.Mask.PlaceHolder");
            this.OpenInExcel.Mask.SaveLiteral = (bool)resources.GetObject("OpenInExcel.Mask.SaveLiteral");
            this.OpenInExcel.Mask.ShowPlaceHolders = (bool)resources.GetObject("OpenInExcel.Mask.ShowPlaceHolders");
            this.OpenInExcel.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("OpenInExcel.Mask.UseMaskAsDisplayFormat");
            this.OpenInExcel.Name = "OpenInExcel";
            // 
            // col3
            // 
            resources.ApplyResources(this.col3, "col3");
            this.col3.Name = "col3";
            this.col3.OptionsColumn.AllowEdit = false;
            this.col3.OptionsColumn.AllowMove = false;
            this.col3.OptionsColumn.AllowShowHide = false;
            this.col3.OptionsFilter.AllowAutoFilter = false;
            this.col3.OptionsFilter.AllowFilter = false;
            // 
            // col4
            // 
            resources.ApplyResources(this.col4, "col4");
            this.col4.ColumnEdit = this.RefereshLinkAllVisible;
            this.col4.Name = "col4";
            this.col4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.col4.OptionsColumn.AllowMove = false;
            this.col4.OptionsColumn.AllowShowHide = false;
            this.col4.OptionsColumn.ReadOnly = true;
            this.col4.OptionsFilter.AllowAutoFilter = false;
            this.col4.OptionsFilter.AllowFilter = false;
            // 
            // RefereshLinkAllVisible
            // 
            resources.ApplyResources(this.RefereshLinkAllVisible, "RefereshLinkAllVisible");
            this.RefereshLinkAllVisible.AllowFocused = false;
            this.RefereshLinkAllVisible.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            resources.ApplyResources(serializableAppearanceObject4, "serializableAppearanceObject4");
            this.RefereshLinkAllVisible.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefereshLinkAllVisible.Buttons"), resources.GetString("RefereshLinkAllVisible.Buttons1"), (int)resources.GetObject("RefereshLinkAllVisible.Buttons2"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons3"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons4"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons5"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefereshLinkAllVisible.Buttons6"), global::WizardAddin.Properties.Resources.MG_Data_Changed16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("RefereshLinkAllVisible.Buttons7"), resources.GetObject("RefereshLinkAllVisible.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefereshLinkAllVisible.Buttons9"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons10")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefereshLinkAllVisible.Buttons11"), resources.GetString("RefereshLinkAllVisible.Buttons12"), (int)resources.GetObject("RefereshLinkAllVisible.Buttons13"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons14"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons15"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons16"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefereshLinkAllVisible.Buttons17"), global::WizardAddin.Properties.Resources.Excel_Data_Changed16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("RefereshLinkAllVisible.Buttons18"), resources.GetObject("RefereshLinkAllVisible.Buttons19"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefereshLinkAllVisible.Buttons20"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons21")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefereshLinkAllVisible.Buttons22"), resources.GetString("RefereshLinkAllVisible.Buttons23"), (int)resources.GetObject("RefereshLinkAllVisible.Buttons24"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons25"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons26"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons27"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefereshLinkAllVisible.Buttons28"), global::WizardAddin.Properties.Resources.Refresh_Link16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("RefereshLinkAllVisible.Buttons29"), resources.GetString("RefereshLinkAllVisible.Buttons30"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefereshLinkAllVisible.Buttons31"), (bool)resources.GetObject("RefereshLinkAllVisible.Buttons32"))});
            this.RefereshLinkAllVisible.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("RefereshLinkAllVisible.Mask.AutoComplete");
            this.RefereshLinkAllVisible.Mask.BeepOnError = (bool)resources.GetObject("RefereshLinkAllVisible.Mask.BeepOnError");
            this.RefereshLinkAllVisible.Mask.EditMask = resources.GetString("RefereshLinkAllVisible.Mask.EditMask");
            this.RefereshLinkAllVisible.Mask.IgnoreMaskBlank = (bool)resources.GetObject("RefereshLinkAllVisible.Mask.IgnoreMaskBlank");
            this.RefereshLinkAllVisible.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("RefereshLinkAllVisible.Mask.MaskType");
            this.RefereshLinkAllVisible.Mask.PlaceHolder = (char)resources.GetObject("RefereshLinkAllVisible.Mask.PlaceHolder");
            this.RefereshLinkAllVisible.Mask.SaveLiteral = (bool)resources.GetObject("RefereshLinkAllVisible.Mask.SaveLiteral");
            this.RefereshLinkAllVisible.Mask.ShowPlaceHolders = (bool)resources.GetObject("RefereshLinkAllVisible.Mask.ShowPlaceHolders");
            this.RefereshLinkAllVisible.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("RefereshLinkAllVisible.Mask.UseMaskAsDisplayFormat");
            this.RefereshLinkAllVisible.Name = "RefereshLinkAllVisible";
            this.RefereshLinkAllVisible.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RefreshLinkExcelVisible_ButtonClick);
            // 
            // col5
            // 
            resources.ApplyResources(this.col5, "col5");
            this.col5.ColumnEdit = this.chkAutoUpdate;
            this.col5.Name = "col5";
            this.col5.OptionsColumn.AllowMove = false;
            this.col5.OptionsColumn.AllowShowHide = false;
            this.col5.OptionsFilter.AllowAutoFilter = false;
            this.col5.OptionsFilter.AllowFilter = false;
            // 
            // chkAutoUpdate
            // 
            resources.ApplyResources(this.chkAutoUpdate, "chkAutoUpdate");
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.CheckStateChanged += new System.EventHandler(this.chkAutoUpdate_CheckStateChanged);
            // 
            // RefreshLinkExcelVisible
            // 
            resources.ApplyResources(this.RefreshLinkExcelVisible, "RefreshLinkExcelVisible");
            this.RefreshLinkExcelVisible.AllowFocused = false;
            this.RefreshLinkExcelVisible.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(serializableAppearanceObject5, "serializableAppearanceObject5");
            resources.ApplyResources(serializableAppearanceObject6, "serializableAppearanceObject6");
            this.RefreshLinkExcelVisible.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefreshLinkExcelVisible.Buttons"), resources.GetString("RefreshLinkExcelVisible.Buttons1"), (int)resources.GetObject("RefreshLinkExcelVisible.Buttons2"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons3"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons4"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons5"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefreshLinkExcelVisible.Buttons6"), global::WizardAddin.Properties.Resources.Refresh_Link16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("RefreshLinkExcelVisible.Buttons7"), resources.GetString("RefreshLinkExcelVisible.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefreshLinkExcelVisible.Buttons9"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons10")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefreshLinkExcelVisible.Buttons11"), resources.GetString("RefreshLinkExcelVisible.Buttons12"), (int)resources.GetObject("RefreshLinkExcelVisible.Buttons13"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons14"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons15"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons16"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefreshLinkExcelVisible.Buttons17"), global::WizardAddin.Properties.Resources.Excel_Data_Changed16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("RefreshLinkExcelVisible.Buttons18"), resources.GetObject("RefreshLinkExcelVisible.Buttons19"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefreshLinkExcelVisible.Buttons20"), (bool)resources.GetObject("RefreshLinkExcelVisible.Buttons21"))});
            this.RefreshLinkExcelVisible.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("RefreshLinkExcelVisible.Mask.AutoComplete");
            this.RefreshLinkExcelVisible.Mask.BeepOnError = (bool)resources.GetObject("RefreshLinkExcelVisible.Mask.BeepOnError");
            this.RefreshLinkExcelVisible.Mask.EditMask = resources.GetString("RefreshLinkExcelVisible.Mask.EditMask");
            this.RefreshLinkExcelVisible.Mask.IgnoreMaskBlank = (bool)resources.GetObject("RefreshLinkExcelVisible.Mask.IgnoreMaskBlank");
            this.RefreshLinkExcelVisible.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("RefreshLinkExcelVisible.Mask.MaskType");
            this.RefreshLinkExcelVisible.Mask.PlaceHolder = (char)resources.GetObject("RefreshLinkExcelVisible.Mask.PlaceHolder");
            this.RefreshLinkExcelVisible.Mask.SaveLiteral = (bool)resources.GetObject("RefreshLinkExcelVisible.Mask.SaveLiteral");
            this.RefreshLinkExcelVisible.Mask.ShowPlaceHolders = (bool)resources.GetObject("RefreshLinkExcelVisible.Mask.ShowPlaceHolders");
            this.RefreshLinkExcelVisible.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("RefreshLinkExcelVisible.Mask.UseMaskAsDisplayFormat");
            this.RefreshLinkExcelVisible.Name = "RefreshLinkExcelVisible";
            this.RefreshLinkExcelVisible.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RefreshLinkExcelVisible_ButtonClick);
            // 
            // RefreshLinkMgVisble
            // 
            resources.ApplyResources(this.RefreshLinkMgVisble, "RefreshLinkMgVisble");
            this.RefreshLinkMgVisble.AllowFocused = false;
            resources.ApplyResources(serializableAppearanceObject7, "serializableAppearanceObject7");
            resources.ApplyResources(serializableAppearanceObject8, "serializableAppearanceObject8");
            this.RefreshLinkMgVisble.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefreshLinkMgVisble.Buttons"), resources.GetString("RefreshLinkMgVisble.Buttons1"), (int)resources.GetObject("RefreshLinkMgVisble.Buttons2"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons3"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons4"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons5"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefreshLinkMgVisble.Buttons6"), global::WizardAddin.Properties.Resources.Refresh_Link16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString("RefreshLinkMgVisble.Buttons7"), resources.GetString("RefreshLinkMgVisble.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefreshLinkMgVisble.Buttons9"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons10")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefreshLinkMgVisble.Buttons11"), resources.GetString("RefreshLinkMgVisble.Buttons12"), (int)resources.GetObject("RefreshLinkMgVisble.Buttons13"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons14"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons15"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons16"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefreshLinkMgVisble.Buttons17"), global::WizardAddin.Properties.Resources.MG_Data_Changed16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString("RefreshLinkMgVisble.Buttons18"), resources.GetObject("RefreshLinkMgVisble.Buttons19"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefreshLinkMgVisble.Buttons20"), (bool)resources.GetObject("RefreshLinkMgVisble.Buttons21"))});
            this.RefreshLinkMgVisble.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("RefreshLinkMgVisble.Mask.AutoComplete");
            this.RefreshLinkMgVisble.Mask.BeepOnError = (bool)resources.GetObject("RefreshLinkMgVisble.Mask.BeepOnError");
            this.RefreshLinkMgVisble.Mask.EditMask = resources.GetString("RefreshLinkMgVisble.Mask.EditMask");
            this.RefreshLinkMgVisble.Mask.IgnoreMaskBlank = (bool)resources.GetObject("RefreshLinkMgVisble.Mask.IgnoreMaskBlank");
            this.RefreshLinkMgVisble.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("RefreshLinkMgVisble.Mask.MaskType");
            this.RefreshLinkMgVisble.Mask.PlaceHolder = (char)resources.GetObject("RefreshLinkMgVisble.Mask.PlaceHolder");
            this.RefreshLinkMgVisble.Mask.SaveLiteral = (bool)resources.GetObject("RefreshLinkMgVisble.Mask.SaveLiteral");
            this.RefreshLinkMgVisble.Mask.ShowPlaceHolders = (bool)resources.GetObject("RefreshLinkMgVisble.Mask.ShowPlaceHolders");
            this.RefreshLinkMgVisble.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("RefreshLinkMgVisble.Mask.UseMaskAsDisplayFormat");
            this.RefreshLinkMgVisble.Name = "RefreshLinkMgVisble";
            this.RefreshLinkMgVisble.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RefreshLinkExcelVisible_ButtonClick);
            // 
            // RefreshLinkOnlyVisible
            // 
            resources.ApplyResources(this.RefreshLinkOnlyVisible, "RefreshLinkOnlyVisible");
            this.RefreshLinkOnlyVisible.AllowFocused = false;
            resources.ApplyResources(serializableAppearanceObject9, "serializableAppearanceObject9");
            this.RefreshLinkOnlyVisible.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("RefreshLinkOnlyVisible.Buttons"), resources.GetString("RefreshLinkOnlyVisible.Buttons1"), (int)resources.GetObject("RefreshLinkOnlyVisible.Buttons2"), (bool)resources.GetObject("RefreshLinkOnlyVisible.Buttons3"), (bool)resources.GetObject("RefreshLinkOnlyVisible.Buttons4"), (bool)resources.GetObject("RefreshLinkOnlyVisible.Buttons5"), (DevExpress.XtraEditors.ImageLocation)resources.GetObject("RefreshLinkOnlyVisible.Buttons6"), global::WizardAddin.Properties.Resources.Refresh_Link16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, resources.GetString("RefreshLinkOnlyVisible.Buttons7"), resources.GetString("RefreshLinkOnlyVisible.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("RefreshLinkOnlyVisible.Buttons9"), (bool)resources.GetObject("RefreshLinkOnlyVisible.Buttons10"))});
            this.RefreshLinkOnlyVisible.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("RefreshLinkOnlyVisible.Mask.AutoComplete");
            this.RefreshLinkOnlyVisible.Mask.BeepOnError = (bool)resources.GetObject("RefreshLinkOnlyVisible.Mask.BeepOnError");
            this.RefreshLinkOnlyVisible.Mask.EditMask = resources.GetString("RefreshLinkOnlyVisible.Mask.EditMask");
            this.RefreshLinkOnlyVisible.Mask.IgnoreMaskBlank = (bool)resources.GetObject("RefreshLinkOnlyVisible.Mask.IgnoreMaskBlank");
            this.RefreshLinkOnlyVisible.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("RefreshLinkOnlyVisible.Mask.MaskType");
            this.RefreshLinkOnlyVisible.Mask.PlaceHolder = (char)resources.GetObject("RefreshLinkOnlyVisible.Mask.PlaceHolder");
            this.RefreshLinkOnlyVisible.Mask.SaveLiteral = (bool)resources.GetObject("RefreshLinkOnlyVisible.Mask.SaveLiteral");
            this.RefreshLinkOnlyVisible.Mask.ShowPlaceHolders = (bool)resources.GetObject("RefreshLinkOnlyVisible.Mask.ShowPlaceHolders");
            this.RefreshLinkOnlyVisible.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("RefreshLinkOnlyVisible.Mask.UseMaskAsDisplayFormat");
            this.RefreshLinkOnlyVisible.Name = "RefreshLinkOnlyVisible";
            this.RefreshLinkOnlyVisible.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RefreshLinkExcelVisible_ButtonClick);
            // 
            // panelOptions
            // 
            resources.ApplyResources(this.panelOptions, "panelOptions");
            this.panelOptions.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelOptions.Appearance.BackColor");
            this.panelOptions.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panelOptions.Appearance.GradientMode");
            this.panelOptions.Appearance.Image = (System.Drawing.Image)resources.GetObject("panelOptions.Appearance.Image");
            this.panelOptions.Appearance.Options.UseBackColor = true;
            this.panelOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOptions.Controls.Add(this.btnRefreshAllExcelLinks);
            this.panelOptions.Controls.Add(this.btnRefresh);
            this.panelOptions.Name = "panelOptions";
            // 
            // btnRefreshAllExcelLinks
            // 
            resources.ApplyResources(this.btnRefreshAllExcelLinks, "btnRefreshAllExcelLinks");
            this.btnRefreshAllExcelLinks.Image = global::WizardAddin.Properties.Resources.Refres_Excel_Links16;
            this.btnRefreshAllExcelLinks.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnRefreshAllExcelLinks.Name = "btnRefreshAllExcelLinks";
            this.btnRefreshAllExcelLinks.Click += new System.EventHandler(this.btnRefreshAllExcelLinks_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Image = global::WizardAddin.Properties.Resources.Reload_Excel_Links;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // Link2ExcelManagerctl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartsView);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.popupContainerControl1);
            this.Name = "Link2ExcelManagerctl";
            ((System.ComponentModel.ISupportInitialize)(this.chartsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.popupContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenInExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefereshLinkAllVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshLinkExcelVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshLinkMgVisble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshLinkOnlyVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
