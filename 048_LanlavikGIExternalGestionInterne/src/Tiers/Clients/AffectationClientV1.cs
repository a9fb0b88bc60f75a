namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    /// <summary>
    /// Information d'un Affectation client
    /// </summary>
    [DataContract]
    public class AffectationClientV1
    {
        /// <summary>
        /// Identifiant de l'affectation
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Id
        {
            // Wire names are single letters; N is skipped between M and O. Changing a letter
            // breaks compatibility even when the property name stays the same.
            get; set;
        }

        /// <summary>
        /// Identifiant de la société
        /// </summary>
        [DataMember(Name = "B")]
        public Guid SocieteId { get; set; }

        /// <summary>
        /// Date d'entrée
        /// </summary>
        [DataMember(Name = "C")]
        public DateTime? DateEntree { get; set; }

        /// <summary>
        /// Date d'effet de l'entrée
        /// </summary>
        [DataMember(Name = "D")]
        public DateTime? DateEffetEntree { get; set; }

        /// <summary>
        /// Code du motif d'entrée
        /// </summary>
        [DataMember(Name = "E")]
        public string CodeMotifEntree { get; set; }

        /// <summary>
        /// Library des commentaires de l'entrée
        /// </summary>
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public List<string> CommentairesEntree { get; set; }

        /// <summary>
        /// Indique si le prescripteur est interne ou externe
        /// </summary>
        [DataMember(Name = "G")]
        public bool? EstPrescripteurInterne { get; set; }

        /// <summary>
        /// Prescripteur interne (Code Qualification, Code Société) ou externe (Libellé Prénom Nom du Prescripteur externe)
        /// </summary>
        [DataMember(Name = "H")]
        public string Prescripteur { get; set; }

        /// <summary>
        /// Date de départ
        /// </summary>
        [DataMember(Name = "I")]
        public DateTime? DateDepart { get; set; }

        /// <summary>
        /// Date d'effet du départ
        /// </summary>
        [DataMember(Name = "J")]
        public DateTime? DateEffetDepart { get; set; }

        /// <summary>
        /// Code du motif de sortie
        /// </summary>
        [DataMember(Name = "K")]
        public string CodeMotifDepart { get; set; }

        /// <summary>
        /// Library des commentaires de la sortie
        /// </summary>
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public List<string> CommentairesDepart { get; set; }

        /// <summary>
        /// Indique si la société est la société par défaut de l'affectation
        /// </summary>
        [DataMember(Name = "M")]
        public bool Defaut { get; set; }

        /// <summary>
        /// Délai de règlement pour l'acompte
        /// </summary>
        [DataMember(Name = "O")]
        public string DelaiReglementAcompte { get; set; }

        /// <summary>
        /// Délai de règlement pour le solde
        /// </summary>
        [DataMember(Name = "P")]
        public string DelaiReglementSolde { get; set; }

        /// <summary>
        /// Code modalité de paiement pour l'acompte
        /// </summary>
        [DataMember(Name = "Q")]
        public string CodeModalitePaiementAcompte { get; set; }

        /// <summary>
        /// Code modalité de paiement pour le solde
        /// </summary>
        [DataMember(Name = "R")]
        public string CodeModalitePaiementSolde { get; set; }

        /// <summary>
        /// Code modalité de paiement ponctuelle
        /// </summary>
        [DataMember(Name = "S")]
        public string CodeModalitePaiementPonctuelle { get; set; }
    }
}
