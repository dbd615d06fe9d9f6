// Stand-in for DevExpress.UserSkins.BonusSkins: registration of the bonus skin set (accepted; no skin is added).
namespace DevExpress.UserSkins
{
    public class BonusSkins
    {
        public static void Register() { }
    }
}
