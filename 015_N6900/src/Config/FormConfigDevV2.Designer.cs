namespace N6900.Config {
    using System.ComponentModel;
    using System.Windows.Forms;
    
    internal partial class FormConfigDevV2 {

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigDevV2));

            this.SuspendLayout();
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigDevV2";

            this.ResumeLayout(false);
        }
    }
}
