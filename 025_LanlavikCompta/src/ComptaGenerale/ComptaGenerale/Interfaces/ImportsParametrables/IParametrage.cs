namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Correspondance définie au niveau du paramétrage d'une interface (et non d'un dossier).
    /// </summary>
    public interface IParametrage
    {
        /// <summary> Ordre de la correspondance. </summary>
        int NoOrdre { get; set; }
    }
}
