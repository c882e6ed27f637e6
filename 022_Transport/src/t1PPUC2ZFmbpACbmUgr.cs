/// <summary>
/// Hidden strings of TransportBase (the byte format of the hex dumps), by number. Their table is
/// not in the first commit and is not rebuilt: each is empty, so bytes keep their default format.
/// </summary>
internal static class t1PPUC2ZFmbpACbmUgr
{
    public static string Ixk26lM4Uw(int AId)
    {
        return "";
    }
}
