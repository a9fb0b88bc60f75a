using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    /// <summary>
    /// Mouvement de facture
    /// </summary>
    [DataContract]
    public class MouvementFacture
    {
        /// <summary>
        /// Id du mouvement
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Numéro du mouvement
        /// </summary>
        [DataMember]
        public int Numero { get; set; }

        /// <summary>
        /// Montant de l'apport mobilier facturé
        /// </summary>
        [DataMember]
        public decimal? ApportMobilierMontantFacture { get; set; }

        /// <summary>
        /// Avance de la contrepartie
        /// </summary>
        [DataMember]
        public int? AvanceContrepartie { get; set; }

        /// <summary>
        /// Avance
        /// </summary>
        [DataMember]
        public int? Avance { get; set; }

        /// <summary>
        /// Client
        /// </summary>
        [DataMember]
        public string Client { get; set; }

        /// <summary>
        /// Compte bancaire
        /// </summary>
        [DataMember]
        public string CompteBancaire { get; set; }

        /// <summary>
        /// Conversion
        /// </summary>
        [DataMember]
        public string Conversion { get; set; }

        /// <summary>
        /// Date du mouvement
        /// </summary>
        [DataMember]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }

        /// <summary>
        /// Date et heure de l'export
        /// </summary>
        [DataMember]
        public DateTime? DateHeureExport { get; set; }

        /// <summary>
        /// Date du traitement comptable
        /// </summary>
        [DataMember]
        public DateTime? DateTraitementComptable { get; set; }

        /// <summary>
        /// Devise
        /// </summary>
        [DataMember]
        public string Devise { get; set; }

        /// <summary>
        /// Document de la contrepartie
        /// </summary>
        [DataMember]
        public string DocumentContrepartie { get; set; }

        /// <summary>
        /// Id du premier mouvement
        /// </summary>
        [DataMember]
        public Guid? IdMouvement1 { get; set; }

        /// <summary>
        /// Id du second mouvement
        /// </summary>
        [DataMember]
        public Guid? IdMouvement2 { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Montant en euros
        /// </summary>
        [DataMember]
        public decimal? MontantEuro { get; set; }

        /// <summary>
        /// Montant en monnaie nationale
        /// </summary>
        [DataMember]
        public decimal? MontantMonnaieNationnale { get; set; }

        /// <summary>
        /// Nature du mouvement
        /// </summary>
        [DataMember]
        public NatureMouvement? NatureMouvement { get; set; }

        /// <summary>
        /// Numéro du document
        /// </summary>
        [DataMember]
        public string NumeroDocument { get; set; }

        /// <summary>
        /// Numéro de l'échéance
        /// </summary>
        [DataMember]
        public int? NumeroEcheance { get; set; }

        /// <summary>
        /// Règlement
        /// </summary>
        [DataMember]
        public int? Reglement { get; set; }

        /// <summary>
        /// Société
        /// </summary>
        [DataMember]
        public string Societe { get; set; }

        /// <summary>
        /// Indicateur de suppression
        /// </summary>
        [DataMember]
        public string Supprime { get; set; }

        /// <summary>
        /// Type de document
        /// </summary>
        [DataMember]
        public TypeDocument? TypeDocument { get; set; }

        /// <summary>
        /// Type de document de la contrepartie
        /// </summary>
        [DataMember]
        public TypeDocument? TypeDocumentContrepartie { get; set; }
    }
}
