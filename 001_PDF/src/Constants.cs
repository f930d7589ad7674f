namespace PDF
{
    /// <summary>
    /// Each member names one fingerprint pattern; the trailing comments give what each
    /// abbreviation stands for.
    /// </summary>
    public enum FType
    {
        UL,  // ulnar loop
        RL,  // radial loop
        DL,  // double loop
        CPW, // central pocket whorl
        SW,  // spiral whorl
        CW,  // concentric whorl
        PW,  // plain whorl
        PE,  // peacock eye
        SA,  // simple arch
        TA,  // tented arch
        LW,  // lateral pocket whorl
        RPE, // radial peacock eye
        RTA, // radial tented arch
    }
    /// <summary>
    /// Reports progress as a percentage, along with the sender object.
    /// </summary>
    public delegate void OnPercentageChange(object obj, float percentage);
}
