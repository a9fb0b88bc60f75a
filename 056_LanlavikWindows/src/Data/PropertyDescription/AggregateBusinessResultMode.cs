namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Mode d'agrégation des résultats métier.
    /// </summary>
    public enum AggregateBusinessResultMode
    {
        NotIncludeEndCall,
        IncludeAsynchroneEndCall
    }
}
