namespace Sky.Privirex
{
    /// <summary>
    /// 本地化字符串id (localization.getValue)
    /// </summary>
    public enum LocalTipsID
    {
        new_mode = 42,      //新手模式
        bronze_mode = 43,   //青铜模式
        honor_mode = 44,    //荣耀模式
    }
}
