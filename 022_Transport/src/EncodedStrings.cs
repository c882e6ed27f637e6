/// <summary>
/// Hidden strings of NTXPort2020CS, by number. Their table is not in the first commit and is not
/// rebuilt: a number stands for itself ("#" and the number), so no plain text is given, INI keys
/// fall back to the code's defaults and parameter keys match nothing.
/// </summary>
internal static class EncodedStrings
{
    public static string Get(int AId)
    {
        return "#" + AId;
    }
}
