// Stand-in for DevExpress.Utils.SerializableAppearanceObject: the appearance given to an editor button.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
