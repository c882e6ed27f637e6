namespace N6900.Config
{
    /// <summary>
    /// A device's SystemID kind: dsNone (0) marks a plain transfer board with no instrument system.
    /// </summary>
    public enum TDevSystemType : int
    {
        dsNone = 0,
    }
}
