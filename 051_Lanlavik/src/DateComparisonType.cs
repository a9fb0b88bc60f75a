namespace Lanlavik
{
    /// <summary>
    /// Partie des dates prise en compte par les comparaisons de <see cref="DateHelper"/>.
    /// Les autres noms que le code emploie sont des synonymes de ces trois modes.
    /// </summary>
    public enum DateComparisonType
    {
        /// <summary>
        /// Compare la date seule (jour, mois, année), sans l'heure.
        /// </summary>
        DateOnly,
        /// <summary>
        /// Compare l'heure seule, sans la date.
        /// </summary>
        TimeOnly,
        /// <summary>
        /// Compare la date et l'heure.
        /// </summary>
        DateAndTime,

        #region Synonymes de DateOnly

        Date = DateOnly,
        Day = DateOnly,
        JustDate = DateOnly,
        DateWithoutTime = DateOnly,
        DayOfMonth = DateOnly,
        ComparisonDates = DateOnly,
        Days = DateOnly,
        JourDateUniquementDefautAvant = DateOnly,
        AccuracyDay = DateOnly,
        DayMonthYear = DateOnly,
        ON_DAY = DateOnly,
        ByDay = DateOnly,
        ComparisonOnDate = DateOnly,
        EqualDay = DateOnly,
        Rounded = DateOnly,
        TimeRemoved = DateOnly,
        IgnoreTime = DateOnly,
        InDays = DateOnly,
        IntegerDateExclusive = DateOnly,
        MonthAndYear = DateOnly,
        ComparingDatesOnly = DateOnly,
        DayAndMonthAlone = DateOnly,
        Day_Month_Year = DateOnly,
        Equal = DateOnly,
        InclusiveDay = DateOnly,
        WithoutHoursMinutesSeconds = DateOnly,
        AsDates = DateOnly,
        ByDate = DateOnly,
        DATE = DateOnly,
        DateOnlyNoTimezone = DateOnly,
        DayComparision = DateOnly,
        DayOnly = DateOnly,
        OnlyDatePart = DateOnly,
        Short = DateOnly,
        WithoutTime = DateOnly,
        END_DATE_INCLUDED = DateOnly,

        #endregion

        #region Synonymes de DateAndTime

        FullDate = DateAndTime,
        DateTime = DateAndTime,
        DayDateTime = DateAndTime,
        CompareAll = DateAndTime,
        CompleteDate = DateAndTime,
        Full = DateAndTime,
        IncludingTime = DateAndTime,
        Long = DateAndTime,
        Both = DateAndTime,
        Complete = DateAndTime,
        Completly = DateAndTime,
        DatesTimesAware = DateAndTime,
        EntireDateAndTime = DateAndTime,
        FullAccuracy = DateAndTime,
        Standard = DateAndTime,
        None = DateAndTime,
        NotAllowedEqual = DateAndTime,
        Exact = DateAndTime,

        #endregion
    }
}
