// Stand-in for DevExpress WinForms (not served by any registry): look-and-feel settings; skins are accepted and kept, painting stays the WinForms one.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "";
    }
}
