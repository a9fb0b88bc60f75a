using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Représente les échéances d'un contrat.
    /// </summary>
    [DataContract]
    public class EcheanceContratImport
    {
        /// <summary>
        /// La date de début de la période de facturation.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true)]
        public DateTime DateDebutPeriode { get; set; }

        /// <summary>
        /// Date d'émission de la facture.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = true)]
        public DateTime DateFacture { get; set; }

        /// <summary>
        /// La date de fin de la période de facturation.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = true)]
        public DateTime DateFinPeriode { get; set; }

        /// <summary>
        /// Montant de l'assurance incluse dans le module de facturation.
        /// option en fonction du paramétrage du contrat
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false)]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant du loyer dans l'échéance.
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false, Default = "0")]
        public decimal? MontantLoyer { get; set; }

        /// <summary>
        /// Montant de la prestation annexe dans le module de facturation.
        /// option en fonction du paramétrage du contrat
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = false)]
        public decimal? MontantPrestationAnnexe { get; set; }

        /// <summary>
        /// Le montant total de la taxe (comprenant les éventuelles TVAs non récupérées par l'entreprise).
        /// </summary>
        [DataMember]
        [Import(Order = 7, IsObligatoire = false)]
        public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Numéro d'échéance.
        /// </summary>
        [DataMember]
        [Import(Order = 8, IsObligatoire = false, Default = "0")]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Statut de l'échéance facturée, à facturer.
        /// </summary>
        [DataMember]
        [Import(Order = 9, IsObligatoire = false, Default = "0")]
        public EnumStatutEcheanceContrat StatutEcheanceContrat { get; set; }
    }
}
