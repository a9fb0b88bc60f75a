namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Emplacement d'un domaine : sa base, son jeu de données et la version de la base.
    /// </summary>
    public class DomainLocation
    {
        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Instance SQL Server qui héberge la base du domaine.
        /// </summary>
        public string DataSource { get; set; }

        public string DataSetLabel { get; set; }

        /// <summary>
        /// Client fournisseur de la licence de l'application sur ce domaine.
        /// </summary>
        public string ProviderClientId { get; set; }

        /// <summary>
        /// Version de la base (ex : "13.0.1").
        /// </summary>
        public string VersionBase { get; set; }

        public BaseExtendedProperties BaseExtendedProperties { get; set; }

        /// <summary>
        /// État de la base du domaine.
        /// </summary>
        public DataBaseState DataBaseState { get; set; }

        /// <summary>
        /// Nom de la base, lu dans ses propriétés étendues.
        /// </summary>
        public string DataBaseName => BaseExtendedProperties?.DataBaseName;
    }
}
