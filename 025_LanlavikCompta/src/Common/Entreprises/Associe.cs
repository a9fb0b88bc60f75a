using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Entreprises
{
    /// <summary>
    /// Classe regroupant les informations propres à un associé d'une société.
    /// </summary>
    [DataContract]
    public class Associe
    {
        /// <summary>
        /// Identifiant de l'association Associé/Entreprise.
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// @C U DATEDESC - (String) Date de description de l'associé.
        /// </summary>
        [DataMember]
        public DateTime DateDescription { get; set; }

        /// <summary>
        /// @C U TYPEDENO (Integer) Type de personne (PP, PM ou Etp)
        /// </summary>
        [DataMember]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeDenomination { get; set; }

        /// <summary>
        /// @C U NBPARTS - (String) Nombre de part en pleine propriété détenue par l'associé.
        /// </summary>
        [DataMember]
        public Nullable<decimal> NombrePartsAction { get; set; }

        /// <summary>
        /// @C U NBDROVOT - (String) Nombre®des parts® d'actions (de capital) ou de droits de vote. - Contribution B.I.C
        /// </summary>
        [DataMember]
        public Nullable<decimal> NbDroitsVote { get; set; }

        /// <summary>
        /// @C U ACTIMMO - (String) Pourcentage de détention indirecte de l'associé (Tiers porteur de l'associé).
        /// </summary>
        [DataMember]
        public Nullable<decimal> PourcDetentionIndirecte { get; set; }

        /// <summary>
        /// @C U ACTIMMOU - (String) Nombre de parts en nue-prorpriété
        /// </summary>
        [DataMember]
        public Nullable<decimal> NbPartsNuePropriete { get; set; }

        /// <summary>
        /// @C U ACTIMOB - (String) Nombre de parts en usufruit
        /// </summary>
        [DataMember]
        public Nullable<decimal> NbPartsUsufruit { get; set; }

        /// <summary>
        /// Pourcentage de détention de l'associé.
        /// </summary>
        [DataMember]
        public decimal PourcentageDetention { get; set; }

        /// <summary>
        /// Personne physique associée
        /// </summary>
        [DataMember]
        public PersonnePhysique PersonnePhysique { get; set; }

        /// <summary>
        /// Entreprise associée
        /// </summary>
        [DataMember]
        public Entreprise Entreprise { get; set; }

        /// <summary>
        /// Association avec un tiers (porteur...)
        /// </summary>
        [DataMember]
        public AssociationEntrepriseTiers Association { get; set; }

        /// <summary>
        /// Etablissement is the only related object without a description; like PersonnePhysique
        /// and Entreprise it can be null.
        /// </summary>
        [DataMember]
        public Etablissement Etablissement { get; set; }

        /// <summary>
        /// Valeur indiquant si l'associé est signataire liasse fiscale.
        /// </summary>
        [DataMember]
        public bool EstSignataire { get; set; }
    }
}
