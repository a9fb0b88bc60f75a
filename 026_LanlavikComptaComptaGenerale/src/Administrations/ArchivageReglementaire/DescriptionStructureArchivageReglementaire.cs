namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Description d'une colonne de la structure d'un fichier d'archivage réglementaire.
    /// </summary>
    public class DescriptionStructureArchivageReglementaire
    {
        /// <summary>
        /// Ordre de la colonne dans le fichier.
        /// </summary>
        public int OrdreColonne { get; set; }

        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        public string NomColonne { get; set; }

        /// <summary>
        /// Largeur de la colonne, en nombre de caractères.
        /// </summary>
        public int NombreCaracteres { get; set; }

        /// <summary>
        /// Description de la colonne.
        /// </summary>
        public string DescriptionColonne { get; set; }
    }
}
