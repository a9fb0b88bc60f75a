namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Contrat de la représentation de l'entête d'un rapport de traitement du service de téléchargement des relevés bancaires.
    /// </summary>
    public interface IRepresentationEnteteRapportTraitementTelechargement
    {
    }
}
