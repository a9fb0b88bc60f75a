namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Contrat de la représentation d'un fichier téléchargeable du service de téléchargement des relevés bancaires.
    /// </summary>
    public interface IRepresentationFichierTelechargement
    {
    }
}
