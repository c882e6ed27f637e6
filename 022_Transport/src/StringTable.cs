/// <summary>
/// Hidden strings of DebugLog and IniFile (file names, separators, number formats), by number.
/// Their table is not in the first commit and is not rebuilt: each is empty, so no INI or log
/// file is found and numbers keep their default format.
/// </summary>
internal static class StringTable
{
    public static string Get(int AId)
    {
        return "";
    }
}
