using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Prelevement)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicPrelevement
    {
        #region PROPRIETES



        /// <summary>
        /// Contrat passé entre un prendre d’ordre (Créancier) et une banque.
        /// </summary>
        [DataMember]
        public string IdentifiantBancaireCreancier { get; set; }


        /// <summary>
        /// Référence de facturation destinée au prenneur d’ordre (créancier) afin de pouvoir identifier les prélèvements.
        /// </summary>
        [DataMember]
        public string ReferencePaiement { get; set; }


        /// <summary>
        /// Devise de la TVA
        /// </summary>
        [DataMember]
        public IdentifiantDevise? CodeDeviseTVA { get; set; }


        /// <summary>
        /// Devise de facturation
        /// </summary>
        [DataMember]
        public IdentifiantDevise? CodeDeviseFacturation { get; set; }


        /// <summary>
        /// Beneficiaire
        /// </summary>
        [DataMember]
        public FacturXParamsBasicBeneficiaire Beneficiaire { get; set; }


        /// <summary>
        /// Instruction de paiement (moyen, numéro IBAN banque, BIC banque, nom du compte bancaire, nom de la banque)
        /// </summary>
        [DataMember]
        public FacturXParamsBasicInstructionsPaiement InstructionsPaiement { get; set; }


        /// <summary>
        /// Permet de regrouper les lignes qui ont la même base d'imposition. Utilisé pour la TVA.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicVentilationTVA> VentilationsTVA { get; set; }


        /// <summary>
        /// (Optionnel) Dates de début et de fin de période de facturation
        /// </summary>
        [DataMember]
        public FacturXParamsBasicPeriodeFacturation PeriodeFacturation { get; set; }


        /// <summary>
        /// Remises applicables au niveau du document de la facture
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicRemisesDocument> RemisesDocument { get; set; }


        /// <summary>
        /// Charges/Frais (ligne de facture ou la totalité du document)
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicChargesFraisDocument> ChargesFraisDocument { get; set; }


        /// <summary>
        /// Condition de reglement
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicConditionsPaiement> ConditionsPaiement { get; set; }


        /// <summary>
        /// Montants totaux pour le document
        /// </summary>
        [DataMember]
        public FacturXParamsBasicTotauxDocument TotauxDocument { get; set; }


        /// <summary>
        /// Référence de la facture anterieure corrigée.
        /// </summary>
        [DataMember]
        public FacturXParamsBasicReferenceFactureAnterieure ReferenceFactureAnterieure { get; set; }


        /// <summary>
        /// Les références doivent être saisies par ordre de priorité décroissant (COPY buyer's internal control data element values to this element for agent invoices)
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicReferenceComptableAcheteur> ReferencesComptableAcheteur { get; set; }
        #endregion
    }
}
