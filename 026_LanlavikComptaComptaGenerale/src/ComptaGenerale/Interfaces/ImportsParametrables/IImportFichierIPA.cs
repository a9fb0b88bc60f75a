namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using Lanlavik.Data;

    /// <summary>
    /// Définit l'interface des traitements d'import de fichier IPA.
    /// </summary>
    public interface IImportFichierIPA
    {
        /// <summary>
        /// Réalise l'appel à l'ensemble des méthodes d'import d'un fichier IPA.
        /// </summary>
        /// <param name="nomFichier">Nom du fichier physique à importer.</param>
        /// <returns>Result.</returns>
        BusinessResult ImporterFichier(string nomFichier);
    }
}
