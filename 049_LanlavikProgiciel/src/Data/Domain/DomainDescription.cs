namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Domaine (base applicative d'un client) : son identifiant et son nom.
    /// </summary>
    public class DomainDescription
    {
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Identifiant client du fournisseur (partenaire) du domaine.
        /// </summary>
        public string ProviderClientId { get; set; }
    }
}
