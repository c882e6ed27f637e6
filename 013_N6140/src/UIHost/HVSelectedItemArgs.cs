namespace N6140.UIHost
{
    using CPub;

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
