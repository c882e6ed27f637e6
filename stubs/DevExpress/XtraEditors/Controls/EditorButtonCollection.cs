// Stand-in for DevExpress WinForms (not served by any registry): the buttons of a ButtonEdit; tells its editor when it changes.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(EditorButton[] AButtons)
        {
            foreach (EditorButton b in AButtons) Add(b);
        }

        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        protected override void SetItem(int index, EditorButton item) { base.SetItem(index, item); Changed(); }

        private void Changed() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}
