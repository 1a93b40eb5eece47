using System;

namespace ElvaRio.Core.Models
{
    /// <summary>
    /// <para>ComboItem: default value LP-1 , display English, Nepali Combination, Save Unicode</para>
    /// <para>English_Nepali: default value , display English, Nepali Combination, Save English</para>
    /// </summary>
    public enum DataTypes
    {
        String = 0,
        Number = 1,
        Boolean = 2,
        Boolean_YES_NO = 3,
        EnglishDate = 4,
        EnglishDate_dddd = 5,
        Date_DDDD = 6,
        EnglishDateTime = 7,
        NepaliDate = 8,
        English_Nepali = 9,
        Integer = 10,
        Amount = 11,
        AmountRound2 = 12,
        AmountRound = 13,
        Unicode = 14,
        ComboItem = 15,
        QueryPart = 16,
        Minute_To_Hour = 17,
        Time_Only =  18
    }
}
