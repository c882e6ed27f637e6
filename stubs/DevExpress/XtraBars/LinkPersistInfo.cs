// Stand-in for DevExpress WinForms (not served by any registry): one link of a bar item placed on a bar or menu.
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem AItem) : this(AItem, false) { }

        public LinkPersistInfo(BarItem AItem, bool ABeginGroup)
        {
            Item = AItem;
            BeginGroup = ABeginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines AUserDefine, BarItem AItem, BarItemPaintStyle APaintStyle) : this(AItem)
        {
            UserDefine = AUserDefine;
            UserPaintStyle = APaintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines AUserDefine, BarItem AItem, string AKeyTip, bool ABeginGroup, bool AVisible,
            bool AMostRecentlyUsed, int AWidth, object AGlyph, BarItemPaintStyle APaintStyle) : this(AItem, ABeginGroup)
        {
            UserDefine = AUserDefine;
            Visible = AVisible;
            UserPaintStyle = APaintStyle;
        }

        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public BarLinkUserDefines UserDefine { get; set; }

        private BarItemPaintStyle FUserPaintStyle;

        public BarItemPaintStyle UserPaintStyle
        {
            get { return FUserPaintStyle; }
            set { FUserPaintStyle = value; UserDefine |= BarLinkUserDefines.PaintStyle; Item?.Changed(); }
        }

        /// <summary>The paint style that applies: the link's own when given, else the item's.</summary>
        public BarItemPaintStyle PaintStyle
        {
            get { return (UserDefine & BarLinkUserDefines.PaintStyle) != 0 ? FUserPaintStyle : Item != null ? Item.PaintStyle : BarItemPaintStyle.Standard; }
        }
    }
}
