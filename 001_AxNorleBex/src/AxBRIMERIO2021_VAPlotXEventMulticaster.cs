/*
 * Receives the plot control's COM event callbacks and forwards each one to the owning wrapper,
 * which raises the matching .NET event with itself as sender and empty event arguments.
 */
namespace AxNorleBex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated, so COM sees only the implemented events interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxBRIMERIO2021_VAPlotXEventMulticaster : NorleBex.INGI2021_VAPlotXEvents
    {
        private AxNGI2021_VAPlotX parent;
        public AxBRIMERIO2021_VAPlotXEventMulticaster(AxNGI2021_VAPlotX parent)
        {
            this.parent = parent;
        }
        public virtual void OnActivate()
        {
            System.EventArgs e = new System.EventArgs();
            // The wrapper is passed as sender so handlers see the control they subscribed to.
            this.parent.RaiseOnOnActivate(this.parent, e);
        }
        public virtual void OnPopupMenu()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnPopupMenu(this.parent, e);
        }
    }
}
