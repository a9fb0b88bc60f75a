/*
 * Declares the static property descriptors that EmpruntSaisieVisuelView uses to expose an
 * EmpruntSaisieVisuel and its child lists to the view layer, along with the private fields that
 * hold each form's own state. Entity-side descriptors are grouped in regions that follow the
 * form's tabs, and ViewValueProperty descriptors sit among the private fields. The only behaviour
 * here is DeleteRequestMessage, which returns a resource-based confirmation text when the resource
 * table has one and otherwise falls back to the base class's message.
 */
using Lanlavik;
using Lanlavik.AvalonEdit;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Prototype;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    /// <summary>
    /// Données pour l'assistant de la fiche emprunt
    /// </summary>
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        /// <summary>
        /// Public read/write auto-property that starts false, like any bool auto-property, until
        /// something outside sets it.
        /// </summary>
        public bool EmpruntInitialisationGED { get; set; }

        /// <summary>
        /// Typed DateTime?, so readers must handle null as a separate case from any real date.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> DateDerniereEcheanceVerrouilleeHorsReportProperty;
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> EcheancierEstModifieProperty;

        /// <summary>
        /// Each view has its own provider field, and it starts null, so any use must allow for it
        /// not having been assigned yet.
        /// </summary>
        private CompteDataProvider _compteDataProvider = null;
        /// <summary>
        /// This flag and the two mode flags that follow are independent bools, and nothing in this
        /// declaration stops more than one of them from being true.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> ModeSaisieGroupeeProperty;
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> ModeCreationProperty;
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> ModeModificationEnCreationProperty;
        /// <summary>
        /// Holds a count as a plain int, so its default is 0 rather than null.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int> NombreEcheancesSelectionneesProperty;
        /// <summary>
        /// Because these two fields are bool?, null is distinct from false, and code that reads
        /// them has to handle three states.
        /// </summary>
        private bool? _estExerciceCreationClos;
        private bool? _estExerciceMoulinetteClos;

        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> VisaEmpruntExisteProperty;
        /// <summary>
        /// Holds a reference that is null until it is assigned; it is kept per view instance, not
        /// shared.
        /// </summary>
        private VisaEntite _dernierVisaEntite;

        /// <summary>
        /// Per-instance flag that starts false.
        /// </summary>
        private bool _recalculEcheancierNecessaire;

        /// <summary>
        /// Typed as WPF Visibility rather than bool, so a binding can use Visible, Hidden or
        /// Collapsed directly.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Visibility> VisibiliteSimulationProperty;

        /// <summary>
        /// Per-instance flag that starts false.
        /// </summary>
        private bool _forcerSimulationLectureSeule;
        /// <summary>
        /// This descriptor is separate from DateRealisationProperty below, even though both are
        /// DateTime?; setting one does not change the other through these declarations.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> DateRealisationOngletCaracteristiquesProperty;
        /// <summary>
        /// Likewise separate from MontantEmprunteProperty, though both hold decimal?.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> MontantEmprunteOngletCaracteristiquesProperty;
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> TauxInitialProperty;

        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> MontantForceProperty;

        /// <summary>
        /// Static and not readonly, so a single value is shared by every EmpruntSaisieVisuelView
        /// instance and can be reassigned, rather than each form keeping its own.
        /// </summary>
        private static State AnnulEvnmDate1ereEcheanceCapital;

        /// <summary>
        /// Shared across all instances in the same way as the static field above.
        /// </summary>
        private static State AnnulEvnmNbPeriodeDiffere;

        /// <summary>
        /// Typed Visibility for the same reason as VisibiliteSimulationProperty.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Visibility> VisibiliteEcheancierProperty;

        /// <summary>
        /// References a child EcheanceSaisieVisuelView and starts null for each view.
        /// </summary>
        private EcheanceSaisieVisuelView _derniereEcheanceValidee;
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> LibelleNumeroCompteRattachementProperty;
        /// <summary>
        /// Nullable decimal, so an absent amount is null rather than 0.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> CapitalRestantDeblocageProperty;

        /// <summary>
        /// Nullable decimal, so null and 0 mean different things here.
        /// </summary>
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> CoutGlobalProperty;
        public static readonly ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> ChangementGEDProperty;

        /// <summary>
        /// Per-instance container that starts null; nothing in this declaration fills it.
        /// </summary>
        private GedInteropEntityCollectionContainer _gedDocuments;
        /// <summary>
        /// Takes only the entity and view type parameters and no value type, unlike the value
        /// descriptors around it.
        /// </summary>
        public static readonly EntityInstanceProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView> EmpruntSaisieVisuelViewInstance;


        #region Propriétés d'entités (liées à l'assistant)

        /// <summary>
        /// Declared as an entity-side bool, unlike the view-side bool flags declared above.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> PropPourForcerCancelEtSaveProperty;
        /// <summary>
        /// This int? is distinct from NombrePeriodesProperty, which also holds an int?.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> NombrePeriodesDiffereProperty;
        /// <summary>
        /// List descriptor that pairs each LigneAffectationAnalytique item with a
        /// LigneAffectationAnalytiqueView; the item type is written with its full namespace.
        /// </summary>
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, LigneAffectationAnalytiqueView> AffectationsProperty;
        #region Onglet Caractéristiques

        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumProvenanceEmprunt> ProvenanceProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool?> VersementForceProperty;
        /// <summary>
        /// ExerciceId and Id use non-nullable Guid, so an unset value reads as Guid.Empty rather
        /// than null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid> ExerciceIdProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid> IdProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> SimulationProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> OrganismePreteurProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> GroupeProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> LibelleProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> NumeroProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> MontantEmprunteProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> DateRealisationProperty;
        /// <summary>
        /// Compte, Objet and Associe use Guid?, unlike ExerciceId and Id above, so null can be told
        /// apart from Guid.Empty.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?> CompteProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> NumeroOrdreProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumCategorieEmprunt> CategorieProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?> ObjetProperty;
        /// <summary>
        /// Holds an ObjetEmprunt object alongside the Guid? in ObjetProperty; the two are declared
        /// as separate properties.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, ObjetEmprunt> EntiteObjetProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?> AssocieProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> FraisDossierProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> InteretsNonDeductiblesProperty;
        /// <summary>
        /// A nullable decimal kept apart from the InteretsNonDeductibles bool above.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> PourcentageDeductibiliteProperty;
        // Mode de remboursement
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeRemboursementEmprunt> ModeRemboursementProperty;
        /// <summary>
        /// Non-nullable bool, so it always has a value, defaulting to false.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> CompteAttenteIndividualiseProperty;

        /// <summary>
        /// A non-nullable enum defaults to whichever member has value 0, whereas the nullable
        /// PeriodiciteProperty next to it can be null.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeAmortissementEmprunt> ModeAmortissementProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> PeriodiciteProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> NombrePeriodesProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> Date1ereEcheanceCapitalProperty;
        /// <summary>
        /// A non-nullable enum, so it always holds a member, unlike the nullable period count and
        /// date around it.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeDiffereEmprunt> TypeDiffereProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> CapitalisationFinDiffereProperty;

        // Mode de paiement des intérêts
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> TypePaiementInteretsProperty;
        /// <summary>
        /// Interest dates and the month-end flag are declared separately from the capital date in
        /// Date1ereEcheanceCapitalProperty.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> Date1ereEcheanceInteretsProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> PaiementFinMoisProperty;

        // Assurance
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> TypePaiementAssuranceProperty;
        /// <summary>
        /// The insurance group has the same shape as the other-fees group below: payment type,
        /// nullable periodicity, inclusion flag, first date, day and calculation base.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> PeriodiciteAssuranceProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> InclusionAssuranceVersementConstantProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> Date1ereEcheanceAssuranceProperty;
        /// <summary>
        /// An int?, so a missing day is null rather than 0.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> JourPaiementAssuranceProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt> BaseCalculAssuranceProperty;

        // Autres frais
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> TypeAutresFraisProperty;
        /// <summary>
        /// Same types, in the same order, as the insurance descriptors above.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> TypePaiementAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> PeriodiciteAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> InclusionAutresFraisVersementConstantProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> Date1ereEcheanceAutresFraisProperty;
        /// <summary>
        /// Nullable for the same reason as JourPaiementAssuranceProperty.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> JourPaiementAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt> BaseCalculAutresFraisProperty;

        // Reprise des emprunts en cours
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> CumulInitialInteretsProperty;

        // Onglet Commentaires
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> CommentairesProperty;
        /// <summary>
        /// This is the first of eight non-nullable bool descriptors, each defaulting to false.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionDiffereProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionPaliersProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionDeblocagesCapitalProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionInteretsMultiplesProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionDetailsInteretsProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionAssurancesProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionAutresFraisProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> GestionEngagementsProperty;

        // Montant versement force
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> MontantVersementForceProperty;

        #endregion Onglet Caractéristiques

        #region Onglet Echéancier



        // Liste d'échéances
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EcheanceSaisieVisuel, EcheanceSaisieVisuelView> EcheancierProperty;

        #endregion Onglet Echéancier
        #region Onglet Structure des coûts

        // Taux d'assurance
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView> TauxAssurancesProperty;

        #endregion Onglet Structure des coûts
        #region Onglet Paliers et taux

        // Liste de paliers
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, PalierSaisieVisuel, PalierSaisieVisuelView> PaliersProperty;

        // Taux d'intérêt
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, TauxSaisieVisuel, TauxSaisieVisuelView> TauxInteretsProperty;

        #endregion Onglet Paliers et taux
        #region Onglet Déblocages de capital

        /// <summary>
        /// List descriptor that pairs each DeblocageCapitalSaisieVisuel item with its
        /// DeblocageCapitalSaisieVisuelView.
        /// </summary>
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView> DeblocagesCapitalProperty;

        #endregion Onglet Déblocages de capital

        #region Onglet Rétrocession

        /// <summary>
        /// Uses the same item and view types as TauxAssurancesProperty; the two lists differ only
        /// by descriptor, not by type.
        /// </summary>
        public static readonly EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView> TauxAutresFraisProperty;

        #endregion Onglet Rétrocession
        #endregion Propriétés d'entités (liées à l'assistant)

        /// <summary>
        /// CptAttente and CptBanque reference the same CptGeneralVisuel type, so the compiler
        /// cannot catch one being used in place of the other.
        /// </summary>
        public static readonly EntityReferenceProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, CptGeneralVisuel, CptGeneralVisuelView> CptAttenteProperty;
        public static readonly EntityReferenceProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, CptGeneralVisuel, CptGeneralVisuelView> CptBanqueProperty;
        /// <summary>
        /// A non-nullable enum, so it always holds a member.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeTauxEmprunt> TypeTauxProperty;
        /// <summary>
        /// These three dates are nullable, so each can be absent independently of the others.
        /// </summary>
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> DateReferenceVisaEmpruntProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> DateReferenceVisaModuleEmpruntProperty;
        public static readonly EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> DateFinDernierExerciceClosProperty;

        /// <summary>
        /// Overrides the base confirmation text shown before a delete, choosing it at read time
        /// from the application resources.
        /// </summary>
        public override string DeleteRequestMessage
        {
            get
            {
                // The key is looked up with HasString first, so GetString is only called when the
                // resource table holds that key.
                if (ApplicationResources.Instance.HasString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionEmprunt"))
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionEmprunt");
                }
                // When the key is not found, the base class's message is returned unchanged.
                return base.DeleteRequestMessage;
            }
        }
    }
}
