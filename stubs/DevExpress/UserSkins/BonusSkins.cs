// Stand-in for DevExpress WinForms (not served by any registry): registers the extra skins (nothing to paint here).
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
