namespace Wizard2004
{
    public partial class SheetControl : System.Windows.Forms.UserControl, ISheetControl
    {
        private void HandleFunctionMenuClick(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "ByColumnToolStripMenuItem":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.ByColumn;
                    break;
                case "BySheetToolStripMenuItem":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.BySheet;
                    break;
                case "ByWorkbookToolStripMenuItem":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.ByWorkbook;
                    break;
                case "ForthThenAcrossToolStripMenuItem":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.PageOrderForthThenAcross;
                    break;
                case "DownThenOverToolStripMenuItem":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.PageOrderDownThenOver;
                    break;
                default:
                    if (e.ClickedItem.Name == ResourceStrings.Strings.Get(22666))
                    {
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.PageOrderOverThenDown;
                    }
                    else if (e.ClickedItem.Name == ResourceStrings.Strings.Get(22692))
                    {
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.PageOrderAcrossThenForth;
                    }
                    break;
            }
            SessionUI.SpreadSheet.CalculateSpreadsheetFunction();
            UpdateCheckedState(e.ClickedItem.Name);
        }
    }
}
