namespace N3918.UIHost
{
    /// <summary>
    /// Raised by the channel grid when its focused row changes.
    /// </summary>
    public delegate void EventHVSelectedItem(object Sender, HVSelectedItemArgs e);
}
