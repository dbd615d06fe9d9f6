namespace NewGantt.WinUI
{
    partial class GanttForm
    {
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttForm));
            this.menuIncreaseFont.ImageOptions.ImageIndex = 16;
            this.menuIncreaseFont.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.menuIncreaseFont.Name = "menuIncreaseFont";
            this.menuIncreaseFont.Tag = "Font";
            resources.ApplyResources(this.menuDecreaseFont, "menuDecreaseFont");
            this.menuDecreaseFont.Id = 113;
            this.menuDecreaseFont.ImageOptions.ImageIndex = 17;
            this.menuDecreaseFont.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.menuDecreaseFont.Name = "menuDecreaseFont";
            this.menuDecreaseFont.Tag = "Font";
            //
            // grFontStyle
            //
            this.grFontStyle.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.grFontStyle.Id = 114;
            this.grFontStyle.ItemLinks.Add(this.menuBold);
            this.grFontStyle.ItemLinks.Add(this.menuItalic);
            this.grFontStyle.ItemLinks.Add(this.menuUnderline);
            this.grFontStyle.Name = "grFontStyle";
            //
            // menuBold
            //
            resources.ApplyResources(this.menuBold, "menuBold");
            this.menuBold.Id = 115;
            this.menuBold.ImageOptions.ImageIndex = 4;
            this.menuBold.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control));
            this.menuBold.Name = "menuBold";
            this.menuBold.Tag = "Font";
            //
            // menuItalic
            //
            resources.ApplyResources(this.menuItalic, "menuItalic");
            this.menuItalic.Id = 117;
            this.menuItalic.ImageOptions.ImageIndex = 5;
            this.menuItalic.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
            this.menuItalic.Name = "menuItalic";
            this.menuItalic.Tag = "Font";
            //
            // menuUnderline
            //
            resources.ApplyResources(this.menuUnderline, "menuUnderline");
            this.menuUnderline.Id = 118;
            this.menuUnderline.ImageOptions.ImageIndex = 6;
            this.menuUnderline.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control));
            this.menuUnderline.Name = "menuUnderline";
            this.menuUnderline.Tag = "Font";
            // 
            // cmdFontColor
            // 
            this.cmdFontColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdFontColor, "cmdFontColor");
            this.cmdFontColor.DropDownControl = this.popColor;
            this.cmdFontColor.Id = 119;
            this.cmdFontColor.ImageOptions.ImageIndex = 26;
            this.cmdFontColor.Name = "cmdFontColor";
            this.cmdFontColor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            //
            // barButtonItem1
            //
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 120;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // cmdColumnHeaderVisible
            // 
            this.cmdColumnHeaderVisible.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdColumnHeaderVisible, "cmdColumnHeaderVisible");
            this.cmdColumnHeaderVisible.Id = 121;
            this.cmdColumnHeaderVisible.ImageOptions.ImageIndex = 39;
            this.cmdColumnHeaderVisible.Name = "cmdColumnHeaderVisible";
            this.cmdColumnHeaderVisible.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdColorHeader
            // 
            this.cmdColorHeader.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdColorHeader, "cmdColorHeader");
            this.cmdColorHeader.DropDownControl = this.popColor;
            this.cmdColorHeader.Id = 122;
            this.cmdColorHeader.ImageOptions.ImageIndex = 54;
            this.cmdColorHeader.Name = "cmdColorHeader";
            this.cmdColorHeader.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdFormatChart
            // 
            resources.ApplyResources(this.cmdFormatChart, "cmdFormatChart");
            this.cmdFormatChart.Id = 123;
            this.cmdFormatChart.ImageOptions.ImageIndex = 44;
            this.cmdFormatChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt));
            this.cmdFormatChart.Name = "cmdFormatChart";

            // 
            // cmdOpenFile
            // 
            resources.ApplyResources(this.cmdOpenFile, "cmdOpenFile");
            this.cmdOpenFile.Id = 129;
            this.cmdOpenFile.ImageOptions.ImageIndex = 1;
            this.cmdOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.cmdOpenFile.Name = "cmdOpenFile";
            // 
            // cmdSaveFile
            // 
            resources.ApplyResources(this.cmdSaveFile, "cmdSaveFile");
            this.cmdSaveFile.Id = 131;
            this.cmdSaveFile.ImageOptions.ImageIndex = 2;
            this.cmdSaveFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.cmdSaveFile.Name = "cmdSaveFile";
            // 
            // cmdTextVertical
            // 
            this.cmdTextVertical.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTextVertical, "cmdTextVertical");
            this.cmdTextVertical.GroupIndex = 4;
            this.cmdTextVertical.Id = 132;
            this.cmdTextVertical.ImageOptions.ImageIndex = 14;
            this.cmdTextVertical.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.cmdTextVertical.Name = "cmdTextVertical";
            this.cmdTextVertical.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdTextHorizontal
            // 
            this.cmdTextHorizontal.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTextHorizontal, "cmdTextHorizontal");
            this.cmdTextHorizontal.GroupIndex = 4;
            this.cmdTextHorizontal.Id = 133;
            this.cmdTextHorizontal.ImageOptions.ImageIndex = 15;
            this.cmdTextHorizontal.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.cmdTextHorizontal.Name = "cmdTextHorizontal";
            this.cmdTextHorizontal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdTaskLevelZebra
            // 
            this.cmdTaskLevelZebra.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTaskLevelZebra, "cmdTaskLevelZebra");
            this.cmdTaskLevelZebra.Id = 134;
            this.cmdTaskLevelZebra.ImageOptions.ImageIndex = 40;
            this.cmdTaskLevelZebra.Name = "cmdTaskLevelZebra";
            this.cmdTaskLevelZebra.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdTaskBkgAllRow
            // 
            this.cmdTaskBkgAllRow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTaskBkgAllRow, "cmdTaskBkgAllRow");
            this.cmdTaskBkgAllRow.Id = 135;
            this.cmdTaskBkgAllRow.ImageOptions.ImageIndex = 65;
            this.cmdTaskBkgAllRow.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.OemCloseBrackets | System.Windows.Forms.Keys.Control));
            this.cmdTaskBkgAllRow.Name = "cmdTaskBkgAllRow";
            this.cmdTaskBkgAllRow.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Id = 136;
            this.cmdNew.ImageOptions.ImageIndex = 0;
            this.cmdNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.cmdNew.Name = "cmdNew";
            // 
            // cmdTaskLevelSeparators
            // 
            this.cmdTaskLevelSeparators.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTaskLevelSeparators, "cmdTaskLevelSeparators");
            this.cmdTaskLevelSeparators.Id = 137;
            this.cmdTaskLevelSeparators.ImageOptions.ImageIndex = 41;
            this.cmdTaskLevelSeparators.Name = "cmdTaskLevelSeparators";
            this.cmdTaskLevelSeparators.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdColumnHeaderDrawBackground
            // 
            this.cmdColumnHeaderDrawBackground.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdColumnHeaderDrawBackground, "cmdColumnHeaderDrawBackground");
            this.cmdColumnHeaderDrawBackground.Id = 138;
            this.cmdColumnHeaderDrawBackground.ImageOptions.ImageIndex = 11;
            this.cmdColumnHeaderDrawBackground.Name = "cmdColumnHeaderDrawBackground";
            this.cmdColumnHeaderDrawBackground.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdAlignTop
            // 
            this.cmdAlignTop.AllowAllUp = true;
            resources.ApplyResources(this.cmdAlignTop, "cmdAlignTop");
            this.cmdAlignTop.GroupIndex = 7;
            this.cmdAlignTop.Id = 139;
            this.cmdAlignTop.ImageOptions.ImageIndex = 64;
            this.cmdAlignTop.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control));
            this.cmdAlignTop.Name = "cmdAlignTop";
            this.cmdAlignTop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdAlignMiddle
            // 
            this.cmdAlignMiddle.AllowAllUp = true;
            resources.ApplyResources(this.cmdAlignMiddle, "cmdAlignMiddle");
            this.cmdAlignMiddle.GroupIndex = 7;
            this.cmdAlignMiddle.Id = 140;
            this.cmdAlignMiddle.ImageOptions.ImageIndex = 63;
            this.cmdAlignMiddle.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this.cmdAlignMiddle.Name = "cmdAlignMiddle";
            this.cmdAlignMiddle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdAlignBottom
            // 
            this.cmdAlignBottom.AllowAllUp = true;
            resources.ApplyResources(this.cmdAlignBottom, "cmdAlignBottom");
            this.cmdAlignBottom.GroupIndex = 7;
            this.cmdAlignBottom.Id = 141;
            this.cmdAlignBottom.ImageOptions.ImageIndex = 62;
            this.cmdAlignBottom.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.cmdAlignBottom.Name = "cmdAlignBottom";
            this.cmdAlignBottom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdColorHeaderFull
            // 
            this.cmdColorHeaderFull.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdColorHeaderFull, "cmdColorHeaderFull");
            this.cmdColorHeaderFull.DropDownControl = this.popColor;
            this.cmdColorHeaderFull.Id = 145;
            this.cmdColorHeaderFull.ImageOptions.ImageIndex = 55;
            this.cmdColorHeaderFull.Name = "cmdColorHeaderFull";
            this.cmdColorHeaderFull.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdLevel1
            // 
            resources.ApplyResources(this.cmdLevel1, "cmdLevel1");
            this.cmdLevel1.GroupIndex = 3;
            this.cmdLevel1.Id = 146;
            this.cmdLevel1.Name = "cmdLevel1";
            // 
            // cmdLevel2
            // 
            resources.ApplyResources(this.cmdLevel2, "cmdLevel2");
            this.cmdLevel2.GroupIndex = 3;
            this.cmdLevel2.Id = 147;
            this.cmdLevel2.Name = "cmdLevel2";
            // 
            // cmdLevel3
            // 
            resources.ApplyResources(this.cmdLevel3, "cmdLevel3");
            this.cmdLevel3.GroupIndex = 3;
            this.cmdLevel3.Id = 148;
            this.cmdLevel3.Name = "cmdLevel3";
            // 
            // cmdShadingFrontBack
            // 
            this.cmdShadingFrontBack.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShadingFrontBack, "cmdShadingFrontBack");
            this.cmdShadingFrontBack.Id = 149;
            this.cmdShadingFrontBack.ImageOptions.ImageIndex = 61;
            this.cmdShadingFrontBack.Name = "cmdShadingFrontBack";
            this.cmdShadingFrontBack.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdColumnHeader
            // 
            this.cmdColumnHeader.ActAsDropDown = true;
            this.cmdColumnHeader.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdColumnHeader, "cmdColumnHeader");
            this.cmdColumnHeader.DropDownControl = this.popContainer;
            this.cmdColumnHeader.Id = 150;
            this.cmdColumnHeader.ImageOptions.ImageIndex = 39;
            this.cmdColumnHeader.Name = "cmdColumnHeader";
            this.cmdColumnHeader.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // popContainer
            // 
            resources.ApplyResources(this.popContainer, "popContainer");
            this.popContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popContainer.Name = "popContainer";
            // 
            // grHV
            // 
            resources.ApplyResources(this.grHV, "grHV");
            this.grHV.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.grHV.Id = 151;
            this.grHV.Name = "grHV";
            // 
            // cmdBorderWidth
            // 
            this.cmdBorderWidth.Edit = this.rspinBorderWidth;
            this.cmdBorderWidth.Id = 152;
            this.cmdBorderWidth.Name = "cmdBorderWidth";
            this.cmdBorderWidth.EditValueChanged += new System.EventHandler(this.cmdBorderWidth_EditValueChanged);
            // 
            // rspinBorderWidth
            // 
            resources.ApplyResources(this.rspinBorderWidth, "rspinBorderWidth");
            this.rspinBorderWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rspinBorderWidth.DisplayFormat.FormatString = "0.0";
            this.rspinBorderWidth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rspinBorderWidth.EditFormat.FormatString = "0.0";
            this.rspinBorderWidth.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rspinBorderWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.rspinBorderWidth.MaxLength = 3;
            this.rspinBorderWidth.MaxValue = new decimal(new int[] {
            MAX_PASTE_TEXT_LENGTH,
            0,
            0,
            0});
            this.rspinBorderWidth.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.rspinBorderWidth.Name = "rspinBorderWidth";
            this.rspinBorderWidth.ValidateOnEnterKey = true;
            // 
            // cmdTaskBkgSubTasks
            // 
            this.cmdTaskBkgSubTasks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTaskBkgSubTasks, "cmdTaskBkgSubTasks");
            this.cmdTaskBkgSubTasks.Id = 153;
            this.cmdTaskBkgSubTasks.ImageOptions.ImageIndex = 27;
            this.cmdTaskBkgSubTasks.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.OemOpenBrackets | System.Windows.Forms.Keys.Control));
            this.cmdTaskBkgSubTasks.Name = "cmdTaskBkgSubTasks";
            this.cmdTaskBkgSubTasks.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 154;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdStyleProcess),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdStyleBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdStyleBracket),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdStyleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdVScaleDec, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdVScaleInc)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // cmdVScaleDec
            // 
            resources.ApplyResources(this.cmdVScaleDec, "cmdVScaleDec");
            this.cmdVScaleDec.Id = 201;
            this.cmdVScaleDec.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift)));
            this.cmdVScaleDec.Name = "cmdVScaleDec";
            // 
            // cmdVScaleInc
            // 
            resources.ApplyResources(this.cmdVScaleInc, "cmdVScaleInc");
            this.cmdVScaleInc.Id = 200;
            this.cmdVScaleInc.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift)));
            this.cmdVScaleInc.Name = "cmdVScaleInc";
            // 
            // cmdTextAlignment
            // 
            this.cmdTextAlignment.ActAsDropDown = true;
            this.cmdTextAlignment.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdTextAlignment, "cmdTextAlignment");
            this.cmdTextAlignment.DropDownControl = this.popContainer;
            this.cmdTextAlignment.Id = 155;
            this.cmdTextAlignment.ImageOptions.ImageIndex = 39;
            this.cmdTextAlignment.Name = "cmdTextAlignment";
            this.cmdTextAlignment.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdTextEditor2
            // 
            this.cmdTextEditor2.ActAsDropDown = true;
            this.cmdTextEditor2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdTextEditor2, "cmdTextEditor2");
            this.cmdTextEditor2.DropDownControl = this.popMemoEdit;
            this.cmdTextEditor2.Id = 156;
            this.cmdTextEditor2.ImageOptions.ImageIndex = 56;
            this.cmdTextEditor2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdTextEditor2.ImageOptions.LargeImage")));
            this.cmdTextEditor2.Name = "cmdTextEditor2";
            this.cmdTextEditor2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // popMemoEdit
            // 
            this.popMemoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popMemoEdit.Controls.Add(this.uxMemoTextEdit);
            resources.ApplyResources(this.popMemoEdit, "popMemoEdit");
            this.popMemoEdit.Name = "popMemoEdit";
            // 
            // uxMemoTextEdit
            // 
            resources.ApplyResources(this.uxMemoTextEdit, "uxMemoTextEdit");
            this.uxMemoTextEdit.MenuManager = this.ribbon;
            this.uxMemoTextEdit.Name = "uxMemoTextEdit";
            this.uxMemoTextEdit.Properties.EditValueChangedDelay = 500;
            this.uxMemoTextEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.uxMemoTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEditTaskText_EditValueChanging);
            // 
            // cmdResetLabel
            // 
            resources.ApplyResources(this.cmdResetLabel, "cmdResetLabel");
            this.cmdResetLabel.Id = 157;
            this.cmdResetLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.cmdResetLabel.Name = "cmdResetLabel";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 158;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // cmdQuickChartFormat
            // 
            this.cmdQuickChartFormat.ActAsDropDown = true;
            this.cmdQuickChartFormat.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdQuickChartFormat, "cmdQuickChartFormat");
            this.cmdQuickChartFormat.DropDownControl = this.popQuickChartFormat;
            this.cmdQuickChartFormat.Id = 159;
            this.cmdQuickChartFormat.ImageOptions.ImageIndex = 44;
            this.cmdQuickChartFormat.Name = "cmdQuickChartFormat";
            this.cmdQuickChartFormat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // popQuickChartFormat
            // 
            this.popQuickChartFormat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.popQuickChartFormat, "popQuickChartFormat");
            this.popQuickChartFormat.Name = "popQuickChartFormat";
            this.popQuickChartFormat.Popup += new System.EventHandler(this.popQuickChartFormat_Popup);
            resources.ApplyResources(this.cmdChartProperties, "cmdChartProperties");
            this.cmdChartProperties.Id = 160;
            this.cmdChartProperties.ImageOptions.ImageIndex = 12;
            this.cmdChartProperties.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt));
            this.cmdChartProperties.Name = "cmdChartProperties";
            // 
            // grTasksListStyle
            // 
            resources.ApplyResources(this.grTasksListStyle, "grTasksListStyle");
            this.grTasksListStyle.Id = 161;
            this.grTasksListStyle.ItemLinks.Add(this.cmdTasksStyleList);
            this.grTasksListStyle.ItemLinks.Add(this.cmdTasksStyleMixed);
            this.grTasksListStyle.ItemLinks.Add(this.cmdTasksStyleBox);
            this.grTasksListStyle.Name = "grTasksListStyle";
            // 
            // grExtraColumnsLeftRight
            // 
            resources.ApplyResources(this.grExtraColumnsLeftRight, "grExtraColumnsLeftRight");
            this.grExtraColumnsLeftRight.Id = 162;
            this.grExtraColumnsLeftRight.ItemLinks.Add(this.cmdShowColumnsOnTheLeft);
            this.grExtraColumnsLeftRight.ItemLinks.Add(this.cmdShowColumnsOnTheRight);
            this.grExtraColumnsLeftRight.Name = "grExtraColumnsLeftRight";
            // 
            // cmdShowColumnsOnTheLeft
            // 
            this.cmdShowColumnsOnTheLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowColumnsOnTheLeft, "cmdShowColumnsOnTheLeft");
            this.cmdShowColumnsOnTheLeft.GroupIndex = 555;
            this.cmdShowColumnsOnTheLeft.Id = 163;
            this.cmdShowColumnsOnTheLeft.ImageOptions.ImageIndex = 48;
            this.cmdShowColumnsOnTheLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt));
            this.cmdShowColumnsOnTheLeft.Name = "cmdShowColumnsOnTheLeft";
            // 
            // cmdMoveTaskRight2
            // 
            resources.ApplyResources(this.cmdMoveTaskRight2, "cmdMoveTaskRight2");
            this.cmdMoveTaskRight2.Id = 165;
            this.cmdMoveTaskRight2.Name = "cmdMoveTaskRight2";
            // 
            // cmdMoveTaskLeft2
            // 
            resources.ApplyResources(this.cmdMoveTaskLeft2, "cmdMoveTaskLeft2");
            this.cmdMoveTaskLeft2.Id = 166;
            this.cmdMoveTaskLeft2.Name = "cmdMoveTaskLeft2";
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 167;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdMoveTaskUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdMoveTaskDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdMoveTaskRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdMoveTaskLeft)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // cmdLineMarkers
            // 
            this.cmdLineMarkers.Edit = this.rcmbLineMarkers;
            resources.ApplyResources(this.cmdLineMarkers, "cmdLineMarkers");
            this.cmdLineMarkers.Id = 165;
            this.cmdLineMarkers.Name = "cmdLineMarkers";
            // 
            // rcmbLineMarkers
            // 
            resources.ApplyResources(this.rcmbLineMarkers, "rcmbLineMarkers");
            this.rcmbLineMarkers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbLineMarkers.Buttons"))))});
            this.rcmbLineMarkers.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineMarkers.Items"), resources.GetObject("rcmbLineMarkers.Items1"), ((int)(resources.GetObject("rcmbLineMarkers.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineMarkers.Items3"), resources.GetObject("rcmbLineMarkers.Items4"), ((int)(resources.GetObject("rcmbLineMarkers.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineMarkers.Items6"), resources.GetObject("rcmbLineMarkers.Items7"), ((int)(resources.GetObject("rcmbLineMarkers.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineMarkers.Items9"), resources.GetObject("rcmbLineMarkers.Items10"), ((int)(resources.GetObject("rcmbLineMarkers.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineMarkers.Items12"), resources.GetObject("rcmbLineMarkers.Items13"), ((int)(resources.GetObject("rcmbLineMarkers.Items14"))))});
            this.rcmbLineMarkers.Name = "rcmbLineMarkers";
            this.rcmbLineMarkers.SmallImages = this.imLineMarkers;
            // 
            // imLineMarkers
            // 
            this.imLineMarkers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLineMarkers.ImageStream")));
            this.imLineMarkers.TransparentColor = System.Drawing.Color.Transparent;
            this.imLineMarkers.Images.SetKeyName(0, "L0.png");
            this.imLineMarkers.Images.SetKeyName(1, "L01.png");
            this.imLineMarkers.Images.SetKeyName(2, "L2.png");
            this.imLineMarkers.Images.SetKeyName(3, "L3.png");
            // 
            // cmdLineWidthSpin
            // 
            resources.ApplyResources(this.cmdLineWidthSpin, "cmdLineWidthSpin");
            this.cmdLineWidthSpin.Edit = this.rcmbLineWidth;
            this.cmdLineWidthSpin.Id = 166;
            this.cmdLineWidthSpin.Name = "cmdLineWidthSpin";
            this.cmdLineWidthSpin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // rcmbLineWidth
            // 
            resources.ApplyResources(this.rcmbLineWidth, "rcmbLineWidth");
            this.rcmbLineWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbLineWidth.Buttons"))))});
            this.rcmbLineWidth.DisplayFormat.FormatString = "0.0";
            this.rcmbLineWidth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rcmbLineWidth.EditFormat.FormatString = "0.0";
            this.rcmbLineWidth.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rcmbLineWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.rcmbLineWidth.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.rcmbLineWidth.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.rcmbLineWidth.Name = "rcmbLineWidth";
            // 
            // cmdBracketUp
            // 
            this.cmdBracketUp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdBracketUp, "cmdBracketUp");
            this.cmdBracketUp.Id = 168;
            this.cmdBracketUp.ImageOptions.ImageIndex = 52;
            this.cmdBracketUp.Name = "cmdBracketUp";
            this.cmdBracketUp.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // emptySpaceButton
            // 
            this.emptySpaceButton.Id = 170;
            this.emptySpaceButton.Name = "emptySpaceButton";
            // 
            // cmdBracketDown
            // 
            this.cmdBracketDown.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdBracketDown, "cmdBracketDown");
            this.cmdBracketDown.Id = 176;
            this.cmdBracketDown.ImageOptions.ImageIndex = 31;
            this.cmdBracketDown.Name = "cmdBracketDown";
            this.cmdBracketDown.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // grBracket
            // 
            resources.ApplyResources(this.grBracket, "grBracket");
            this.grBracket.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.grBracket.Id = 177;
            this.grBracket.ItemLinks.Add(this.cmdBracketDown);
            this.grBracket.ItemLinks.Add(this.cmdBracketUp);
            this.grBracket.Name = "grBracket";
            // 
            // cmdPlaceLabel
            // 
            resources.ApplyResources(this.cmdPlaceLabel, "cmdPlaceLabel");
            this.cmdPlaceLabel.Id = 178;
            this.cmdPlaceLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control));
            this.cmdPlaceLabel.Name = "cmdPlaceLabel";
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 179;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdShowTextNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdShowTextDate)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // cmdShowTextNone
            // 
            this.cmdShowTextNone.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowTextNone, "cmdShowTextNone");
            this.cmdShowTextNone.Id = 181;
            this.cmdShowTextNone.Name = "cmdShowTextNone";
            // 
            // cmdShowTextDate
            // 
            this.cmdShowTextDate.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowTextDate, "cmdShowTextDate");
            this.cmdShowTextDate.Id = 182;
            this.cmdShowTextDate.Name = "cmdShowTextDate";
            // 
            // cmdShowTextStart
            // 
            this.cmdShowTextStart.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowTextStart, "cmdShowTextStart");
            this.cmdShowTextStart.Id = 180;
            this.cmdShowTextStart.Name = "cmdShowTextStart";
            // 
            // cmdShowTextStartEnd
            // 
            this.cmdShowTextStartEnd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowTextStartEnd, "cmdShowTextStartEnd");
            this.cmdShowTextStartEnd.Id = 184;
            this.cmdShowTextStartEnd.Name = "cmdShowTextStartEnd";
            // 
            // cmdShowTextDuration
            // 
            this.cmdShowTextDuration.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowTextDuration, "cmdShowTextDuration");
            this.cmdShowTextDuration.Id = 185;
            this.cmdShowTextDuration.Name = "cmdShowTextDuration";
            // 
            // cmdTasksHeaderNone
            // 
            resources.ApplyResources(this.cmdTasksHeaderNone, "cmdTasksHeaderNone");
            this.cmdTasksHeaderNone.GroupIndex = 5;
            this.cmdTasksHeaderNone.Id = 186;
            this.cmdTasksHeaderNone.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt));
            this.cmdTasksHeaderNone.Name = "cmdTasksHeaderNone";
            this.cmdTasksHeaderNone.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdTasksHeaderOne
            // 
            resources.ApplyResources(this.cmdTasksHeaderOne, "cmdTasksHeaderOne");
            this.cmdTasksHeaderOne.GroupIndex = 5;
            this.cmdTasksHeaderOne.Id = 187;
            this.cmdTasksHeaderOne.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt));
            this.cmdTasksHeaderOne.Name = "cmdTasksHeaderOne";
            this.cmdTasksHeaderOne.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdTasksHeaderMulti
            // 
            resources.ApplyResources(this.cmdTasksHeaderMulti, "cmdTasksHeaderMulti");
            this.cmdTasksHeaderMulti.GroupIndex = 5;
            this.cmdTasksHeaderMulti.Id = 188;
            this.cmdTasksHeaderMulti.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt));
            this.cmdTasksHeaderMulti.Name = "cmdTasksHeaderMulti";
            this.cmdTasksHeaderMulti.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // grTasksHeaderStyle
            // 
            resources.ApplyResources(this.grTasksHeaderStyle, "grTasksHeaderStyle");
            this.grTasksHeaderStyle.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.grTasksHeaderStyle.Id = 189;
            this.grTasksHeaderStyle.ItemLinks.Add(this.cmdTasksHeaderMulti);
            this.grTasksHeaderStyle.ItemLinks.Add(this.cmdTasksHeaderOne);
            this.grTasksHeaderStyle.ItemLinks.Add(this.cmdTasksHeaderNone);
            this.grTasksHeaderStyle.Name = "grTasksHeaderStyle";
            // 
            // cmdShowText
            // 
            this.cmdShowText.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            resources.ApplyResources(this.cmdShowText, "cmdShowText");
            this.cmdShowText.DropDownControl = this.pmShowTextTL;
            this.cmdShowText.Id = 191;
            this.cmdShowText.ImageOptions.ImageIndex = 60;
            this.cmdShowText.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.cmdShowText.Name = "cmdShowText";
            this.cmdShowText.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // pmShowTextTL
            // 
            this.pmShowTextTL.ItemLinks.Add(this.cmdShowTextNone);
            this.pmShowTextTL.ItemLinks.Add(this.cmdShowTextStartEnd);
            this.pmShowTextTL.ItemLinks.Add(this.cmdShowTextDuration);
            this.pmShowTextTL.ItemLinks.Add(this.cmdShowTextStart);
            this.pmShowTextTL.ItemLinks.Add(this.cmdShowTextEnd);
            this.pmShowTextTL.Name = "pmShowTextTL";
            this.pmShowTextTL.Ribbon = this.ribbon;
            // 
            // cmdShowTextEnd
            // 
            this.cmdShowTextEnd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowTextEnd, "cmdShowTextEnd");
            this.cmdShowTextEnd.Id = 215;
            this.cmdShowTextEnd.Name = "cmdShowTextEnd";
            // 
            // cmdTaskDrawSeparator
            // 
            this.cmdTaskDrawSeparator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            resources.ApplyResources(this.cmdTaskDrawSeparator, "cmdTaskDrawSeparator");
            this.cmdTaskDrawSeparator.DropDownControl = this.popColor;
            this.cmdTaskDrawSeparator.Id = 193;
            this.cmdTaskDrawSeparator.ImageOptions.ImageIndex = 28;
            this.cmdTaskDrawSeparator.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.OemPipe | System.Windows.Forms.Keys.Control));
            this.cmdTaskDrawSeparator.Name = "cmdTaskDrawSeparator";
            this.cmdTaskDrawSeparator.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdStartDate
            // 
            resources.ApplyResources(this.cmdStartDate, "cmdStartDate");
            this.cmdStartDate.Edit = this.rStartDate;
            this.cmdStartDate.EditValue = new System.DateTime(2016, 10, 19, 19, 56, 15, 442);
            this.cmdStartDate.Id = 196;
            this.cmdStartDate.Name = "cmdStartDate";
            this.cmdStartDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // rStartDate
            // 
            this.rStartDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rStartDate, "rStartDate");
            this.rStartDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rStartDate.Buttons"))))});
            this.rStartDate.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.rStartDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rStartDate.CalendarTimeProperties.Buttons"))))});
            this.rStartDate.HighlightHolidays = false;
            this.rStartDate.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.False;
            this.rStartDate.Name = "rStartDate";
            this.rStartDate.ShowOk = DevExpress.Utils.DefaultBoolean.False;
            this.rStartDate.ShowToday = false;
            this.rStartDate.ShowWeekNumbers = true;
            // 
            // cmdDuration
            // 
            resources.ApplyResources(this.cmdDuration, "cmdDuration");
            this.cmdDuration.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cmdDuration.Edit = this.rDuration;
            this.cmdDuration.EditValue = 999;
            this.cmdDuration.Id = 197;
            this.cmdDuration.Name = "cmdDuration";
            this.cmdDuration.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rDuration
            // 
            resources.ApplyResources(this.rDuration, "rDuration");
            this.rDuration.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rDuration.Buttons"))))});
            this.rDuration.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rDuration.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rDuration.IsFloatValue = false;
            this.rDuration.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rDuration.Mask.MaskType")));
            this.rDuration.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.rDuration.Name = "rDuration";
            // 
            // cmdEndDate
            // 
            resources.ApplyResources(this.cmdEndDate, "cmdEndDate");
            this.cmdEndDate.Edit = this.rEndDate;
            this.cmdEndDate.Id = 198;
            this.cmdEndDate.Name = "cmdEndDate";
            this.cmdEndDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // rEndDate
            // 
            this.rEndDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rEndDate, "rEndDate");
            this.rEndDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rEndDate.Buttons"))))});
            this.rEndDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rEndDate.CalendarTimeProperties.Buttons"))))});
            this.rEndDate.HighlightHolidays = false;
            this.rEndDate.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.False;
            this.rEndDate.Name = "rEndDate";
            this.rEndDate.ShowOk = DevExpress.Utils.DefaultBoolean.False;
            this.rEndDate.ShowToday = false;
            this.rEndDate.ShowWeekNumbers = true;
            // 
            // cmdVScale1
            // 
            resources.ApplyResources(this.cmdVScale1, "cmdVScale1");
            this.cmdVScale1.CausesValidation = true;
            this.cmdVScale1.Id = 199;
            this.cmdVScale1.Name = "cmdVScale1";
            // 
            // subVScale
            // 
            resources.ApplyResources(this.subVScale, "subVScale");
            this.subVScale.Id = 202;
            this.subVScale.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdVScaleInc)});
            this.subVScale.Name = "subVScale";
            // 
            // subTLRow
            // 
            resources.ApplyResources(this.subTLRow, "subTLRow");
            this.subTLRow.Id = 203;
            this.subTLRow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdInsertTimeRowAfter),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdInsertTimeRowBefore),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdVScaleInc, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdVScaleDec),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdDelete)});
            this.subTLRow.Name = "subTLRow";
            // 
            // cmdResetStyle
            // 
            resources.ApplyResources(this.cmdResetStyle, "cmdResetStyle");
            this.cmdResetStyle.Id = 204;
            this.cmdResetStyle.ImageOptions.ImageIndex = 59;
            this.cmdResetStyle.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.cmdResetStyle.Name = "cmdResetStyle";
            // 
            // cmdInsertBefore
            // 
            resources.ApplyResources(this.cmdInsertBefore, "cmdInsertBefore");
            this.cmdInsertBefore.Id = 206;
            this.cmdInsertBefore.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.cmdInsertBefore.Name = "cmdInsertBefore";
            // 
            // cmdInsertAfter
            // 
            resources.ApplyResources(this.cmdInsertAfter, "cmdInsertAfter");
            this.cmdInsertAfter.Id = 207;
            this.cmdInsertAfter.Name = "cmdInsertAfter";
            // 
            // cmdAlignLeft
            // 
            this.cmdAlignLeft.AllowAllUp = true;
            resources.ApplyResources(this.cmdAlignLeft, "cmdAlignLeft");
            this.cmdAlignLeft.GroupIndex = 6;
            this.cmdAlignLeft.Id = 208;
            this.cmdAlignLeft.ImageOptions.ImageIndex = 7;
            this.cmdAlignLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control));
            this.cmdAlignLeft.Name = "cmdAlignLeft";
            this.cmdAlignLeft.Tag = "Font";
            // 
            // cmdAlignCenter
            // 
            this.cmdAlignCenter.AllowAllUp = true;
            resources.ApplyResources(this.cmdAlignCenter, "cmdAlignCenter");
            this.cmdAlignCenter.GroupIndex = 6;
            this.cmdAlignCenter.Id = 209;
            this.cmdAlignCenter.ImageOptions.ImageIndex = 8;
            this.cmdAlignCenter.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
            this.cmdAlignCenter.Name = "cmdAlignCenter";
            this.cmdAlignCenter.Tag = "Font";
            // 
            // cmdAlignRight
            // 
            this.cmdAlignRight.AllowAllUp = true;
            resources.ApplyResources(this.cmdAlignRight, "cmdAlignRight");
            this.cmdAlignRight.GroupIndex = 6;
            this.cmdAlignRight.Id = 210;
            this.cmdAlignRight.ImageOptions.ImageIndex = 9;
            this.cmdAlignRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
        }
    }
}
