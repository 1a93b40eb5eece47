namespace Utils
{
    /// <summary>
    /// Values are the raw event codes a standalone controller reports, so they must not be
    /// renumbered; the gaps between them are intentional and any code not listed here has no named
    /// member.
    /// </summary>
    public enum SDKEvent_StandAlone
    {
        //授权失败
        StandAlone_VerifyFailed = 0,

        /// <summary>
        /// 正常验证开门（含刷卡、输入密码、按开锁按钮）
        /// </summary>
        StandAlone_Event1 = 1,

        /// <summary>
        /// 门未关时开门报警
        /// </summary>
        StandAlone_Event4 = 4,

        /// <summary>
        /// 多次验证失败，报警
        /// </summary>
        StandAlone_Event5 = 5,

        /// <summary>
        /// 门铃
        /// </summary>
        StandAlone_Event32 = 32,

        /// <summary>
        /// 远程开门
        /// </summary>
        StandAlone_Event34 = 34,

        /// <summary>
        /// 开门超时
        /// </summary>
        StandAlone_Event53 = 53,

        /// <summary>
        /// 恢复供电
        /// </summary>
        StandAlone_Event55 = 55,

        /// <summary>
        /// 门1锁处于打开状态且未超过设置延时
        /// </summary>
        StandAlone_Event58 = 58,

        /// <summary>
        /// 门1非法撬开报警
        /// </summary>
        StandAlone_Event59 = 59,

        /// <summary>
        /// 有效时间段内按门铃
        /// </summary>
        StandAlone_Event252 = 252,

        /// <summary>
        /// 锁被强行关闭
        /// </summary>
        StandAlone_Event253 = 253,

        /// <summary>
        /// 黑名单验证
        /// </summary>
        StandAlone_Event254 = 254,

        /// <summary>
        /// 门被关闭
        /// </summary>
        StandAlone_Event1001 = 1001,


    }

    /// <summary>
    /// 认证类型
    /// </summary>
    public enum VerifyType
    {
        /// <summary>
        /// Members are named only by their numeric code, which must match what the controller
        /// sends; the numbers run 0 to 29, then jump to 200.
        /// </summary>
        VerifyType0 = 0,
        VerifyType1 = 1,
        VerifyType2 = 2,
        VerifyType3 = 3,
        VerifyType4 = 4,
        VerifyType5 = 5,
        VerifyType6 = 6,
        VerifyType7 = 7,
        VerifyType8 = 8,
        VerifyType9 = 9,
        VerifyType10 = 10,
        VerifyType11 = 11,
        VerifyType12 = 12,
        VerifyType13 = 13,
        VerifyType14 = 14,
        VerifyType15 = 15,
        VerifyType16 = 16,
        VerifyType17 = 17,
        VerifyType18 = 18,
        VerifyType19 = 19,
        VerifyType20 = 20,
        VerifyType21 = 21,
        VerifyType22 = 22,
        VerifyType23 = 23,
        VerifyType24 = 24,
        VerifyType25 = 25,
        VerifyType26 = 26,
        VerifyType27 = 27,
        VerifyType28 = 28,
        VerifyType29 = 29,
        VerifyType200 = 200
    }

}
