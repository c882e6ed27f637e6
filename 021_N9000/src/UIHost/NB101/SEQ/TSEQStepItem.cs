namespace N9000.UIHost.NB101.SEQ
{
    /// <summary>
    /// One step of an NB101 sequence, as FormSEQEditItem edits it: voltage, the two currents,
    /// resistance and the step time in seconds.
    /// </summary>
    class TSEQStepItem
    {
        public double SetV { get; set; }

        public double SetA { get; set; }

        public double SetA2 { get; set; }

        public double SetR { get; set; }

        public double OnTime { get; set; }
    }
}
