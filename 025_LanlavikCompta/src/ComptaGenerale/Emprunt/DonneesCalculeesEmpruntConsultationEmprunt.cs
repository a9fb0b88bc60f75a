using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Données calculées pour une consultation via un webservice lié à un emprunt
    /// </summary>
    [DataContract]
    public class DonneesCalculeesEmpruntConsultationEmprunt
    {
        /// <summary>
        /// Correspond au capital restant dû pour toutes les situations confondues au 31/12/N
        /// </summary>
        [DataMember]
        public decimal CapitalRestantDu { get; set; }

        /// <summary>
        /// Contient la date du dernier déblocage de capital (cpt caractéristique)
        /// </summary>
        [DataMember]
        public DateTime? DateDernierDeblocageCapital { get; set; }

        /// <summary>
        /// La date de l'échéance de périodicité précédent le 01/01/N+1
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Contient la date d'échéance de la dernière période de l'emprunt en assurance
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheancePeriodeAssurance { get; set; }

        /// <summary>
        /// Contient la date d'échéance de la dernière période de l'emprunt en autres frais
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheancePeriodeAutresFrais { get; set; }

        /// <summary>
        /// Contient la date d'échéance de la dernière période de l'emprunt en intérêt
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheancePeriodeInteret { get; set; }

        /// <summary>
        /// Contient la date de l'échéance suivant le 01/01/N+1
        /// </summary>
        [DataMember]
        public DateTime? DateProchaineEcheance { get; set; }

        /// <summary>
        /// Contient la date de l'échéance suivant le 01/01/N+1 en assurance
        /// </summary>
        [DataMember]
        public DateTime? DateProchaineEcheanceAssurance { get; set; }

        /// <summary>
        /// Contient la date de l'échéance suivant le 01/01/N+1 en autres frais
        /// </summary>
        [DataMember]
        public DateTime? DateProchaineEcheanceAutreFrais { get; set; }

        /// <summary>
        /// Contient la date de l'échéance suivant le 01/01/N+1 en intérêt
        /// </summary>
        [DataMember]
        public DateTime? DateProchaineEcheanceInteret { get; set; }

        /// <summary>
        /// Contient la durée restante de la période de l'emprunt
        /// </summary>
        [DataMember]
        public string DureeRestante { get; set; }

        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Contient le montant de la dernière échéance de période des assurances
        /// </summary>
        [DataMember]
        public decimal? MontantAssurancesCourantPourDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Contient le montant de la dernière échéance de période des autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantAutresFraisCourantPourDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Correspond au montant de capital à rembourse de N+1 à N+5
        /// </summary>
        [DataMember]
        public decimal MontantCapital1A5ans { get; set; }

        /// <summary>
        /// Correspond au montant de capital restant à rembourser à moins d'un an
        /// </summary>
        [DataMember]
        public decimal MontantCapitalMoins1An { get; set; }

        /// <summary>
        /// Correspond au montant de capital à rembourser au-delà de N+5
        /// </summary>
        [DataMember]
        public decimal MontantCapitalPlus5Ans { get; set; }

        /// <summary>
        /// Contient le montant du dernier déblocage de capital (cpt caractéristique)
        /// </summary>
        [DataMember]
        public decimal? MontantDernierDeblocageCapital { get; set; }

        /// <summary>
        /// Contient le montant du dernier versement (constant)
        /// </summary>
        [DataMember]
        public decimal? MontantVersementConstant { get; set; }

        /// <summary>
        /// Identifiant du radical
        /// </summary>
        [DataMember]
        public Guid RadicalCompte { get; set; }

        /// <summary>
        /// Correspond au solde du compte attente
        /// </summary>
        [DataMember]
        public decimal SoldeCompteAttente { get; set; }

        /// <summary>
        /// Contient le taux du dernier déblocage assurances
        /// </summary>
        [DataMember]
        public decimal? TauxAssurancesCourantPourDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Contient le taux du dernier déblocage autres frais
        /// </summary>
        [DataMember]
        public decimal? TauxAutresFraisCourantPourDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Contient le taux du dernier déblocage intérêts (taux variable)
        /// </summary>
        [DataMember]
        public decimal? TauxInteretsCourantPourDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Contient la date à laquelle l'échéance a eu lieu (si comptabilisée) en capital
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheanceEmprunt { get; set; }

        /// <summary>
        /// Contient la date à laquelle l'échéance a eu lieu (si comptabilisée) sur les intérêts avant la période d'interets
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheanceAvantPeriodeInterets { get; set; }

        /// <summary>
        /// Contient la date à laquelle l'échéance a eu lieu (si comptabilisée) sur les assurances avant la période d'assurances
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheanceAvantPeriodeAssurances { get; set; }

        /// <summary>
        /// Contient la date à laquelle l'échéance a eu lieu (si comptabilisée) sur les autres frais avant la période d'autre frais
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereEcheanceAvantPeriodeAutresFrais { get; set; }

        /// <summary>
        /// Contient le montant de la prochaine échéance intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantProchaineEcheanceInterets { get; set; }

        /// <summary>
        /// Contient le montant de la prochaine échéance assurances
        /// </summary>
        [DataMember]
        public decimal? MontantProchaineEcheanceAssurances { get; set; }

        /// <summary>
        /// Contient le montant de la prochaine échéance autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantProchaineEcheanceAutresFrais { get; set; }

        /// <summary>
        /// Contient le montant des intérêts sur la dernière période
        /// </summary>
        [DataMember]
        public decimal? MontantDerniereEcheancePeriodeInterets { get; set; }

        /// <summary>
        /// Contient le montant des assurances sur la dernière période
        /// </summary>
        [DataMember]
        public decimal? MontantDerniereEcheancePeriodeAssurances { get; set; }

        /// <summary>
        /// Contient le montant des autres frais sur la dernière période
        /// </summary>
        [DataMember]
        public decimal? MontantDerniereEcheancePeriodeAutresFrais { get; set; }

        /// <summary>
        /// Contient le montant des échéances sur la dernière période suivant le type d'expression
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt MontantDerniereEcheancePeriode { get; set; }

        /// <summary>
        /// Contient le montant des échéances réalisées suivant le type d'expression
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt EcheancesRealisees { get; set; }

        /// <summary>
        /// Contient le montant des échéances prévues suivant le type d'expression
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt EcheancesPrevues { get; set; }

        /// <summary>
        /// Contient le montant des valeurs de compte comptabilité (valeurs officielles)
        /// </summary>
        [DataMember]
        public ValeurParSituationConsultationEmprunt ValeursModuleComptabiliteGenerale { get; set; }

        /// <summary>
        /// Contient le montant des valeurs de compte emprunt (valeurs non officielles)
        /// </summary>
        [DataMember]
        public ValeurParSituationConsultationEmprunt ValeursModuleEmprunt { get; set; }

        /// <summary>
        /// Contient les échéances reportées suivant le type d'expression
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt EcheancesReportees { get; set; }

        /// <summary>
        /// Contient le montant de la prochaine échéance
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt MontantProchaineEcheance { get; set; }

        /// <summary>
        /// Contient le montant des échéances comptabilisées suivant le type d'expression
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt EcheancesComptabilisees { get; set; }

        /// <summary>
        /// Contient le montant des échéances en retard suivant le type d'expression
        /// </summary>
        [DataMember]
        public TotalEcheancesConsultationEmprunt EcheancesRetard { get; set; }
    }
}
