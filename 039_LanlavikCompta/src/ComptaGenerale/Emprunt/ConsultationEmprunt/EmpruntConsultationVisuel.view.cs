/*
 * Declares the static property descriptors through which EmpruntConsultationVisuelView exposes an
 * EmpruntConsultationVisuel entity, with one field per exposed value, list, reference or context
 * item. Each descriptor is generic over the entity type and this view type, and most also carry
 * the CLR type of the value, so the type read through a descriptor is fixed at compile time.
 * Because they are static, all view instances share them, and the readonly ones can be assigned
 * only during the class's static initialization. The class derives from EntityViewBase of the same
 * entity type and also implements IGedInterop.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    using System;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
    using Lanlavik.Compta.MoteurComptable.Emprunt;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;

    public partial class EmpruntConsultationVisuelView : EntityViewBase<EmpruntConsultationVisuel>, IGedInterop
    {
        /// <summary>
        /// EmpruntConsultationVisuelViewInstance is the only EntityInstanceProperty here and takes
        /// no value type argument, unlike the value, list and reference descriptors that follow.
        /// </summary>
        public static readonly EntityInstanceProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView> EmpruntConsultationVisuelViewInstance;
        /// <summary>
        /// IdProperty uses a non-nullable Guid, so reads through it always return a Guid value
        /// rather than null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid> IdProperty;
        /// <summary>
        /// These flag descriptors use plain bool and therefore have exactly two states, unlike the
        /// bool? descriptors further down.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool> SimulationProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool> IndicateurDocumentsAssociesProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool> PasSeulPourLeCompteCapitalProperty;
        /// <summary>
        /// LibelleProperty and NumeroProperty carry strings, so, unlike the value-type descriptors,
        /// null is a possible value.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> LibelleProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> NumeroProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool> EcheancesToutesRembourseesProperty;
        /// <summary>
        /// MontantEmprunteProperty is a non-nullable decimal, while MontantVersementForceProperty
        /// and SoldeCompteAttenteProperty below are decimal? and can report no value.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantEmprunteProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantVersementForceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> SoldeCompteAttenteProperty;
        /// <summary>
        /// The four DateModif descriptors and DateRealisationProperty all use non-nullable
        /// DateTime, so each always yields a date.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> DateRealisationProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> DateModifDescriptionProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> DateModifAnalytiqueProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> DateModifEcheancierProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> DateModifCriteresEcheancierProperty;
		/// <summary>
		/// NumeroOrdreProperty is a plain int, so it always yields a number, never null.
		/// </summary>
		public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int> NumeroOrdreProperty;
        /// <summary>
        /// FraisDossierProperty is decimal?, so code reading it must handle null as well as zero.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> FraisDossierProperty;
        /// <summary>
        /// InteretsNonDeductiblesProperty is bool?, giving three states (true, false, null), and a
        /// null check is needed before treating it as a flag.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool?> InteretsNonDeductiblesProperty;
        /// <summary>
        /// NombrePeriodesProperty is a non-nullable int, whereas NombreEcheanceDiffereProperty two
        /// lines down is int? and may be null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int> NombrePeriodesProperty;
        /// <summary>
        /// The first-installment dates for capital (here) and for interest (two lines down) are
        /// non-nullable DateTime, while the matching dates for assurance and autres frais are
        /// DateTime?.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> Date1ereEcheanceCapitalProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int?> NombreEcheanceDiffereProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime> Date1ereEcheanceInteretsProperty;
        /// <summary>
        /// InteretsPayesFinMoisProperty is a plain bool, unlike the bool? DansVersementConstant
        /// flags of the assurance and autres frais groups.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool> InteretsPayesFinMoisProperty;
        /// <summary>
        /// The assurance group (DansVersementConstant, Date1ereEcheance, JourPaiement) is fully
        /// nullable, matching the autres frais group below, while the corresponding capital and
        /// interest descriptors are not nullable.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool?> AssuranceDansVersementConstantProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> Date1ereEcheanceAssuranceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int?> JourPaiementAssuranceProperty;
        /// <summary>
        /// AutresFraisProperty is a string, while the other autres frais descriptors next to it are
        /// nullable value types.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> AutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool?> AutresFraisDansVersementConstantProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> Date1ereEcheanceAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int?> JourPaiementAutresFraisProperty;
        /// <summary>
        /// CapitalRestantDuTheoriqueProperty is a non-nullable decimal, while
        /// CapitalRestantDuSaisiProperty below is decimal? and can be null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> CapitalRestantDuTheoriqueProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> PourcentageDeductibiliteProperty;
        /// <summary>
        /// GestionEngagementsProperty is a plain bool with two states only.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool> GestionEngagementsProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> CapitalRestantDuSaisiProperty;
        /// <summary>
        /// PeriodiciteCapitalProperty is non-nullable, but the autres frais and assurances
        /// periodicities are nullable, following the same split as the first-installment dates.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumPeriodiciteEmprunt> PeriodiciteCapitalProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumPeriodiciteEmprunt?> PeriodiciteAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumPeriodiciteEmprunt?> PeriodiciteAssurancesProperty;
        /// <summary>
        /// OrganismePreteurProperty, GroupeProperty and CommentaireProperty are string descriptors,
        /// so each may be null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> OrganismePreteurProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> GroupeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> CommentaireProperty;
        /// <summary>
        /// The type-of-payment descriptors follow one pattern: the assurance (here) and autres
        /// frais ones are nullable, and the interest one is not.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypePaiementEmprunt?> TypePaiementAssurancesProperty;
        /// <summary>
        /// ObjetProperty exposes a Guid? and EntiteObjetProperty exposes an ObjetEmprunt under a
        /// related name; no code here links the two values.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid?> ObjetProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, ObjetEmprunt> EntiteObjetProperty;
        /// <summary>
        /// ModeAmortissementProperty and ModeRemboursementProperty use non-nullable enums, so each
        /// always yields one of the enum's values.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumModeAmortissementEmprunt> ModeAmortissementProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypePaiementEmprunt?> TypePaiementAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumModeRemboursementEmprunt> ModeRemboursementProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypePaiementEmprunt> TypePaiementInteretsProperty;
        /// <summary>
        /// TypeDiffereProperty is a non-nullable enum, while NombreEcheanceDiffereProperty is int?,
        /// so reading one does not guarantee a value for the other.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypeDiffereEmprunt> TypeDiffereProperty;
        /// <summary>
        /// RadicalCompteProperty (string), CompteProperty (non-nullable Guid) and
        /// EntiteCompteProperty (CompteEmprunt) form a group; no code here ties their values
        /// together.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> RadicalCompteProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid> CompteProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, CompteEmprunt> EntiteCompteProperty;
		/// <summary>
		/// AffectationsProperty is a list descriptor whose extra type pair gives each
		/// LigneAffectationAnalytique item its own LigneAffectationAnalytiqueView.
		/// </summary>
		public static readonly EntityListProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView> AffectationsProperty; 
		/// <summary>
		/// CompteAttente and CompteBanque each have a string descriptor and a Guid? Id descriptor,
		/// so either the text or the identifier can be absent on its own.
		/// </summary>
		public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> CompteAttenteProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid?> CompteAttenteIdProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> CompteBanqueProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid?> CompteBanqueIdProperty;
        /// <summary>
        /// CategorieProperty and TypeTauxProperty use non-nullable enums, while
        /// CompteAttenteIndividualiseProperty between them is bool? with three states.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumCategorieEmprunt> CategorieProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, bool?> CompteAttenteIndividualiseProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypeTauxEmprunt> TypeTauxProperty;
        /// <summary>
        /// The two BaseCalcul descriptors are nullable enums, matching the nullable autres frais
        /// and assurance groups above.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumBaseCalculEmprunt?> BaseCalculAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumBaseCalculEmprunt?> BaseCalculAssurancesProperty;
        /// <summary>
        /// AssocieProperty is the only EntityReferenceProperty here; it exposes a single
        /// AssocieConsultationVisuel through its own view type rather than a list or scalar.
        /// </summary>
        public static readonly EntityReferenceProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, AssocieConsultationVisuel, AssocieConsultationVisuelView> AssocieProperty;
        /// <summary>
        /// These last-installment amount and rate descriptors are all decimal?, so each can report
        /// no value independently of the others.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantDernierDeblocageCapitalPeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> TauxInteretsCourantPourDerniereEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> TauxAssurancesCourantPourDerniereEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> TauxAutresFraisCourantPourDerniereEcheanceProperty;
        /// <summary>
        /// ExerciceCreationIdProperty is a non-nullable Guid and ProvenanceProperty a non-nullable
        /// enum, so both always yield a value.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid> ExerciceCreationIdProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumProvenanceEmprunt> ProvenanceProperty;
        /// <summary>
        /// DateDerniereEcheanceEmpruntProperty is DateTime?, unlike the non-nullable
        /// DateRealisation and first-installment dates for capital and interest.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateDerniereEcheanceEmpruntProperty;
        /// <summary>
        /// The DerniereEcheance amounts (autres frais, assurances, interest, capital, total) are
        /// all decimal?, so a total can be present while a component is null, or the other way
        /// round.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAutresFraisCourantPourDerniereEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAssurancesCourantPourDerniereEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantInteretsDerniereEcheancePeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantCapitalDerniereEcheancePeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAutresFraisDerniereEcheancePeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAssurancesDerniereEcheancePeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantTotalDerniereEcheancePeriodeProperty;
        /// <summary>
        /// The ProchaineEcheance amounts mirror the DerniereEcheance set above, and are also all
        /// decimal?.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantTotalProchaineEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAssurancesProchaineEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAutresFraisProchaineEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantCapitalProchaineEcheanceProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantInteretsProchaineEcheanceProperty;
        /// <summary>
        /// These six descriptors add a per-category Periode variant for the next and last
        /// installments of interest, assurances and autres frais; like the general ones, they are
        /// decimal?.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantInteretsProchaineEcheanceInteretsPeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAssurancesProchaineEcheanceAssurancesPeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAutresFraisProchaineEcheanceAutresFraisPeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantInteretsDerniereEcheanceInteretsPeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAssurancesDerniereEcheanceAssurancesPeriodeProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantAutresFraisDerniereEcheanceAutresFraisPeriodeProperty;
        /// <summary>
        /// CumulMontantParSituationProperty and EcheancesProperty are list descriptors that pair
        /// each item entity type with its own view type, as AffectationsProperty does.
        /// </summary>
        public static readonly EntityListProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView> CumulMontantParSituationProperty;
        public static readonly EntityListProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView> EcheancesProperty;
        /// <summary>
        /// DureeRestanteProperty is a string, not a number or date, so it cannot be used directly
        /// in arithmetic.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> DureeRestanteProperty;
        /// <summary>
        /// MontantVersementConstantProperty is decimal?, while the EcheancesReportees amounts after
        /// it are non-nullable decimals that always yield a value.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> MontantVersementConstantProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> EcheancesReporteesAssurancesProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> EcheancesReporteesAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> EcheancesReporteesCapitalProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> EcheancesReporteesInteretsProperty;
        /// <summary>
        /// The last and next installment dates per category are DateTime?, so any of them may be
        /// null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateDerniereEcheanceAssurancesProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateDerniereEcheanceAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateDerniereEcheanceInteretsProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateProchaineEcheanceAssurancesProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateProchaineEcheanceAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> DateProchaineEcheanceInteretsProperty;
        /// <summary>
        /// The three capital amounts by term are non-nullable decimals.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantCapitalEntreUnAnEtCinqAnsProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantCapitalMoinsUnAnProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantCapitalPlusDeCinqAnsProperty;
        /// <summary>
        /// The Visa descriptors pair strings and DateTime? values for pose and retrait with a
        /// non-nullable EnumTypeVisa for the pose type.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> VisaCollaborateurPoseProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, string> VisaCollaborateurRetraitProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> VisaDatePoseProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime?> VisaDateRetraitProperty;
        public static readonly EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypeVisa> VisaTypePoseProperty;
        /// <summary>
        /// From here the descriptors are ViewValueProperty rather than EntityValueProperty;
        /// GedDocumentsItemsCountProperty is a non-nullable int and is declared on a class that
        /// also implements IGedInterop.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int> GedDocumentsItemsCountProperty;
        /// <summary>
        /// With no access modifier, this field defaults to private, so unlike its public neighbours
        /// only code inside this class can reach it.
        /// </summary>
        static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, int> IndexSituationCouranteProperty;
        /// <summary>
        /// CumulMontantEcartProperty is the only nullable ViewValueProperty; the capital and
        /// planned-amount view values below are all non-nullable decimals.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal?> CumulMontantEcartProperty;
        /// <summary>
        /// CapitalDuDebutPeriode, CapitalRealise, EcartCapital and CapitalFinTheorique are four
        /// separate non-nullable view values; no code here computes one from another.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> CapitalDuDebutPeriodeProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> CapitalRealiseProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> EcartCapitalProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> CapitalFinTheoriqueProperty;
        /// <summary>
        /// The planned-amount view values cover the total plus interest, assurances, autres frais
        /// and capital, all as non-nullable decimals.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantTotalPrevuProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantInteretsPrevuProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantAssurancesPrevuProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantAutresFraisPrevuProperty;
        public static readonly ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, decimal> MontantCapitalPrevuProperty;
        /// <summary>
        /// ContexteEntreeComptaProperty is the only UIContextValueProperty here; it is private and,
        /// unlike the other fields, not readonly, so any code in the class can assign it after type
        /// initialization.
        /// </summary>
        private static UIContextValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EntreeComptaUIContext> ContexteEntreeComptaProperty;
    }
}
