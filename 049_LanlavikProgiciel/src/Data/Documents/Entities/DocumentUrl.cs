namespace Lanlavik.Progiciel.Data.Documents.Entities
{
    /// <summary>
    /// Adresse d'un document de la plate-forme documentaire.
    /// </summary>
    public class DocumentUrl
    {
        /// <summary>
        /// Adresse à laquelle le document s'ouvre.
        /// </summary>
        public string Url { get; set; }
    }
}
