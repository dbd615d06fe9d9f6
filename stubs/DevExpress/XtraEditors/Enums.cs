// Stand-in for the small DevExpress.XtraEditors enums (image location, radio layouts, split panels, popup close modes, label sizing, navigator text).
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public enum RadioGroupItemsLayout { Default, Columns, Flow }

    public enum RadioItemHorzAlignment { Near, Center, Far }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum NavigatorButtonsTextLocation { None, Center, Begin, End }
}
