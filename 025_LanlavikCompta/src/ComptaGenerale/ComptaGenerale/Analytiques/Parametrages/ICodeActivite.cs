namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Code d'une activité : le code et sa découpe éventuelle.
    /// </summary>
    public interface ICodeActivite
    {
        /// <summary> Code de l'activité. </summary>
        string Code { get; }

        /// <summary> Découpe de l'activité. </summary>
        string Decoupe { get; }
    }
}
