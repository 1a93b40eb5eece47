namespace ElvaRio.Core.Models
{
    /// <summary>
    /// 1=comma seperated 1122 becomes1,122
    /// 2=comma seperated [2] 11222222 becomes 1,12,22,222
    /// normal: dont use this for the sysyem whose Autonumbers will go above numeric value
    /// DDD 1122
    /// </summary>
    public enum ThousandSeparaterTypes
    {
        NONE = 0,
        English = 1,
        /// <summary>
        /// Groups by two after the last three digits: 11222222 becomes 1,12,22,222.
        /// </summary>
        Nepali = 2
    }
}
