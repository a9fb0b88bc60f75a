/*
 * Flattened view of one loan for consultation. It holds the business object in Metier and its
 * radical in Radical, beside copied values: schedule settings per component (capital, interest,
 * insurance, other fees), next and last installment amounts, capital maturity buckets, deferred
 * installments, visa data, accounts, analytic allocations, per-situation cumulatives and
 * installment rows. Nothing keeps these copies in step with Metier, so whoever builds the view
 * sets each one. Lists start null, non-nullable dates default to DateTime.MinValue and
 * non-nullable amounts to zero, so an unset value looks like a real zero.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class EmpruntConsultationVisuel
	{
        #region Proprietes métier
        /// <summary>
        /// Nullable, unlike Compte; the allocation lines themselves are held separately in
        /// Affectations.
        /// </summary>
        public Guid? AnalytiqueId { get; set; }
        public bool? AssuranceDansVersementConstant { get; set; }
        public string AutresFrais { get; set; }
        public bool? AutresFraisDansVersementConstant { get; set; }
        /// <summary>
        /// Insurance and other-fee settings are all nullable, while the matching capital and
        /// interest settings further down are not, so readers must handle null here.
        /// </summary>
        public EnumBaseCalculEmprunt? BaseCalculAssurances { get; set; }
        public EnumBaseCalculEmprunt? BaseCalculAutresFrais { get; set; }
        public DonneesCalculeesEmpruntConsultationEmprunt Calcul { get; set; }
        /// <summary>
        /// The entered remaining capital is nullable, while the theoretical one below always holds
        /// a value, zero if never set.
        /// </summary>
        public decimal? CapitalRestantDuSaisi { get; set; }
        public decimal CapitalRestantDuTheorique { get; set; }
        public EnumCategorieEmprunt Categorie { get; set; }
        public string Commentaire { get; set; }
        /// <summary>
        /// Account Guid only; the account object is in EntiteCompte and the radical code in
        /// RadicalCompte, each set on its own.
        /// </summary>
        public Guid Compte { get; set; }
        public bool? CompteAttenteIndividualise { get; set; }
        public DateTime? Date1ereEcheanceAssurance { get; set; }
        public DateTime? Date1ereEcheanceAutresFrais { get; set; }
        /// <summary>
        /// Capital and interest first-installment dates are required values, unlike the nullable
        /// insurance and fee dates above.
        /// </summary>
        public DateTime Date1ereEcheanceCapital { get; set; }
        public DateTime Date1ereEcheanceInterets { get; set; }
        public DateTime? DateDerniereEcheanceAssurances { get; set; }
        public DateTime? DateDerniereEcheanceAutresFrais { get; set; }
        public DateTime? DateDerniereEcheanceInterets { get; set; }
        public DateTime DateModifAnalytique { get; set; }
        public DateTime DateModifCriteresEcheancier { get; set; }
        public DateTime DateModifDescription { get; set; }
        public DateTime DateModifEcheancier { get; set; }
        public DateTime? DateProchaineEcheanceAssurances { get; set; }
        public DateTime? DateProchaineEcheanceAutresFrais { get; set; }
        public DateTime? DateProchaineEcheanceInterets { get; set; }
        public DateTime DateRealisation { get; set; }
        public string DureeRestante { get; set; }
        /// <summary>
        /// Deferred amounts per component, zero by default; capitalised interest is tracked
        /// separately in EcheancesReporteesInteretsCapitalises.
        /// </summary>
        public decimal EcheancesReporteesAssurances { get; set; }
        public decimal EcheancesReporteesAutresFrais { get; set; }
        public decimal EcheancesReporteesCapital { get; set; }
        public decimal EcheancesReporteesInterets { get; set; }
        public bool EcheancesToutesRemboursees { get; set; }
        public CompteEmprunt EntiteCompte { get; set; }
        public ObjetEmprunt EntiteObjet { get; set; }
        public Guid ExerciceCreationId { get; set; }
        public decimal? FraisDossier { get; set; }
        public bool GestionEngagements { get; set; }
        public string Groupe { get; set; }
        [Key]
        public Guid Id { get; set; }
        public bool InteretsNonDeductibles { get; set; }
        public bool InteretsPayesFinMois { get; set; }
        public int? JourPaiementAssurance { get; set; }
        public int? JourPaiementAutresFrais { get; set; }
        public string Libelle { get; set; }
        /// <summary>
        /// Business loan behind this view; the flattened properties are copies and can drift from
        /// it if either side changes.
        /// </summary>
        public Emprunt Metier{ get; set; }
        public EnumModeAmortissementEmprunt ModeAmortissement { get; set; }
        public EnumModeRemboursementEmprunt ModeRemboursement { get; set; }
        public decimal? MontantAssurancesCourantPourDerniereEcheance { get; set; }
        public decimal? MontantAssurancesDerniereEcheancePeriode { get; set; }
        public decimal? MontantAssurancesProchaineEcheance { get; set; }
        public decimal? MontantAutresFraisCourantPourDerniereEcheance { get; set; }
        public decimal? MontantAutresFraisDerniereEcheancePeriode { get; set; }
        public decimal? MontantAutresFraisProchaineEcheance { get; set; }
        public decimal? MontantCapitalDerniereEcheancePeriode { get; set; }
        /// <summary>
        /// Capital split into three maturity buckets, none nullable; no rule here makes them add up
        /// to any other amount.
        /// </summary>
        public decimal MontantCapitalEntreUnAnEtCinqAns { get; set; }
        public decimal MontantCapitalMoinsUnAn { get; set; }
        public decimal MontantCapitalPlusDeCinqAns { get; set; }
        public decimal? MontantCapitalProchaineEcheance { get; set; }
        public decimal? MontantDernierDeblocageCapitalPeriode { get; set; }
        public decimal MontantEmprunte { get; set; }
        public decimal? MontantInteretsDerniereEcheancePeriode { get; set; }
        public decimal? MontantInteretsProchaineEcheance { get; set; }
        public decimal? MontantTotalDerniereEcheancePeriode { get; set; }
        public decimal? MontantTotalProchaineEcheance { get; set; }
        public decimal? MontantVersementConstant { get; set; }
        public decimal? MontantVersementForce { get; set; }
        public int? NombreEcheanceDiffere { get; set; }
        public int NombrePeriodes { get; set; }
        /// <summary>
        /// Analytic allocation lines, null until assigned.
        /// </summary>
        public List<LigneAffectationAnalytique> Affectations { get; set; }
        public string Numero { get; set; }
        public int NumeroOrdre { get; set; }
        public Guid? Objet { get; set; }
        public string OrganismePreteur { get; set; }
        public EnumPeriodiciteEmprunt? PeriodiciteAssurances { get; set; }
        public EnumPeriodiciteEmprunt? PeriodiciteAutresFrais { get; set; }
        public EnumPeriodiciteEmprunt PeriodiciteCapital { get; set; }
        public decimal? PourcentageDeductibilite { get; set; }
        public EnumProvenanceEmprunt Provenance { get; set; }
        #endregion

        /// <summary>
        /// Business radical of this loan, with its code kept separately as a plain string in
        /// RadicalCompte.
        /// </summary>
        public RadicalConsultationEmprunt Radical { get; set; }
        public string RadicalCompte { get; set; }
        public bool Simulation { get; set; }
        #region propriétés venant des Engagements
        /// <summary>
        /// Nullable, so a missing balance stays distinct from a zero balance.
        /// </summary>
        public decimal? SoldeCompteAttente { get; set; }
        #endregion

        /// <summary>
        /// Rates for the last installment; all three are nullable, unlike TypeTaux below.
        /// </summary>
        public decimal? TauxAssurancesCourantPourDerniereEcheance { get; set; }
        public decimal? TauxAutresFraisCourantPourDerniereEcheance { get; set; }
        public decimal? TauxInteretsCourantPourDerniereEcheance { get; set; }
        public EnumTypeDiffereEmprunt TypeDiffere { get; set; }
        public EnumTypePaiementEmprunt? TypePaiementAssurances { get; set; }
        public EnumTypePaiementEmprunt? TypePaiementAutresFrais { get; set; }
        public EnumTypePaiementEmprunt TypePaiementInterets { get; set; }
        public EnumTypeTauxEmprunt TypeTaux { get; set; }
        #region Visa utilisateur
        /// <summary>
        /// Per-loan visa fields in the same shape as VisaModuleEmpruntConsultationVisuel: pose and
        /// retrait each carry a collaborator and a nullable date, while VisaTypePose is not
        /// nullable and defaults to the enum's zero value.
        /// </summary>
        public string VisaCollaborateurPose { get; set; }
        public string VisaCollaborateurRetrait { get; set; }
        public DateTime? VisaDatePose { get; set; }
        public DateTime? VisaDateRetrait { get; set; }
        public EnumTypeVisa VisaTypePose { get; set; }
        #endregion
        public bool IndicateurDocumentsAssocies { get; set; }
        public bool PasSeulPourLeCompteCapital { get; set; }

        /// <summary>
        /// Each account is given twice, as a code string and a nullable Guid, and nothing here
        /// keeps the pair consistent.
        /// </summary>
        public string CompteAttente { get; set; }
        public Guid? CompteAttenteId { get; set; }
        public string CompteBanque { get; set; }
        public Guid? CompteBanqueId { get; set; }
        public DateTime? DateDerniereEcheanceEmprunt { get; set; }
        public decimal EcheancesReporteesInteretsCapitalises { get; set; }
        /// <summary>
        /// Per-period next and last amounts, set beside the similarly named properties above such
        /// as MontantInteretsProchaineEcheance; both sets are nullable and nothing here derives one
        /// from the other.
        /// </summary>
        public decimal? MontantInteretsProchaineEcheanceInteretsPeriode { get; set; }
        public decimal? MontantAssurancesProchaineEcheanceAssurancesPeriode { get; set; }
        public decimal? MontantAutresFraisProchaineEcheanceAutresFraisPeriode { get; set; }
        public decimal? MontantInteretsDerniereEcheanceInteretsPeriode { get; set; }
        public decimal? MontantAssurancesDerniereEcheanceAssurancesPeriode { get; set; }
        public decimal? MontantAutresFraisDerniereEcheanceAutresFraisPeriode { get; set; }
        /// <summary>
        /// One cumulative pair per situation, matched through SituationId; null until assigned.
        /// </summary>
        public List<CumulMontantConsultationVisuel> CumulMontantParSituation { get; set; }

        /// <summary>
        /// Associate linked to the loan, null when none is set.
        /// </summary>
        public AssocieConsultationVisuel Associe { get; set; }
        /// <summary>
        /// Installment rows for display, null until assigned.
        /// </summary>
        public List<DetailEcheanceConsultationVisuel> Echeances { get; set; }
    }
}
