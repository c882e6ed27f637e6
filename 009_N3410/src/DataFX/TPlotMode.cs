namespace N3410.DataFX
{
    /// <summary>
    /// Plot mode of the plot control (PutPlotMode): VA shows a voltage and a current Y axis.
    /// </summary>
    public enum TPlotMode
    {
        VA = 1,
    }
}
