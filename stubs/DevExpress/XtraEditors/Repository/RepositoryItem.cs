// Stand-in for DevExpress WinForms (not served by any registry): the properties of an editor; bound to its editor control when it has one.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool FReadOnly;
        private AppearanceObject FAppearance;

        public RepositoryItem() { }

        /// <summary>The editor control these properties belong to, or null for a column editor.</summary>
        public Control OwnerEdit { get; private set; }

        internal virtual void SetOwner(Control AOwner)
        {
            OwnerEdit = AOwner;
            FAppearance = new AppearanceObject(AOwner);
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get { return FAppearance ?? (FAppearance = new AppearanceObject()); } }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public virtual bool ReadOnly
        {
            get { return FReadOnly; }
            set { FReadOnly = value; }
        }

        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object ASender) { EditValueChanged?.Invoke(ASender, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
