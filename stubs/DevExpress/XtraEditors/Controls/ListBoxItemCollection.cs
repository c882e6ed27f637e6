// Stand-in for DevExpress WinForms (not served by any registry): the items of a ListBoxControl, a
// CollectionBase whose changes are mirrored into the WinForms list box that shows them.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class ListBoxItemCollection : CollectionBase
    {
        private readonly ListBox.ObjectCollection FShown;

        public ListBoxItemCollection(ListBox.ObjectCollection AShown) { FShown = AShown; }

        public object this[int AIndex]
        {
            get { return List[AIndex]; }
            set { List[AIndex] = value; }
        }

        public int Add(object AItem) { return List.Add(AItem); }

        protected override void OnInsertComplete(int AIndex, object AValue) { FShown.Insert(AIndex, AValue); }
        protected override void OnRemoveComplete(int AIndex, object AValue) { FShown.RemoveAt(AIndex); }
        protected override void OnSetComplete(int AIndex, object AOldValue, object ANewValue) { FShown[AIndex] = ANewValue; }
        protected override void OnClearComplete() { FShown.Clear(); }
    }
}
