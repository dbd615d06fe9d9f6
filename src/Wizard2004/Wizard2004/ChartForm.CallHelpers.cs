/*
 * Static wrappers that take loosely typed object arguments, cast each one to a specific WinForms,
 * DevExpress or resource-manager type, and do one member access: setting a property, reading a
 * property or collection, appending a range, or subscribing an event handler. The getters and
 * adders pair up. A getter such as GetLinksPersistInfo, GetContainerItemLinks or GetControls
 * returns a collection as object, and that value is then passed as the first argument of the
 * matching add method. The wrappers share no state and need no call order among themselves.
 * Because every argument is typed object, a wrong type shows up only at run time, as an
 * InvalidCastException at the cast. The delegate types at the top define the callback signatures
 * used by the rest of the partial ChartForm class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using SpreadsheetGear;
using System.Runtime.InteropServices;


namespace Wizard2004
{
	public partial class ChartForm : Form, IAppWindow
	{
		/// <summary>
		/// Delegate type for a callback that takes a byte array together with an ExcelData object
		/// and returns an IChartPolicy.
		/// </summary>
		public delegate IChartPolicy StartfullWizardMethod(byte[] inputData, ExcelData excelData);

		/// <summary>
		/// The parameterless void delegates from here down to the delete one differ only in name.
		/// The compiler still treats them as distinct types, so an instance of one cannot be
		/// assigned to another without wrapping it.
		/// </summary>
		public delegate void UpdatePriravioColorsMethod();

		public delegate void RefreshPriravioRibbonMethod();

		public delegate void CutPriravioShapeMethod();

		public delegate void CopyPriravioShapeMethod();

		public delegate void DeletePriravioShapeMethod();

		/// <summary>
		/// Each buffer comes with its own long length argument, so the callee receives a length
		/// that need not equal the array's Length. The bool result reports the outcome to the
		/// caller.
		/// </summary>
		public delegate bool SavePriravioChartMethod(byte[] metafilebytes, long metafileLength, byte[] outputData, long outputDataLength, ExcelData excelData);

		/// <summary>
		/// Takes the chart policy as its only argument and returns nothing.
		/// </summary>
		public delegate void BeforeSavePriravioChartMethod(IChartPolicy cp);

		/// <summary>
		/// Unlike the other parameterless delegates here, this one returns a value: the
		/// SheetControl itself, not just a signal.
		/// </summary>
		public delegate SheetControl OpenDataEditorPanelMethod();

		/// <summary>
		/// These three delegate types, like the earlier parameterless ones, take no arguments and
		/// return nothing.
		/// </summary>
		public delegate void CloseDataEditorPanelMethod();

		public delegate void CloseAllTaskPanes();

		public delegate void SelectPriravioShapeMethod();

		/// <summary>
		/// The cast to BarItem throws InvalidCastException if item is some other type. A null item
		/// passes the cast but fails with NullReferenceException on the property set. Every wrapper
		/// below follows this same cast-then-access pattern.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemImageIndex(object item, int value)
		{
			((BarItem)item).ImageIndex = value;
		}

		/// <summary>
		/// Both arguments are cast, so a wrong type in either position throws before anything is
		/// assigned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemShortcut(object item, object value)
		{
			((BarItem)item).ItemShortcut = (BarShortcut)value;
		}

		/// <summary>
		/// Arguments arrive as resources, target, name, and ApplyResources copies the localized
		/// property values stored under that name onto the target object. A non-string name fails
		/// the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyResources(object resources, object value, object objectName)
		{
			((ComponentResourceManager)resources).ApplyResources(value, (string)objectName);
		}

		/// <summary>
		/// Tag is typed object, so value is stored without a cast and this setter cannot fail on
		/// the value's type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemTag(object item, object value)
		{
			((BarItem)item).Tag = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemName(object item, object value)
		{
			((BarItem)item).Name = (string)value;
		}

		/// <summary>
		/// The cast is to BarBaseButtonItem, so an item that is a BarItem but not a button fails
		/// here, although it would pass the BarItem setters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonGroupIndex(object item, int value)
		{
			((BarBaseButtonItem)item).GroupIndex = value;
		}

		/// <summary>
		/// value must really be an array of LinkPersistInfo or of a derived type. A list, or an
		/// array of another element type, fails the cast. AddRange appends the entries in array
		/// order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddLinksPersistInfo(object links, object value)
		{
			((LinksInfo)links).AddRange((LinkPersistInfo[])value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemCategoryGuid(object item, Guid value)
		{
			((BarItem)item).CategoryGuid = value;
		}

		/// <summary>
		/// Returns the container's persisted link list as object, which is exactly what
		/// AddLinksPersistInfo expects as its first argument: fetch with this method, then append
		/// with that one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLinksPersistInfo(object item)
		{
			return ((BarLinkContainerItem)item).LinksPersistInfo;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemRibbonStyle(object item, RibbonItemStyles value)
		{
			((BarItem)item).RibbonStyle = value;
		}

		/// <summary>
		/// value must be a RepositoryItem or a subclass, such as the spin, popup-container or
		/// button-edit items configured by the setters further down.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEditItemEdit(object item, object value)
		{
			((BarEditItem)item).Edit = (DevExpress.XtraEditors.Repository.RepositoryItem)value;
		}

		/// <summary>
		/// Same array rule as the link adder above: value must be an ImageComboBoxItem array, and
		/// items are appended in order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddImageComboBoxItems(object items, object value)
		{
			((ImageComboBoxItemCollection)items).AddRange((ImageComboBoxItem[])value);
		}

		/// <summary>
		/// Works on a WinForms ImageList collection. SetKeyName names an image that already sits at
		/// index, so images must be present before their keys are set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageListKeyName(object images, int index, object name)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has that name, so a caller that
		/// casts the result must handle null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resources, object name)
		{
			return ((System.Resources.ResourceManager)resources).GetObject((string)name);
		}

		/// <summary>
		/// Assigns the ribbon's item-id ceiling directly. Nothing here checks the value against the
		/// ids its items already use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRibbonMaxItemId(object ribbon, int value)
		{
			((RibbonControl)ribbon).MaxItemId = value;
		}

		/// <summary>
		/// Passes back the int that the collection's Add returns instead of discarding it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddMiniToolbar(object toolbars, object toolbar)
		{
			return ((RibbonMiniToolbarCollection)toolbars).Add((RibbonMiniToolbar)toolbar);
		}

		/// <summary>
		/// Supplies the collection that AddMiniToolbar takes as its first argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRibbonMiniToolbars(object ribbon)
		{
			return ((RibbonControl)ribbon).MiniToolbars;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		/// <summary>
		/// The skin name is passed through unchanged. Nothing here checks that a skin of that name
		/// exists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSkinName(object lookAndFeel, object value)
		{
			((UserLookAndFeel)lookAndFeel).SkinName = (string)value;
		}

		/// <summary>
		/// Returns the DevExpress Images collection, which goes to SetImagesKeyName. That setter is
		/// separate from SetImageListKeyName because the two collection types have no common cast
		/// target here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetImageCollectionImages(object collection)
		{
			return ((DevExpress.Utils.ImageCollection)collection).Images;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImagesKeyName(object images, int index, object name)
		{
			((DevExpress.Utils.Images)images).SetKeyName(index, (string)name);
		}

		/// <summary>
		/// GetString returns null for a missing name and throws InvalidOperationException if the
		/// stored resource is not a string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceString(object resources, object name)
		{
			return ((System.Resources.ResourceManager)resources).GetString((string)name);
		}

		/// <summary>
		/// The result goes to AddItemLink or AddItemLinkWithKeyTips, which cast it to
		/// BarItemLinkCollection and fail if the container's links are of another type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetContainerItemLinks(object item)
		{
			return ((BarCustomContainerItem)item).ItemLinks;
		}

		/// <summary>
		/// Subscribes with +=, so calling this twice with the same handler makes it run twice per
		/// event. Nothing in these wrappers unsubscribes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddHiddenEditorHandler(object item, object handler)
		{
			((BarEditItem)item).HiddenEditor += (ItemClickEventHandler)handler;
		}

		/// <summary>
		/// Returns the editor's button collection, which AddEditorButtons then fills.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetButtonEditButtons(object edit)
		{
			return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)edit).Buttons;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonStyle(object item, BarButtonStyle value)
		{
			((BarBaseButtonItem)item).ButtonStyle = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemLargeImageIndex(object item, int value)
		{
			((BarItem)item).LargeImageIndex = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemAlignment(object item, BarItemLinkAlignment value)
		{
			((BarItem)item).Alignment = value;
		}

		/// <summary>
		/// Assigns the ribbon that the popup menu is attached to. The menu argument may be any
		/// PopupMenuBase subclass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPopupMenuRibbon(object menu, object ribbon)
		{
			((PopupMenuBase)menu).Ribbon = (RibbonControl)ribbon;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonActAsDropDown(object item, bool value)
		{
			((BarButtonItem)item).ActAsDropDown = value;
		}

		/// <summary>
		/// Returns the menu's links as object for the link-adding wrappers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPopupMenuItemLinks(object menu)
		{
			return ((PopupMenuBase)menu).ItemLinks;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonDown(object item, bool value)
		{
			((BarBaseButtonItem)item).Down = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetImageListImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		/// <summary>
		/// Increment, MinValue and MaxValue are set by three independent calls. Nothing here keeps
		/// MinValue at or below MaxValue, so the values the caller passes alone decide the spin
		/// range.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSpinIncrement(object edit, decimal value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)edit).Increment = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSpinMinValue(object edit, decimal value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)edit).MinValue = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStaticItemTextAlignment(object item, StringAlignment value)
		{
			((BarStaticItem)item).TextAlignment = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSpinMaxValue(object edit, decimal value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)edit).MaxValue = value;
		}

		/// <summary>
		/// handler must be an ItemClickEventHandler instance. A delegate of another type fails the
		/// cast even if its signature matches.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddItemClickHandler(object item, object handler)
		{
			((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
		}

		/// <summary>
		/// control must be a PopupControl. The button then uses it as its drop-down.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonDropDownControl(object item, object control)
		{
			((BarButtonItem)item).DropDownControl = (PopupControl)control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPopupMenuName(object menu, object value)
		{
			((PopupMenuBase)menu).Name = (string)value;
		}

		/// <summary>
		/// The result can be passed to GetNormalAppearance or GetDisabledAppearance only if it is a
		/// StateAppearances, which those wrappers check by casting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemAppearance(object item)
		{
			return ((BarItem)item).ItemAppearance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowPopupCloseButton(object edit, bool value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit)edit).ShowPopupCloseButton = value;
		}

		/// <summary>
		/// The firing mode and the delay (set by SetEditValueChangedDelay further down) are
		/// separate calls on the same repository item. Each sets one property only.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEditValueChangedFiringMode(object edit, DevExpress.XtraEditors.Controls.EditValueChangedFiringMode value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItem)edit).EditValueChangedFiringMode = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCloseSubMenuOnClick(object item, bool value)
		{
			((BarBaseButtonItem)item).CloseSubMenuOnClick = value;
		}

		/// <summary>
		/// Options and TextOptions are different objects. The use-text flag is set through this
		/// getter and SetUseTextOptions, while the horizontal alignment goes through
		/// SetTextHAlignment on the text-options object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAppearanceOptions(object appearance)
		{
			return ((DevExpress.Utils.AppearanceObject)appearance).Options;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseTextOptions(object options, bool value)
		{
			((DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
		}

		/// <summary>
		/// Returns the gallery's appearance container, which the state getters below cast to
		/// StateAppearances.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGalleryAppearance(object gallery)
		{
			return ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).Appearance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextHAlignment(object textOptions, DevExpress.Utils.HorzAlignment value)
		{
			((DevExpress.Utils.TextOptions)textOptions).HAlignment = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNormalAppearance(object appearances)
		{
			return ((StateAppearances)appearances).Normal;
		}

		/// <summary>
		/// Casts to StandaloneGallery, whereas SetDropDownGallerySizeMode casts to
		/// InDropDownGallery. Both take a GallerySizeMode, but each accepts only its own gallery
		/// kind.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGalleryAutoSize(object gallery, GallerySizeMode value)
		{
			((DevExpress.XtraBars.Ribbon.Gallery.StandaloneGallery)gallery).AutoSize = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGalleryDrawImageBackground(object gallery, bool value)
		{
			((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).DrawImageBackground = value;
		}

		/// <summary>
		/// Returns the gallery's group collection, which AddGalleryGroups then appends to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGalleryGroups(object gallery)
		{
			return ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).Groups;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddGalleryGroups(object groups, object value)
		{
			((GalleryItemGroupCollection)groups).AddRange((GalleryItemGroup[])value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDropDownGallerySizeMode(object gallery, GallerySizeMode value)
		{
			((DevExpress.XtraBars.Ribbon.Gallery.InDropDownGallery)gallery).SizeMode = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGalleryUseMaxImageSize(object gallery, bool value)
		{
			((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).UseMaxImageSize = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStaticItemAutoSize(object item, BarStaticItemSize value)
		{
			((BarStaticItem)item).AutoSize = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDisabledAppearance(object appearances)
		{
			return ((StateAppearances)appearances).Disabled;
		}

		/// <summary>
		/// stream must be an ImageCollectionStreamer. GetResourceObject returns object, so its
		/// result fits here only if the stored resource has that type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageStream(object collection, object stream)
		{
			((DevExpress.Utils.ImageCollection)collection).ImageStream = (DevExpress.Utils.ImageCollectionStreamer)stream;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEditValueChangedDelay(object edit, int value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItem)edit).EditValueChangedDelay = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemName(object edit, object value)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItem)edit).Name = (string)value;
		}

		/// <summary>
		/// value must be an EditorButton array. The buttons are appended after any the editor
		/// already has.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddEditorButtons(object buttons, object value)
		{
			((DevExpress.XtraEditors.Controls.EditorButtonCollection)buttons).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMiniToolbarItemLinks(object toolbar)
		{
			return ((RibbonMiniToolbar)toolbar).ItemLinks;
		}

		/// <summary>
		/// Uses the link collection's Add overload that also takes a key tip, a drop-down key tip
		/// and a visibility flag. beginGroup is passed straight through, and the new link is
		/// returned as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddItemLinkWithKeyTips(object links, object item, bool beginGroup, object keyTip, object dropDownKeyTip, bool visible)
		{
			return ((BarItemLinkCollection)links).Add((BarItem)item, beginGroup, (string)keyTip, (string)dropDownKeyTip, visible);
		}

		/// <summary>
		/// Shorter Add overload with only the group-start flag. The created link is returned as
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddItemLink(object links, object item, bool beginGroup)
		{
			return ((BarItemLinkCollection)links).Add((BarItem)item, beginGroup);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowShowingWhenPopupIsOpen(object toolbar, bool value)
		{
			((RibbonMiniToolbar)toolbar).AllowShowingWhenPopupIsOpen = value;
		}

		/// <summary>
		/// Sets only the toolbar's PopupMenu. The reverse link, from menu to toolbar, is a separate
		/// assignment made through SetPopupMenuRibbonToolbar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMiniToolbarPopupMenu(object toolbar, object menu)
		{
			((RibbonMiniToolbar)toolbar).PopupMenu = (PopupMenu)menu;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMenuCaption(object menu, object value)
		{
			((PopupMenu)menu).MenuCaption = (string)value;
		}

		/// <summary>
		/// The counterpart of SetMiniToolbarPopupMenu. Each of the two wrappers assigns one side of
		/// the menu/toolbar pairing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPopupMenuRibbonToolbar(object menu, object toolbar)
		{
			((PopupMenu)menu).RibbonToolbar = (RibbonMiniToolbar)toolbar;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMiniToolbarAlignment(object toolbar, ContentAlignment value)
		{
			((RibbonMiniToolbar)toolbar).Alignment = value;
		}

		/// <summary>
		/// value must be a ToolStripItem array. AddRange appends the items in array order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object items, object value)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])value);
		}

		/// <summary>
		/// Standard WinForms Click subscription. handler must be an EventHandler, not some other
		/// delegate type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object item, object value)
		{
			((ToolStripItem)item).Name = (string)value;
		}

		/// <summary>
		/// Control.ControlCollection.Add reparents the control, so a control that already has a
		/// parent is moved out of its old collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		/// <summary>
		/// Returns the control's child collection, which AddControl takes as its first argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Calls EndInit, the closing half of the ISupportInitialize BeginInit/EndInit pair that
		/// lets a component defer work while its properties are set. A component that does not
		/// implement the interface fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}
	}
}
