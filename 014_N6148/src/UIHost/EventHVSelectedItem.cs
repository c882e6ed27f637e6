namespace N6148.UIHost
{
    using CPub;

    internal delegate void EventHVSelectedItem(object Sender, HVSelectedItemArgs e);

    /// <summary>
    /// The selected object of the channel list, as CPub's list views hand it on.
    /// </summary>
    internal class HVSelectedItemArgs : PubLVSelectedItemArgs
    {
        public HVSelectedItemArgs(object ASelected) : base(ASelected)
        {
        }
    }
}
