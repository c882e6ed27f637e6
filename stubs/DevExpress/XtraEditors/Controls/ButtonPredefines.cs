// Stand-in for DevExpress WinForms (not served by any registry): kind of an editor button.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Combo, Ellipsis, Delete, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear, Separator }
}
