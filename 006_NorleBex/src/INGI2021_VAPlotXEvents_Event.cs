using System.Runtime.InteropServices;

namespace NorleBex
{
    /// <summary>
    /// The .NET events of the control's source interface INGI2021_VAPlotXEvents.
    /// </summary>
    [ComVisible(false)]
    public interface INGI2021_VAPlotXEvents_Event
    {
        event INGI2021_VAPlotXEvents_OnActivateEventHandler OnActivate;
        event INGI2021_VAPlotXEvents_OnPopupMenuEventHandler OnPopupMenu;
    }
}
