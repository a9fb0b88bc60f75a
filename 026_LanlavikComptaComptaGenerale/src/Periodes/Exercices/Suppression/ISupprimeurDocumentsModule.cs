namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Représente la capacité à supprimer les documents d'un module
    /// </summary>
    public interface ISupprimeurDocumentsModule
    {
        /// <summary>
        /// Permet de supprimer les documents d'un module
        /// </summary>
        Lanlavik.Data.BusinessResult SupprimerDocuments();
    }
}
