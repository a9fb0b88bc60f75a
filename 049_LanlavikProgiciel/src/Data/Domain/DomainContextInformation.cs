namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Domaine proposé au démarrage : son identifiant, son jeu de données et son emplacement.
    /// </summary>
    public class DomainContextInformation
    {
        public int DomainId { get; set; }

        public string ClientId { get; set; }

        public string DataSetLabel { get; set; }

        /// <summary>
        /// Libellé donné au domaine par l'application.
        /// </summary>
        public string CustomLabel { get; set; }

        public DomainLocation DomainLocation { get; set; }
    }
}
