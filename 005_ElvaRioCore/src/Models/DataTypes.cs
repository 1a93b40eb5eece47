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
        Time_Only =  18,

        // Other names callers give the same kinds.
        None = String,
        Text = String,
        VARCHAR = String,
        Numeric = Number,
        NUMERIC = Number,
        Bool = Boolean,
        BOOLEAN = Boolean,
        Date = EnglishDate,
        DATE = EnglishDate,
        DateTime = EnglishDateTime,
        DATETIME = EnglishDateTime,
        DateTimeAD = EnglishDateTime,
        Time = Time_Only,
        TIME = Time_Only,
        Int = Integer,
        Int32 = Integer,
        INTEGER = Integer,
        MoneyDecimal = Amount,
        /// <summary>
        /// Refers forward to Double, which C# allows in an enum, so FLOAT is 23.
        /// </summary>
        FLOAT = Double,

        // Kinds that stand as labels of their own beside the above in one switch (ControlColumn,
        // GridLoader).
        Email = 19,
        Password = 20,
        MoneyDouble = 21,
        Decimal = 22,
        Double = 23,
        OrdinalBoolString = 24,
        ColorSetting = 25,
        BIG_INT = 26,
        UNSIGNED_INTEGER = 27,
        HIDDEN_REFERENCE = 28
    }
}
