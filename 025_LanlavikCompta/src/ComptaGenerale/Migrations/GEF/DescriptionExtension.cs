namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// This describes one file extension: its maximum size and whether it is accepted for
    /// insertion.
    /// </summary>
    public class DescriptionExtension
    {
        /// <summary>
        /// Extension
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// Taille maximale
        /// </summary>
        public float Taille { get; set; }
        /// <summary>
        /// Indique si l'extension est autorisée pour l'insertion
        /// </summary>
        public bool EstExtensionAutorise {get; set; }
    }
}
