namespace IrisNetworkControllerMC
{
    /// <summary>
    /// Command connection states. No member is 0; getPBStatus returns 0 after clearing an hour or
    /// minute result.
    /// </summary>
    public enum CCSTAT:short
    {
        CCSTAT_PBDAYFULL = 12,
        CCSTAT_OPT_RECV = 11,
        CCSTAT_PBFAIL =10, 
        CCSTAT_PBEND = 9,
        CCSTAT_PBMINUTE = 8,
        CCSTAT_PBHOUR = 7,
        CCSTAT_LOGINFAIL = 6,
        CCSTAT_LOGINSUCC = 5,
        CCSTAT_CONNLOST = 4,
        CCSTAT_CONNSUCC = 3,
        CCSTAT_CONNFAIL = 2,
        CCSTAT_WAIT = 1,
    };

    /// <summary>
    /// Stream states. TIMEOUT is 0, so an unset status reads as timeout.
    /// </summary>
    public enum SCSTAT:short
    {
        SCSTAT_STREAMING = 5,
        SCSTAT_CONNLOST = 4,
        SCSTAT_CONNSUCC = 3,
        SCSTAT_CONNFAIL = 2,
        SCSTAT_WAIT = 1,
        SCSTAT_TIMEOUT = 0,
    };
}
