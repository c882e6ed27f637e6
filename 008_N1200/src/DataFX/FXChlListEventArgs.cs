/*
 * Event data carrying the index of one channel in a list.
 */
using System;

namespace N1200.DataFX;

public class FXChlListEventArgs : EventArgs
{
    public int ChlIndex { get; set; }
}
