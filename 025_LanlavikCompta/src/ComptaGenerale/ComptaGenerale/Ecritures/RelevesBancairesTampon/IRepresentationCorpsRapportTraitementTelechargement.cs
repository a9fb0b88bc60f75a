namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Contrat de la représentation du corps d'un rapport de traitement du service de téléchargement des relevés bancaires.
    /// </summary>
    public interface IRepresentationCorpsRapportTraitementTelechargement
    {
    }
}
