namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Informations centrées sur les coordonnées de l'entreprise
    /// </summary>
    [DataContract]
    public class CoordonneeClientV1
    {
        /// <summary>
        /// Site web de l'entreprise
        /// </summary>
        [DataMember]
        public string SiteWeb
        {
            // Every member uses its property name on the wire.
            get;set;
        }

        /// <summary>
        /// Email de l'entreprise
        /// </summary>
        [DataMember]
        public string Email
        {
            get;set;
        }

        /// <summary>
        /// Numéro de téléphone de l'entreprise
        /// </summary>
        [DataMember]
        public string TelephonePortable
        {
            get;set;
        }

        /// <summary>
        /// Télécopieur de l'entreprise
        /// </summary>
        [DataMember]
        public string Fax
        {
            get;set;
        }

        /// <summary>
        /// Téléphone fixe
        /// </summary>
        [DataMember]
        public string TelephoneFixe
        {
            get;set;
        }

        /// <summary>
        /// Adresse et coordonnées de correspondance de l'entreprise (valorisée quand typeadresse = autre)
        /// </summary>
        [DataMember]
        public AdresseV2 AdresseCorrespondance
        {
            // Documented as filled only when TypeAdresseCorrespondance means "autre". Otherwise it
            // may be null.
            get;set;
        }

        /// <summary>
        /// Adresse du siége de l'entreprise
        /// </summary>
        [DataMember]
        public AdresseV2 AdresseSiegeSocial
        {
            get; set;
        }

        /// <summary>
        /// Type de l'adresse de correspondance sélectionnée (0- Siege social, 1- Associé, 3- Autre)
        /// </summary>
        [DataMember]
        public string TypeAdresseCorrespondance
        {
            // Documented values are 0, 1 and 3, with 2 skipped. The value is a string, so compare
            // against "0", "1" and "3".
            get;set;
        }

        /// <summary>
        /// Identifiant l'associé concerné quand typeadresse = associé
        /// </summary>
        [DataMember]
        public Guid? IdAssocieAdresseCorrespondance
        {
            // Documented as set only when the correspondence address belongs to a shareholder.
            // Null otherwise.
            get;set;
        }
    }
}
