namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Documents
{
    /// <summary>
    /// Représente un document.
    /// </summary>
    public class Document
    {
        #region Propriétés

        /// <summary>
        /// Identifiant technique d'un document
        /// </summary>
        public string ReferenceId { get; set; }
        /// <summary>
        /// Nom du fichier.
        /// </summary>
        public string FileName { get; set; }

        #endregion
    }
}
