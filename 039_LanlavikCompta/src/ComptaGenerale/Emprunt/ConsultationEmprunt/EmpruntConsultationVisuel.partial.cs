/*
 * Builds, once for the whole type, the static property descriptors through which
 * EmpruntConsultationVisuelView exposes a loan consultation entity, then tunes groups of those
 * descriptors. The static constructor first assigns every descriptor field: value properties bound
 * by member name, list and reference properties that pair a child entity with its own view type,
 * values created with ViewValueProperty, and one UI context value. Only after that does it pass
 * descriptors to the Montant and Numerique helpers, attach static handlers to account lookup
 * initialization and set maximum lengths. Every view instance shares this one configuration.
 */
#region Using Directives

using System;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// Concrete view type for <see cref="EmpruntConsultationVisuel"/> entities.
    /// </summary>
    public partial class EmpruntConsultationVisuelView : EntityViewBase<EmpruntConsultationVisuel>, IGedInterop
    {
        #region #Partial methods

        /// <summary>
        /// Initializes a new instance of the <see cref="EmpruntConsultationVisuelView"/> class.
        /// </summary>
        static EmpruntConsultationVisuelView()
        {
            // Gets the entity instance field (it is read-only to allow generation)
            EmpruntConsultationVisuelViewInstance = new EntityInstanceProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>();

            // Gets the Id property
            IdProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid>("Id");

            // Gets the Simulation property
            SimulationProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Boolean>("Simulation");

            // Gets the IndicateurDocumentsAssocies property
            IndicateurDocumentsAssociesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Boolean>("IndicateurDocumentsAssocies");

            // Gets the PasSeulPourLeCompteCapital property
            PasSeulPourLeCompteCapitalProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Boolean>("PasSeulPourLeCompteCapital");

            // Gets the Libelle property
            LibelleProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("Libelle");

            // Gets the Numero property
            NumeroProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("Numero");

            // Gets the EcheancesToutesRemboursees property
            EcheancesToutesRembourseesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Boolean>("EcheancesToutesRemboursees");

            // Gets the MontantEmprunte property
            MontantEmprunteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantEmprunte");

            // Gets the MontantVersementForce property
            MontantVersementForceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantVersementForce");

            // Gets the SoldeCompteAttente property
            SoldeCompteAttenteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("SoldeCompteAttente");

            // Gets the DateRealisation property
            DateRealisationProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("DateRealisation");

            // Gets the DateModifDescription property
            DateModifDescriptionProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("DateModifDescription");

            // Gets the DateModifAnalytique property
            DateModifAnalytiqueProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("DateModifAnalytique");

            // Gets the DateModifEcheancier property
            DateModifEcheancierProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("DateModifEcheancier");

            // Gets the DateModifCriteresEcheancier property
            DateModifCriteresEcheancierProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("DateModifCriteresEcheancier");

            // Gets the NumeroOrdre property
            NumeroOrdreProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Int32>("NumeroOrdre");

            // Gets the FraisDossier property
            FraisDossierProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("FraisDossier");

            // Gets the InteretsNonDeductibles property
            InteretsNonDeductiblesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Boolean>>("InteretsNonDeductibles");

            // Gets the NombrePeriodes property
            NombrePeriodesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Int32>("NombrePeriodes");

            // Gets the Date1ereEcheanceCapital property
            Date1ereEcheanceCapitalProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("Date1ereEcheanceCapital");

            // Gets the NombreEcheanceDiffere property
            NombreEcheanceDiffereProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Int32>>("NombreEcheanceDiffere");

            // Gets the Date1ereEcheanceInterets property
            Date1ereEcheanceInteretsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DateTime>("Date1ereEcheanceInterets");

            // Gets the InteretsPayesFinMois property
            InteretsPayesFinMoisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Boolean>("InteretsPayesFinMois");

            // Gets the AssuranceDansVersementConstant property
            AssuranceDansVersementConstantProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Boolean>>("AssuranceDansVersementConstant");

            // Gets the Date1ereEcheanceAssurance property
            Date1ereEcheanceAssuranceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("Date1ereEcheanceAssurance");

            // Gets the JourPaiementAssurance property
            JourPaiementAssuranceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Int32>>("JourPaiementAssurance");

            // Gets the AutresFrais property
            AutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("AutresFrais");

            // Gets the AutresFraisDansVersementConstant property
            AutresFraisDansVersementConstantProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Boolean>>("AutresFraisDansVersementConstant");

            // Gets the Date1ereEcheanceAutresFrais property
            Date1ereEcheanceAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("Date1ereEcheanceAutresFrais");

            // Gets the JourPaiementAutresFrais property
            JourPaiementAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Int32>>("JourPaiementAutresFrais");

            // Gets the CapitalRestantDuTheorique property
            CapitalRestantDuTheoriqueProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("CapitalRestantDuTheorique");

            // Gets the PourcentageDeductibilite property
            PourcentageDeductibiliteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("PourcentageDeductibilite");

            // Gets the GestionEngagements property
            GestionEngagementsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Boolean>("GestionEngagements");

            // Gets the CapitalRestantDuSaisi property
            CapitalRestantDuSaisiProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("CapitalRestantDuSaisi");

            // Gets the PeriodiciteCapital property
            PeriodiciteCapitalProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumPeriodiciteEmprunt>("PeriodiciteCapital");

            // Gets the PeriodiciteAutresFrais property
            PeriodiciteAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<EnumPeriodiciteEmprunt>>("PeriodiciteAutresFrais");

            // Gets the PeriodiciteAssurances property
            PeriodiciteAssurancesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<EnumPeriodiciteEmprunt>>("PeriodiciteAssurances");

            // Gets the OrganismePreteur property
            OrganismePreteurProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("OrganismePreteur");

            // Gets the Groupe property
            GroupeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("Groupe");

            // Gets the Commentaire property
            CommentaireProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("Commentaire");

            // Gets the TypePaiementAssurances property
            TypePaiementAssurancesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<EnumTypePaiementEmprunt>>("TypePaiementAssurances");

            // Gets the Objet property
            ObjetProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Guid>>("Objet");

            // Gets the EntiteObjet property
            EntiteObjetProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, ObjetEmprunt>("EntiteObjet");

            // Gets the ModeAmortissement property
            ModeAmortissementProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumModeAmortissementEmprunt>("ModeAmortissement");

            // Gets the TypePaiementAutresFrais property
            TypePaiementAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<EnumTypePaiementEmprunt>>("TypePaiementAutresFrais");

            // Gets the ModeRemboursement property
            ModeRemboursementProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumModeRemboursementEmprunt>("ModeRemboursement");

            // Gets the TypePaiementInterets property
            TypePaiementInteretsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypePaiementEmprunt>("TypePaiementInterets");

            // Gets the TypeDiffere property
            TypeDiffereProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypeDiffereEmprunt>("TypeDiffere");

            // Gets the RadicalCompte property
            RadicalCompteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("RadicalCompte");

            // Gets the Compte property
            CompteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid>("Compte");

            // Gets the EntiteCompte property
            EntiteCompteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, CompteEmprunt>("EntiteCompte");

            // Gets the Affectations property
            AffectationsProperty = new EntityListProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView>("Affectations");

            // Gets the CompteAttente property
            CompteAttenteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("CompteAttente");

            // Gets the CompteAttenteId property
            CompteAttenteIdProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Guid>>("CompteAttenteId");

            // Gets the CompteBanque property
            CompteBanqueProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("CompteBanque");

            // Gets the CompteBanqueId property
            CompteBanqueIdProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Guid>>("CompteBanqueId");

            // Gets the Categorie property
            CategorieProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumCategorieEmprunt>("Categorie");

            // Gets the CompteAttenteIndividualise property
            CompteAttenteIndividualiseProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Boolean>>("CompteAttenteIndividualise");

            // Gets the TypeTaux property
            TypeTauxProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumTypeTauxEmprunt>("TypeTaux");

            // Gets the BaseCalculAutresFrais property
            BaseCalculAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<EnumBaseCalculEmprunt>>("BaseCalculAutresFrais");

            // Gets the BaseCalculAssurances property
            BaseCalculAssurancesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<EnumBaseCalculEmprunt>>("BaseCalculAssurances");

            // Gets the Associe property
            AssocieProperty = new EntityReferenceProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.AssocieConsultationVisuel, AssocieConsultationVisuelView>("Associe");

            // Gets the MontantDernierDeblocageCapitalPeriode property
            MontantDernierDeblocageCapitalPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantDernierDeblocageCapitalPeriode");

            // Gets the TauxInteretsCourantPourDerniereEcheance property
            TauxInteretsCourantPourDerniereEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("TauxInteretsCourantPourDerniereEcheance");

            // Gets the TauxAssurancesCourantPourDerniereEcheance property
            TauxAssurancesCourantPourDerniereEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("TauxAssurancesCourantPourDerniereEcheance");

            // Gets the TauxAutresFraisCourantPourDerniereEcheance property
            TauxAutresFraisCourantPourDerniereEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("TauxAutresFraisCourantPourDerniereEcheance");

            // Gets the ExerciceCreationId property
            ExerciceCreationIdProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Guid>("ExerciceCreationId");

            // Gets the Provenance property
            ProvenanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EnumProvenanceEmprunt>("Provenance");

            // Gets the DateDerniereEcheanceEmprunt property
            DateDerniereEcheanceEmpruntProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateDerniereEcheanceEmprunt");

            // Gets the MontantAutresFraisCourantPourDerniereEcheance property
            MontantAutresFraisCourantPourDerniereEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAutresFraisCourantPourDerniereEcheance");

            // Gets the MontantAssurancesCourantPourDerniereEcheance property
            MontantAssurancesCourantPourDerniereEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAssurancesCourantPourDerniereEcheance");

            // Gets the MontantInteretsDerniereEcheancePeriode property
            MontantInteretsDerniereEcheancePeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantInteretsDerniereEcheancePeriode");

            // Gets the MontantCapitalDerniereEcheancePeriode property
            MontantCapitalDerniereEcheancePeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantCapitalDerniereEcheancePeriode");

            // Gets the MontantAutresFraisDerniereEcheancePeriode property
            MontantAutresFraisDerniereEcheancePeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAutresFraisDerniereEcheancePeriode");

            // Gets the MontantAssurancesDerniereEcheancePeriode property
            MontantAssurancesDerniereEcheancePeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAssurancesDerniereEcheancePeriode");

            // Gets the MontantTotalDerniereEcheancePeriode property
            MontantTotalDerniereEcheancePeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantTotalDerniereEcheancePeriode");

            // Gets the MontantTotalProchaineEcheance property
            MontantTotalProchaineEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantTotalProchaineEcheance");

            // Gets the MontantAssurancesProchaineEcheance property
            MontantAssurancesProchaineEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAssurancesProchaineEcheance");

            // Gets the MontantAutresFraisProchaineEcheance property
            MontantAutresFraisProchaineEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAutresFraisProchaineEcheance");

            // Gets the MontantCapitalProchaineEcheance property
            MontantCapitalProchaineEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantCapitalProchaineEcheance");

            // Gets the MontantInteretsProchaineEcheance property
            MontantInteretsProchaineEcheanceProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantInteretsProchaineEcheance");

            // Gets the MontantInteretsProchaineEcheanceInteretsPeriode property
            MontantInteretsProchaineEcheanceInteretsPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantInteretsProchaineEcheanceInteretsPeriode");

            // Gets the MontantAssurancesProchaineEcheanceAssurancesPeriode property
            MontantAssurancesProchaineEcheanceAssurancesPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAssurancesProchaineEcheanceAssurancesPeriode");

            // Gets the MontantAutresFraisProchaineEcheanceAutresFraisPeriode property
            MontantAutresFraisProchaineEcheanceAutresFraisPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAutresFraisProchaineEcheanceAutresFraisPeriode");

            // Gets the MontantInteretsDerniereEcheanceInteretsPeriode property
            MontantInteretsDerniereEcheanceInteretsPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantInteretsDerniereEcheanceInteretsPeriode");

            // Gets the MontantAssurancesDerniereEcheanceAssurancesPeriode property
            MontantAssurancesDerniereEcheanceAssurancesPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAssurancesDerniereEcheanceAssurancesPeriode");

            // Gets the MontantAutresFraisDerniereEcheanceAutresFraisPeriode property
            MontantAutresFraisDerniereEcheanceAutresFraisPeriodeProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantAutresFraisDerniereEcheanceAutresFraisPeriode");

            // Gets the CumulMontantParSituation property
            CumulMontantParSituationProperty = new EntityListProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView>("CumulMontantParSituation");

            // Gets the Echeances property
            EcheancesProperty = new EntityListProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView>("Echeances");

            // Gets the DureeRestante property
            DureeRestanteProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, String>("DureeRestante");

            // Gets the MontantVersementConstant property
            MontantVersementConstantProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("MontantVersementConstant");

            // Gets the EcheancesReporteesAssurances property
            EcheancesReporteesAssurancesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("EcheancesReporteesAssurances");

            // Gets the EcheancesReporteesAutresFrais property
            EcheancesReporteesAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("EcheancesReporteesAutresFrais");

            // Gets the EcheancesReporteesCapital property
            EcheancesReporteesCapitalProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("EcheancesReporteesCapital");

            // Gets the EcheancesReporteesInterets property
            EcheancesReporteesInteretsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("EcheancesReporteesInterets");

            // Gets the DateDerniereEcheanceAssurances property
            DateDerniereEcheanceAssurancesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateDerniereEcheanceAssurances");

            // Gets the DateDerniereEcheanceAutresFrais property
            DateDerniereEcheanceAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateDerniereEcheanceAutresFrais");

            // Gets the DateDerniereEcheanceInterets property
            DateDerniereEcheanceInteretsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateDerniereEcheanceInterets");

            // Gets the DateProchaineEcheanceAssurances property
            DateProchaineEcheanceAssurancesProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateProchaineEcheanceAssurances");

            // Gets the DateProchaineEcheanceAutresFrais property
            DateProchaineEcheanceAutresFraisProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateProchaineEcheanceAutresFrais");

            // Gets the DateProchaineEcheanceInterets property
            DateProchaineEcheanceInteretsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<DateTime>>("DateProchaineEcheanceInterets");

            // Gets the MontantCapitalEntreUnAnEtCinqAns property
            MontantCapitalEntreUnAnEtCinqAnsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantCapitalEntreUnAnEtCinqAns");

            // Gets the MontantCapitalMoinsUnAn property
            MontantCapitalMoinsUnAnProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantCapitalMoinsUnAn");

            // Gets the MontantCapitalPlusDeCinqAns property
            MontantCapitalPlusDeCinqAnsProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantCapitalPlusDeCinqAns");

            // Gets the VisaCollaborateurPose property
            VisaCollaborateurPoseProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, System.String>("VisaCollaborateurPose");

            // Gets the VisaCollaborateurRetrait property
            VisaCollaborateurRetraitProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, System.String>("VisaCollaborateurRetrait");

            // Gets the VisaDatePose property
            VisaDatePoseProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, System.Nullable<System.DateTime>>("VisaDatePose");

            // Gets the VisaDateRetrait property
            VisaDateRetraitProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, System.Nullable<System.DateTime>>("VisaDateRetrait");

            // Gets the VisaTypePose property
            VisaTypePoseProperty = new EntityValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Compta.ComptaGenerale.Common.EnumTypeVisa>("VisaTypePose");

            // Gets the GedDocumentsItemsCount property, which does not map directly to a data class
            GedDocumentsItemsCountProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Int32>("GedDocumentsItemsCount"); // no data equivalent

            // Gets the IndexSituationCourante property, which does not map directly to a data class
            IndexSituationCouranteProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Int32>("IndexSituationCourante"); // no data equivalent

            // Gets the CumulMontantEcart property, which does not map directly to a data class
            CumulMontantEcartProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<Decimal>>("CumulMontantEcart"); // no data equivalent

            // Gets the CapitalDuDebutPeriode property, which does not map directly to a data class
            CapitalDuDebutPeriodeProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("CapitalDuDebutPeriode"); // no data equivalent

            // Gets the CapitalRealise property, which does not map directly to a data class
            CapitalRealiseProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("CapitalRealise"); // no data equivalent

            // Gets the EcartCapital property, which does not map directly to a data class
            EcartCapitalProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("EcartCapital"); // no data equivalent

            // Gets the CapitalFinTheorique property, which does not map directly to a data class
            CapitalFinTheoriqueProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("CapitalFinTheorique"); // no data equivalent

            // Gets the MontantTotalPrevu property, which does not map directly to a data class
            MontantTotalPrevuProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantTotalPrevu"); // no data equivalent

            // Gets the MontantInteretsPrevu property, which does not map directly to a data class
            MontantInteretsPrevuProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantInteretsPrevu"); // no data equivalent

            // Gets the MontantAssurancesPrevu property, which does not map directly to a data class
            MontantAssurancesPrevuProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantAssurancesPrevu"); // no data equivalent

            // Gets the MontantAutresFraisPrevu property, which does not map directly to a data class
            MontantAutresFraisPrevuProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantAutresFraisPrevu"); // no data equivalent

            // Gets the MontantCapitalPrevu property, which does not map directly to a data class
            MontantCapitalPrevuProperty = new ViewValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Decimal>("MontantCapitalPrevu"); // no data equivalent

            // Gets the ContexteEntreeCompta UI context
            ContexteEntreeComptaProperty = new UIContextValueProperty<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, EntreeComptaUIContext>("ContexteEntreeCompta");

            // Gets the input properties of monetary type
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(CapitalRestantDuSaisiProperty);
            // These helper calls only work after every descriptor above has been assigned. A
            // static reference field is null until its assignment runs, so moving any of these
            // calls higher would pass the helper a null descriptor. The call just before this one
            // passes CapitalRestantDuSaisi, a Nullable<Decimal>, and this one passes
            // CapitalRestantDuTheorique, a plain Decimal. The same generic call therefore accepts
            // both nullable and non-nullable amounts, and a new amount of either kind can be added
            // to this group the same way.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(CapitalRestantDuTheoriqueProperty);
            // The four EcheancesReportees descriptors start here, one for each cost kind:
            // assurances, autres frais, capital and interets. All four were created as
            // non-nullable Decimal, so their values can never be null and default to 0, unlike
            // most of the schedule amounts in this block.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(EcheancesReporteesAssurancesProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(EcheancesReporteesAutresFraisProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(EcheancesReporteesCapitalProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(EcheancesReporteesInteretsProperty);
            // FraisDossier is a Nullable<Decimal> holding a single amount rather than a
            // per-installment one. It still goes through the same monetary setup as the schedule
            // amounts. Being nullable, it may be empty, whereas MontantEmprunte, configured
            // further down, cannot be.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(FraisDossierProperty);
            // The three capital descriptors named by horizon (between one and five years, over
            // five years, under one year) are all non-nullable Decimal. They are configured here
            // in a different order from the one in which they were declared, so a check for
            // completeness should compare names rather than positions.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantCapitalEntreUnAnEtCinqAnsProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantCapitalPlusDeCinqAnsProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantCapitalMoinsUnAnProperty);
            // The DerniereEcheancePeriode family starts here, in this order: total, assurances,
            // interets, autres frais and capital. Each one is a Nullable<Decimal>, so any of them
            // can be empty.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantTotalDerniereEcheancePeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAssurancesDerniereEcheancePeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantInteretsDerniereEcheancePeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAutresFraisDerniereEcheancePeriodeProperty);
            // Capital closes the DerniereEcheancePeriode family. The ProchaineEcheance family
            // below follows the same five kinds in the same order, so adding a cost kind to one
            // family calls for the matching call in the other.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantCapitalDerniereEcheancePeriodeProperty);
            // MontantEmprunte is one of the few entity amounts here typed as a plain Decimal
            // rather than Nullable<Decimal>. The borrowed amount therefore cannot be null, while
            // most schedule amounts around it can.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantEmprunteProperty);
            // The ProchaineEcheance family matches the DerniereEcheancePeriode family member for
            // member: total, assurances, interets, autres frais and capital, all
            // Nullable<Decimal>.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantTotalProchaineEcheanceProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAssurancesProchaineEcheanceProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantInteretsProchaineEcheanceProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAutresFraisProchaineEcheanceProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantCapitalProchaineEcheanceProperty);
            // The CourantPourDerniereEcheance amounts configured here cover only autres frais and
            // assurances. The rate descriptors with the matching name pattern (interets,
            // assurances and autres frais) are not amounts; they are set up by the rate helper
            // further down.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAutresFraisCourantPourDerniereEcheanceProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAssurancesCourantPourDerniereEcheanceProperty);
            // The constant payment and the forced payment that follows are both Nullable<Decimal>.
            // The flags AssuranceDansVersementConstant and AutresFraisDansVersementConstant,
            // created above as Nullable<Boolean>, are not amounts and get no monetary setup.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantVersementConstantProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantVersementForceProperty);
            // SoldeCompteAttente is a Nullable<Decimal> balance. Its related descriptors
            // CompteAttente (String), CompteAttenteId (Nullable<Guid>) and
            // CompteAttenteIndividualise (Nullable<Boolean>) are not amounts, so this is the only
            // one of the CompteAttente group passed to the monetary helper.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(SoldeCompteAttenteProperty);
            // From here through MontantCapitalPrevu, the descriptors were created with
            // ViewValueProperty, yet they get the same monetary setup as the entity-backed
            // amounts. CumulMontantEcart is the only one of them typed Nullable<Decimal>; the
            // others are plain Decimal. GedDocumentsItemsCount and IndexSituationCourante, also
            // created with ViewValueProperty, are Int32 and are not passed here.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(CumulMontantEcartProperty);
            // CapitalDuDebutPeriode, CapitalRealise, EcartCapital and CapitalFinTheorique form the
            // capital group among these view values. All four are non-nullable Decimal, so each
            // holds a value and defaults to 0.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(CapitalDuDebutPeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(CapitalRealiseProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(EcartCapitalProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(CapitalFinTheoriqueProperty);
            // The Prevu group lists the total first, then interets, assurances, autres frais and
            // capital. All five are plain Decimal view values, matching the order used by the
            // ProchaineEcheance and DerniereEcheancePeriode families except that capital comes
            // last here too.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantTotalPrevuProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantInteretsPrevuProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAssurancesPrevuProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAutresFraisPrevuProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantCapitalPrevuProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantTotalDerniereEcheancePeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantTotalProchaineEcheanceProperty);
            // These per-kind amounts repeat the cost kind before Periode (assurances, interets and
            // autres frais) for the last installment. Each one is a Nullable<Decimal> entity value
            // and is kept apart from the DerniereEcheancePeriode family configured earlier.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAssurancesDerniereEcheanceAssurancesPeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantInteretsDerniereEcheanceInteretsPeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAutresFraisDerniereEcheanceAutresFraisPeriodeProperty);
            // The same three per-kind amounts are then configured for the next installment, in the
            // same order. This keeps the Derniere and Prochaine per-kind groups parallel, so a
            // change to one group should be repeated in the other.
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAssurancesProchaineEcheanceAssurancesPeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantInteretsProchaineEcheanceInteretsPeriodeProperty);
            Montant.ParametrerPropertyMontant<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(MontantAutresFraisProchaineEcheanceAutresFraisPeriodeProperty);

            // Gets the input properties of rate type
            Numerique.ParametrerPropertyTaux<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(PourcentageDeductibiliteProperty, 4);
            // Every rate descriptor passed here is a Nullable<Decimal>, like
            // PourcentageDeductibilite on the line above, and every call passes the same second
            // argument, 4. A rate added to this group should pass the same value if it is meant to
            // be handled like the others. Like the monetary calls, these depend on the descriptors
            // having already been assigned.
            Numerique.ParametrerPropertyTaux<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(TauxInteretsCourantPourDerniereEcheanceProperty, 4);
            Numerique.ParametrerPropertyTaux<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(TauxAssurancesCourantPourDerniereEcheanceProperty, 4);
            // TauxAutresFraisCourantPourDerniereEcheance completes the three current-rate
            // descriptors (interets, assurances, autres frais). Only the assurances and autres
            // frais ones have amount counterparts in the monetary group above.
            Numerique.ParametrerPropertyTaux<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(TauxAutresFraisCourantPourDerniereEcheanceProperty, 4);

            // Gets the input properties of positive integer type
            Numerique.ParametrerPropertyEntierPositif<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(JourPaiementAssuranceProperty);
            // The positive-integer helper receives both Nullable<Int32> descriptors, such as the
            // two JourPaiement values, and plain Int32 ones, such as NombrePeriodes just after.
            // One generic call therefore covers both optional and required counts.
            Numerique.ParametrerPropertyEntierPositif<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(JourPaiementAutresFraisProperty);
            Numerique.ParametrerPropertyEntierPositif<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(NombrePeriodesProperty);
            // NombreEcheanceDiffere is a Nullable<Int32>, so it can be empty. The related
            // TypeDiffere descriptor is an enum value and gets no numeric setup.
            Numerique.ParametrerPropertyEntierPositif<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(NombreEcheanceDiffereProperty);
            // NumeroOrdre, a plain Int32, is the last of the five integer descriptors. Like
            // NombrePeriodes, it cannot be null and defaults to 0, a value the descriptor can
            // still hold whatever setup this call applies.
            Numerique.ParametrerPropertyEntierPositif<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(NumeroOrdreProperty);

            // Gets the input properties of lookup type
            CompteEmpruntLookupModule.LookupEvents[CompteProperty].Initialize += EmpruntConsultationVisuelView_Initialize;
            // Both lookup subscriptions use an indexer keyed by a descriptor, so CompteProperty
            // and CompteBanqueProperty must be assigned before these lines run. Because the method
            // groups are referenced from a static constructor, the handlers are static methods.
            // The constructor runs once per type, so each handler is added only once and is shared
            // by all view instances. The bank account lookup goes through
            // CompteIntervalleLookupModule rather than CompteEmpruntLookupModule, and its
            // descriptor holds a Nullable<Guid>.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteIntervalleLookupModule.LookupEvents[CompteBanqueProperty].Initialize += EmpruntConsultationVisuelView_Lookup_CompteBanqueInitialize;

            // Defines the "MaxLength: property of the input properties
            LibelleProperty.MaxLength = ComptaRules.LibelleCourtLongueurMaximale;
            // Both MaxLength values are read once, when the type is first initialized. The libelle
            // limit comes from ComptaRules, and the account limit from the current dossier context
            // through ContextDossierCourantHelper.Instance, cast to int. A later change to
            // TailleNumeroCompte is not picked up by this line. If reading the value throws, for
            // example because Instance is null, the exception surfaces as a
            // TypeInitializationException and the view type can no longer be used in that
            // application domain.
            CompteProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;
        }

        #endregion #Partial methods

    }
}
