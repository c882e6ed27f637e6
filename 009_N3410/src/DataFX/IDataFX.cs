/*
 * Declares the handler signature for events carrying FXChlListEventArgs.
 */
using N3410.APIInstrument;

namespace N3410.DataFX
{
    public delegate void FXChlListEventHandler(object sender, FXChlListEventArgs e);
}
