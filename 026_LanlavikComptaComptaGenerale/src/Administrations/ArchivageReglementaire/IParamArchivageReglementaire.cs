namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Paramètres de la génération de l'archivage réglementaire.
    /// </summary>
    public interface IParamArchivageReglementaire
    {
        /// <summary>
        /// Répertoire où les fichiers d'archive sont écrits.
        /// </summary>
        string RepertoireDestination { get; }

        /// <summary>
        /// Nom du fichier d'archive.
        /// </summary>
        string NomFichier { get; }

        /// <summary>
        /// Devise écrite sur les lignes qui n'en précisent pas.
        /// </summary>
        string DeviseParDefaut { get; }
    }
}
