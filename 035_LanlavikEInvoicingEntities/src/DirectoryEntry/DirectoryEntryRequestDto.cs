using Lanlavik.Data;

namespace Lanlavik.EInvoicing.Entities.DirectoryEntry
{
    /// <summary>DTO contenant les informations pour la récupération des entrées d'un annuaire</summary>
    public class GetDirectoryEntryRequestDto
    {
        /// <summary>Identifiant Cecurity de l'abonnement</summary>
        public string SubscriptionId { get; set; }

        /// <summary>
        /// Identifiant du client
        /// </summary>
        public string Identity { get; set; }

        /// <summary>
        /// mode de recherche de l'identifiant du client
        /// </summary>
        public string SearchMode { get; set; }
    }

    /// <summary>DTO contenant les informations pour la mise à jour d'une entrée d'un annuaire</summary>
    public class PatchDirectoryEntryRequestDto
    {
        /// <summary>Identifiant Cecurity de l'abonnement</summary>
        public string SubscriptionId { get; set; }

        /// <summary>Identifiant du client Cecurity à modifier</summary>
        public string EntryId { get; set; }
        
        /// <summary>Les informations du client à renvoyer</summary>
        public DirectoryEntryDto DirectoryEntry { get; set; }  
    }

    /// <summary>DTO contenant les informations pour la création d'une nouvelle entrée d'annuaire</summary>
    public class PostDirectoryEntryRequestDto
    {
        /// <summary>Identifiant Cecurity de l'abonnement</summary>
        public string SubscriptionId { get; set; }

        /// <summary>Les informations du client à renvoyer</summary>
        public DirectoryEntryDto DirectoryEntry { get; set; }
    }
}
