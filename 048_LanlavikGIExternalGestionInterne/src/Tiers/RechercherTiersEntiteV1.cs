using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant un tiers V1
    /// </summary>
    public class RechercherTiersEntiteV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant unique du tiers
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Obtient ou définit le titre du tiers
        /// </summary>
        public string Titre { get; set; }
        /// <summary>
        /// Obtient ou définit la dénomination du tiers
        /// <remarks>Vaut "Nom + Prénom" si personne physique</remarks>
        /// </summary>
        public string Denomination { get; set; }
        /// <summary>
        /// Obtient ou définit le nom du tiers
        /// <remarks>Vaut denomination si personne morale</remarks>
        /// </summary>
        public string Nom { get; set; }
        /// <summary>
        /// Obtient ou définit le prenom du tiers
        /// <remarks>Vaut <c>null</c> si personne morale</remarks>
        /// </summary>
        public string Prenom { get; set; }
        /// <summary>
        /// Obtient ou définit l'adresse principale du tiers
        /// </summary>
        public string Adresse1 { get; set; }
        /// <summary>
        /// Obtient ou définit le code postal principal du tiers
        /// </summary>
        public string CodePostal1 { get; set; }
        /// <summary>
        /// Obtient ou définit la commune principale du tiers
        /// </summary>
        public string Commune1 { get; set; }
        /// <summary>
        /// Obtient ou définit l'adressse secondaire du tiers
        /// </summary>
        public string Adresse2 { get; set; }
        /// <summary>
        /// Obtient ou définit le code postal secondaire du tiers
        /// </summary>
        public string CodePostal2 { get; set; }
        /// <summary>
        /// Obtient ou définit la commune secondaire du tiers
        /// </summary>
        public string Commune2 { get; set; }
        /// <summary>
        /// Obtient ou définit l'email du tiers
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Obtient ou définit le téléphone fixe du tiers
        /// </summary>
        public string TelephoneFixe { get; set; }
        /// <summary>
        /// Obtient ou définit le téléphone portable du tiers
        /// </summary>
        public string TelephonePortable { get; set; }
        /// <summary>
        /// Obtient ou définit le fax du tiers
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// Obtient ou définit le code client du tiers
        /// </summary>
        /// <remarks>Vaut <c>null</c> si ce n'est pas un client</remarks>
        public string CodeClient { get; set; }
        /// <summary>
        /// Obtient ou définit le code collaborateur du tiers
        /// </summary>
        /// <remarks>Vaut <c>null</c> si ce n'est pas un collaborateur</remarks>
        public string CodeCollaborateur { get; set; }
        /// <summary>
        /// Obtient ou définit le partenaire du tiers
        /// </summary>
        /// <remarks>Vaut <c>null</c> si ce n'est pas un partenaire</remarks>
        public string CodePartenaire { get; set; }
        /// <summary>
        /// Obtient ou définit le type du tiers
        /// </summary>
        public RechercherTiersTypeTiersV1 TypeTiers { get; set; }
        /// <summary>
        /// Obtient ou définit la visibilité du tiers
        /// </summary>
        public RechercherTiersTypeTiersV1 VisibiliteTiers { get; set; }
        /// <summary>
        /// Obtient ou définit le type du partenaire
        /// </summary>
        public Nullable<RechercherTiersTypePartenaireV1> TypePartenaire { get; set; }
    }
}
