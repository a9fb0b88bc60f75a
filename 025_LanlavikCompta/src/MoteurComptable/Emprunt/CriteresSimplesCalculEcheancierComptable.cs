using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Critères simples du calcul de l'échéancier d'un emprunt
    /// </summary>
    [DataContract]
    public class CriteresSimplesCalculEcheancierComptable
    {
        /// <summary>
        /// Montant emprunté
        /// </summary>
        [DataMember]
        public decimal MontantEmprunte { get; set; }

        /// <summary>
        /// Date de réalisation (versement des fonds)
        /// </summary>
        [DataMember]
        public DateTime DateRealisation { get; set; }

        /// <summary>
        /// Mode d'amortissement
        /// </summary>
        [DataMember]
        public EnumModeAmortissementEmprunt ModeAmortissement { get; set; }

        /// <summary>
        /// Périodicité du capital et des intérêts
        /// </summary>
        [DataMember]
        public EnumPeriodiciteEmprunt PeriodiciteCapital { get; set; }

        /// <summary>
        /// Nombre de périodes de remboursement du capital
        /// </summary>
        [DataMember]
        public int NombrePeriodes { get; set; }

        /// <summary>
        /// Date de la première échéance de capital
        /// </summary>
        [DataMember]
        public DateTime DatePremiereEcheanceCapital { get; set; }

        /// <summary>
        /// Date de la première échéance d'intérêts
        /// </summary>
        [DataMember]
        public DateTime DatePremiereEcheanceInterets { get; set; }

        /// <summary>
        /// Type de paiement des intérêts
        /// </summary>
        [DataMember]
        public EnumTypePaiementEmprunt TypePaiementInterets { get; set; }

        /// <summary>
        /// Paiement le dernier jour du mois
        /// </summary>
        [DataMember]
        public bool PaiementDernierJourMois { get; set; }

        /// <summary>
        /// Type de différé
        /// </summary>
        [DataMember]
        public EnumTypeDiffereEmprunt? TypeDiffere { get; set; }

        /// <summary>
        /// Capitalisation des intérêts en fin de différé
        /// </summary>
        [DataMember]
        public bool CapitalisationFinDiffere { get; set; }

        /// <summary>
        /// Gestion des déblocages de capital
        /// </summary>
        [DataMember]
        public bool GestionDeblocages { get; set; }

        /// <summary>
        /// Montant du versement forcé
        /// </summary>
        [DataMember]
        public decimal? MontantVersementForce { get; set; }

        /// <summary>
        /// Nombre de jours de l'année de calcul des intérêts
        /// </summary>
        [DataMember]
        public int NombreJours { get; set; }
    }
}
