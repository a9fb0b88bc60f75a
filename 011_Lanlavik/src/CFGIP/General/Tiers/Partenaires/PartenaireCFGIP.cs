/*
 * Full partner record exchanged as a data contract: identity and naming, legal identifiers, flags,
 * contact and address, registration settings, client information, convention types and
 * conventions, perimeter, comment and account numbers. It nests ImmatriculationPartenaireCFGIP,
 * InformationsClient, PartenaireTypeConvention and Convention from this namespace. Wire names run
 * from A to Z, then ZA and ZB.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class PartenaireCFGIP
    {
        /// <summary>
        /// Id is the Key. As a non-nullable Guid, it holds Guid.Empty until assigned.
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; set; }

        [DataMember(Name = "B")]
        public String Code { get; set; }

        /// <summary>
        /// TypePartenaire is nullable but TypeDenomination is not, so only the former can be
        /// absent.
        /// </summary>
        [DataMember(Name = "C")]
        public Nullable<TypePartenaire> TypePartenaire { get; set; }

        [DataMember(Name = "D")]
        public TypeDenomination TypeDenomination { get; set; }

        [DataMember(Name = "E")]
        public String Denomination { get; set; }

        [DataMember(Name = "F")]
        public String Nom { get; set; }

        [DataMember(Name = "G")]
        public String Prenom { get; set; }

        [DataMember(Name = "H")]
        public String NomCommercial { get; set; }

        [DataMember(Name = "I")]
        public String FormeJuridique { get; set; }

        [DataMember(Name = "J")]
        public String Siren { get; set; }

        [DataMember(Name = "K")]
        public String NIC { get; set; }

        [DataMember(Name = "L")]
        public String RepertoireEDI { get; set; }

        [DataMember(Name = "M")]
        public Boolean DAS2 { get; set; }

        [DataMember(Name = "N")]
        public Boolean MontrerDansListe { get; set; }

        [DataMember(Name = "O")]
        public String Profession { get; set; }

        [DataMember(Name = "P")]
        public String Intervenant { get; set; }

        [DataMember(Name = "Q")]
        public Coordonnees Coordonnees { get; set; }

        [DataMember(Name = "R")]
        public Adresse Adresse { get; set; }

        [DataMember(Name = "S")]
        public ImmatriculationPartenaireCFGIP Immatriculation { get; set; }

        /// <summary>
        /// Titre is an optional Guid, while EtablissementId always holds one, Guid.Empty if never
        /// set.
        /// </summary>
        [DataMember(Name = "T")]
        public Nullable<Guid> Titre { get; set; }

        [DataMember(Name = "U")]
        public Guid EtablissementId { get; set; }

        [DataMember(Name = "V")]
        public InformationsClient InformationsClient { get; set; }

        /// <summary>
        /// DataContractSerializer runs no constructor and leaves members absent from the payload at
        /// their default, so these lists and the nested objects above can be null.
        /// </summary>
        [DataMember(Name = "W")]
        public List<PartenaireTypeConvention> TypeConventions { get; set; }

        [DataMember(Name = "X")]
        public List<Convention> Conventions { get; set; }

        [DataMember(Name = "Y")]
        public DateTime DateDescription { get; set; }

        [DataMember(Name = "Z")]
        public Guid? PerimetreId { get; set; }

        /// <summary>
        /// Ordinal name order places ZA and ZB after Z, so these two members are written last.
        /// </summary>
        [DataMember(Name = "ZA")]
        public String Commentaire { get; set; }

        [DataMember(Name = "ZB")]
        public List<String> ListeNumeroCompte { get; set; }
    }
}
