namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Base à créer pour un nouveau domaine.
    /// </summary>
    public class DatabaseInitializationInfo
    {
        /// <summary>
        /// Serveur (instance SQL) de la base.
        /// </summary>
        public string DataSource { get; set; }

        public string DataSetLabel { get; set; }

        public string LogicalDataBaseName { get; set; }

        /// <summary>
        /// Vrai pour renommer la base une fois initialisée.
        /// </summary>
        public bool RenameAfterInitialization { get; set; }
    }
}
