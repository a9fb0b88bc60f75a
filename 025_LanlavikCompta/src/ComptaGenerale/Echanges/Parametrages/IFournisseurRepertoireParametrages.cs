namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    /// <summary>
    /// Contexte d'intégration de paramétrages qui fournit le répertoire des fichiers à intégrer.
    /// </summary>
    public interface IFournisseurRepertoireParametrages
    {
        /// <summary>
        /// Répertoire des fichiers de paramétrage.
        /// </summary>
        string Repertoire { get; }
    }
}
