namespace SyteTor
{
    /// <summary>
    /// Typy dokumentów Optimy, jak w optima.DajTypDokzID i uprawnienia (AIP = 100000).
    /// </summary>
    public enum NormalniDokumenty
    {
        FZ = 301,
        FS = 302,
        PW = 303,
        RW = 304,
        PA = 305,
        WZ = 306,
        PZ = 307,
        RO = 308,
        ZD = 309,
        BOM = 310,
        AI = 311,
        MM = 312,
        AIP = 100000
    }
}
