namespace PDF
{
    /// <summary>
    /// Each member names one kind of drawn element; the trailing comments give what each
    /// abbreviation stands for.
    /// </summary>
    public enum FType
    {
        UL,  // upper line
        RL,  // red line
        DL,  // double line
        CPW, // cancel pending wo
        SW,  // stacked wo's
        CW,  // cancelled wo
        PW,  // pending wo
        PE,  // parent e asset
        SA,  // single asset
        TA,  // tri asset
        LW,  // link wos
        RPE, // ren parent e asset
        RTA, // ren tri asset,
    }
    /// <summary>
    /// Reports progress as a percentage, along with the sender object.
    /// </summary>
    public delegate void OnPercentageChange(object obj, float percentage);
}
