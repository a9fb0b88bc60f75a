/*
 * Builds, once for the whole type, the descriptors that bind the loan entry view to its
 * EmpruntSaisieVisuel entity and to its screen-only values, then sets their input rules and
 * attaches the type-wide event handlers. The work runs in three passes: descriptors are created,
 * then amount, rate, length and nullability limits are applied to them, then instance, list,
 * lookup and field handlers are subscribed, with entity validation attached last. These
 * descriptors and subscriptions are static, so every EmpruntSaisieVisuelView shares them. Each
 * instance constructor adds its own subscriptions to the static properties of the rate and tier
 * row views.
 */
using System;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        /// <summary>
        /// Static constructor for the loan entry screen: it creates every property descriptor once
        /// for the type, sets input limits, and attaches all change, delete and validation
        /// handlers. Each descriptor must exist before any handler subscription below uses it, so
        /// the creation block has to stay ahead of the wiring block.
        /// </summary>
        static EmpruntSaisieVisuelView()
        {
            // Screen-only values start here: they belong to the view, not to the
            // EmpruntSaisieVisuel entity, and hold mode flags, visibility and values computed for
            // display.
            DateDerniereEcheanceVerrouilleeHorsReportProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("DateDerniereEcheanceVerrouilleeHorsReport");
            // Boolean screen value for the schedule; its Changed handler is attached at the end of
            // this constructor, next to the schedule list events.
            EcheancierEstModifieProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("EcheancierEstModifie");
            // Boolean mode flag held on the view only; no Changing or Changed handler is attached
            // to it in this constructor.
            ModeSaisieGroupeeProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("ModeSaisieGroupee");
            // Creation-mode flag stored on the view; like the other mode flags it has no handler
            // in this constructor.
            ModeCreationProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("ModeCreation");
            // A second creation-related flag, kept apart from ModeCreation, so the view can hold
            // both states at once.
            ModeModificationEnCreationProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("ModeModificationEnCreation");
            // Typed as a plain int rather than int?, so this count can never be null.
            NombreEcheancesSelectionneesProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int>("NombreEcheancesSelectionnees");
            // Boolean screen value with no handler here; the class also implements
            // IEmpruntVisaExercice.
            VisaEmpruntExisteProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("VisaEmpruntExiste");
            // Typed as System.Windows.Visibility so that a binding can use it directly, without a
            // converter. The Simulation entity flag it sits next to has only a Changing handler
            // further down.
            VisibiliteSimulationProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Visibility>("VisibiliteSimulation");
            // The Caracteristiques tab gets its own date and amount values distinct from
            // DateRealisation and MontantEmprunte; each pair has its own Changing and Changed
            // handlers.
            DateRealisationOngletCaracteristiquesProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("DateRealisationOngletCaracteristiques");
            // Gets the same positive-amount rule as MontantEmprunte further down. Both its Changed
            // and Changing handlers are attached further down.
            MontantEmprunteOngletCaracteristiquesProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("MontantEmprunteOngletCaracteristiques"); 
            // TauxInitial, MontantForce and ChangementGED are created with InitializeSynchronous,
            // unlike the other screen-only values declared here.
            TauxInitialProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("TauxInitial", ViewPropertyOptions.None);
            // Boolean screen value kept apart from the entity's VersementForce, which is a
            // nullable bool, and from the MontantVersementForce amount.
            MontantForceProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("MontantForce", ViewPropertyOptions.None);
            // These two entries are States, not value properties; they are declared next to the
            // screen values and carry the names of events for the first capital due date and the
            // number of deferral periods.
            AnnulEvnmDate1ereEcheanceCapital = new State("AnnulEvnmDate1ereEcheanceCapital");
            // Neither of the two States has any handler attached in this constructor; they are
            // only created here.
            AnnulEvnmNbPeriodeDiffere = new State("AnnulEvnmNbPeriodeDiffere");
            // Visibility-typed like VisibiliteSimulation, so the schedule area can be shown or
            // hidden by binding.
            VisibiliteEcheancierProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Visibility>("VisibiliteEcheancier");
            // A string screen value with no MaxLength set, unlike the entity labels limited
            // further down.
            LibelleNumeroCompteRattachementProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("LibelleNumeroCompteRattachement");
            // Nullable decimal screen value; no positivity rule or handler is attached to it here.
            CapitalRestantDeblocageProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("CapitalRestantDeblocage");
            // Although it is screen-only, CoutGlobal receives the positive-amount rule further
            // down, like the entity amounts.
            CoutGlobalProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("CoutGlobal");
            // Boolean screen value created with the same ViewPropertyOptions.None argument as
            // TauxInitial and MontantForce; the class implements IGedInterop.
            ChangementGEDProperty = new ViewValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("ChangementGED", ViewPropertyOptions.None);

            //Délégation/raccourcis vers les propriétés de l'entité
            EmpruntSaisieVisuelViewInstance = new EntityInstanceProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>();
            // Entity boolean with no rule and no handler attached in this constructor.
            PropPourForcerCancelEtSaveProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("PropPourForcerCancelEtSave");
            // Nullable int that gets the positive whole-number rule and the NombrePeriodes length
            // limit further down, plus its own Changing and Changed handlers.
            NombrePeriodesDiffereProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>("NombrePeriodesDiffere");
            // List properties pair each row entity type with its row view type; Affectations,
            // Echeancier, the rate lists, Paliers and DeblocagesCapital are all collections edited
            // in grids.
            AffectationsProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView>("Affectations");
			// Enum-typed entity value; nothing else in this constructor configures it.
			ProvenanceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumProvenanceEmprunt>("Provenance");
            // Declared as bool?, so the field can hold true, false or no value.
            VersementForceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool?>("VersementForce");
			// A non-nullable Guid, unlike Compte, Objet and Associe, which are Guid?.
			ExerciceIdProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid>("ExerciceId");
			// The entity identifier, also a non-nullable Guid; no handler is attached to it.
			IdProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid>("Id");
			// Only a Changing handler is attached to Simulation, so its handler runs before the
			// new value is stored but nothing reacts afterward.
			SimulationProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("Simulation");
			// Limited further down to the short label length, like Libelle and Groupe.
			OrganismePreteurProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("OrganismePreteur");
			// Plain text field that shares the short label length limit.
			GroupeProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("Groupe");
			// Plain text field that shares the short label length limit.
			LibelleProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("Libelle");
			// Has its own length limit from EmpruntRules and a Changing handler only.
			NumeroProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("Numero");
			// Its Changing handler is also attached to FraisDossier, so both amounts run through
			// the same pre-store logic.
			MontantEmprunteProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("MontantEmprunte");
			// Entity date shown alongside DateRealisationOngletCaracteristiques; each has its own
			// Changing and Changed pair.
			DateRealisationProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("DateRealisation");
			// A Guid? that still gets a MaxLength from the account number size. It also keys the
			// CompteEmpruntLookupModule events, so it must exist before that lookup subscription
			// runs.
			CompteProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?>("Compte");
			// A nullable int that nevertheless gets a MaxLength, which limits how many characters
			// can be typed.
			NumeroOrdreProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>("NumeroOrdre");
			// Enum-typed category with no handler in this constructor.
			CategorieProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumCategorieEmprunt>("Categorie");
			// Nullable Guid that later receives the short label MaxLength.
			ObjetProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?>("Objet");
			// Holds an ObjetEmprunt value rather than an identifier; its Changed handler is
			// attached by method group.
			EntiteObjetProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, ObjetEmprunt>("EntiteObjet");
			// Nullable Guid with no rule or handler here.
			AssocieProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?>("Associe");
			// Checked before storage by MontantEmprunteProperty_Changing and handled after storage
			// by its own FraisDossierProperty_Changed.
			FraisDossierProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("FraisDossier");
			// Only a Changed handler is attached, so the flag is stored without any pre-check.
			InteretsNonDeductiblesProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("InteretsNonDeductibles");
			// No positivity rule or decimal count is set on this percentage here, unlike
			// TauxInitial.
			PourcentageDeductibiliteProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("PourcentageDeductibilite");
			// Only a Changed handler is attached to this enum.
			ModeRemboursementProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeRemboursementEmprunt>("ModeRemboursement");
			// Boolean with no handler in this constructor.
			CompteAttenteIndividualiseProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("CompteAttenteIndividualise");
			// Already a non-nullable enum type, yet IsNullable is also set to false further down.
			ModeAmortissementProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeAmortissementEmprunt>("ModeAmortissement");
			// Declared as a nullable enum, but IsNullable is set to false further down so the user
			// cannot clear it.
			PeriodiciteProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>("Periodicite");
			// Has a length limit plus Changing and Changed handlers further down.
			NombrePeriodesProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>("NombrePeriodes");
			// Has both Changing and Changed handlers. The AnnulEvnmDate1ereEcheanceCapital State
			// created above shares its name stem.
			Date1ereEcheanceCapitalProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("Date1ereEcheanceCapital");
			// Its Changing handler is attached by method group and its Changed handler through an
			// explicit EventHandler.
			TypeDiffereProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeDiffereEmprunt>("TypeDiffere");
			// Only a Changed handler is attached to this flag.
			CapitalisationFinDiffereProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("CapitalisationFinDiffere");
			// Has both Changing and Changed handlers, like the interest first due date next to it.
			TypePaiementInteretsProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>("TypePaiementInterets");
			// Has both Changing and Changed handlers.
			Date1ereEcheanceInteretsProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("Date1ereEcheanceInterets");
			// Only a Changed handler is attached.
			PaiementFinMoisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("PaiementFinMois");
			// The insurance fields from here to BaseCalculAssurance mirror the other-fees fields
			// that follow, one for one in type.
			TypePaiementAssuranceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>("TypePaiementAssurance");
			// A nullable enum made non-nullable further down, like the other two periodicities.
			PeriodiciteAssuranceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>("PeriodiciteAssurance");
			// Only a Changed handler is attached.
			InclusionAssuranceVersementConstantProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("InclusionAssuranceVersementConstant");
			// Has both Changing and Changed handlers.
			Date1ereEcheanceAssuranceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("Date1ereEcheanceAssurance");
			// A nullable int limited to the day length; only a Changing handler is attached.
			JourPaiementAssuranceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>("JourPaiementAssurance");
			// Only a Changed handler is attached.
			BaseCalculAssuranceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt>("BaseCalculAssurance");
			// The one other-fees field with no insurance counterpart; its length comes from
			// EmpruntRules.TypeAutresFrais.
			TypeAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("TypeAutresFrais");
			// Only a Changed handler is attached, matching TypePaiementAssurance.
			TypePaiementAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>("TypePaiementAutresFrais");
			// A nullable enum made non-nullable further down.
			PeriodiciteAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>("PeriodiciteAutresFrais");
			// Only a Changed handler is attached.
			InclusionAutresFraisVersementConstantProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("InclusionAutresFraisVersementConstant");
			// Has both Changing and Changed handlers.
			Date1ereEcheanceAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("Date1ereEcheanceAutresFrais");
			// Shares the day length limit with JourPaiementAssurance and has only a Changing
			// handler.
			JourPaiementAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>("JourPaiementAutresFrais");
			// Only a Changed handler is attached.
			BaseCalculAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt>("BaseCalculAutresFrais");
			// Nullable decimal with no positivity rule and no handler in this constructor.
			CumulInitialInteretsProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("CumulInitialInterets");
			// The only field given the long text limit, ComptaRules.ChampTexteLongueurMaximale.
			CommentairesProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>("Commentaires");
			// The Gestion flags from here to GestionAutresFrais each get their own Changed handler
			// plus the shared GestionGroupeDonneeProperty_Changing.
			GestionDiffereProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionDiffere");
			// Paired with the Paliers list and the tier row subscriptions made in the instance
			// constructor.
			GestionPaliersProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionPaliers");
			// Paired with the DeblocagesCapital list further down.
			GestionDeblocagesCapitalProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionDeblocagesCapital");
			// Shares the group Changing handler with the other Gestion flags.
			GestionInteretsMultiplesProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionInteretsMultiples");
			// Shares the group Changing handler with the other Gestion flags.
			GestionDetailsInteretsProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionDetailsInterets");
			// Paired with the TauxAssurances list.
			GestionAssurancesProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionAssurances");
			// Paired with the TauxAutresFrais list.
			GestionAutresFraisProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionAutresFrais");
			// The only Gestion flag with no Changing or Changed handler attached in this
			// constructor.
			GestionEngagementsProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>("GestionEngagements");
			// Only a Changed handler is attached, by method group.
			MontantVersementForceProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>("MontantVersementForce");
			// The schedule list has the most list events of any list here: DeleteRequestMessage,
			// PreviewDeleteItems, PreviewInsertItem and CurrentItemChange.
			EcheancierProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EcheanceSaisieVisuel, EcheanceSaisieVisuelView>("Echeancier");
			// Uses the same row types as TauxAutresFrais, so rows of both lists feed the static
			// TauxEtenduSaisieVisuelView properties that each instance constructor subscribes to.
			TauxAssurancesProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView>("TauxAssurances");
			// Tier rows are PalierSaisieVisuelView, whose static amount, date and period-count
			// properties each view instance watches.
			PaliersProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, PalierSaisieVisuel, PalierSaisieVisuelView>("Paliers");
            // The interest rate list gets AddItem, DeleteItems, PreviewDeleteItems and
            // DeleteRequestMessage handlers.
            TauxInteretsProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, TauxSaisieVisuel, TauxSaisieVisuelView>("TauxInterets");
            // Capital release rows get AddItem, PreviewDeleteItems and DeleteRequestMessage
            // handlers.
            DeblocagesCapitalProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView>("DeblocagesCapital");
            // Shares row types with TauxAssurances; only PreviewDeleteItems and
            // DeleteRequestMessage are attached to it here.
            TauxAutresFraisProperty = new EntityListProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView>("TauxAutresFrais");
			// The two accounts are references to CptGeneralVisuel rows rather than plain
			// identifiers, unlike Compte, which stays a nullable Guid.
			CptAttenteProperty = new EntityReferenceProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, CptGeneralVisuel, CptGeneralVisuelView>("CptAttente");
			// No Changing or Changed handler is attached to this account reference, unlike Compte.
			CptBanqueProperty = new EntityReferenceProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, CptGeneralVisuel, CptGeneralVisuelView>("CptBanque");
			// Only a Changed handler is attached to the rate type.
			TypeTauxProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeTauxEmprunt>("TypeTaux");
			// Nullable date with no handler or rule in this constructor.
			DateReferenceVisaEmpruntProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("DateReferenceVisaEmprunt");
    	    // Nullable date with no handler or rule in this constructor.
    	    DateReferenceVisaModuleEmpruntProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("DateReferenceVisaModuleEmprunt");
	        // Nullable date with no handler or rule in this constructor.
	        DateFinDernierExerciceClosProperty = new EntityValueProperty<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>("DateFinDernierExerciceClos");

            #region Paramétrage des proprietes montants et champs texte
            // The borrowed amount is limited to positive values both on the entity property and on
            // its Caracteristiques tab copy, so both entry points apply the same rule.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantEmprunteProperty);
            // Applies the same rule to the Caracteristiques tab copy, so both entry points reject
            // the same values.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantEmprunteOngletCaracteristiquesProperty);
            
            // The file fee is kept positive like the borrowed amount, whose Changing handler it
            // also shares.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(FraisDossierProperty);
            // Applies the positive-amount rule to the screen-only total cost as well.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(CoutGlobalProperty);
            // The initial rate has to be positive and is capped at the decimal count set by
            // EmpruntRulesVisuel.NbDecimalTauxInterets.
            ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxInitialProperty, EmpruntRulesVisuel.NbDecimalTauxInterets);
            // The number of deferral periods accepts only positive whole numbers; its length limit
            // is set further down alongside NombrePeriodes.
            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif(NombrePeriodesDiffereProperty);

            // Comments take the long text length limit; the short labels below share the short
            // label limit.
            CommentairesProperty.MaxLength = (int)ComptaRules.ChampTexteLongueurMaximale;

            // Uses the short label limit without a cast, while the EmpruntRules limits below are
            // cast to int.
            LibelleProperty.MaxLength = ComptaRules.LibelleCourtLongueurMaximale;
            // Same short label limit as Libelle.
            OrganismePreteurProperty.MaxLength = ComptaRules.LibelleCourtLongueurMaximale;
            // Same short label limit as Libelle.
            GroupeProperty.MaxLength = ComptaRules.LibelleCourtLongueurMaximale;
            // Objet is a nullable Guid, yet it gets the same text length limit as the short
            // labels.
            ObjetProperty.MaxLength = ComptaRules.LibelleCourtLongueurMaximale;

            // The loan number length limit comes from EmpruntRules and is cast to int.
            NumeroProperty.MaxLength = (int)EmpruntRules.NumeroLongueurMaximale;
            // On a nullable int field, this MaxLength caps the number of digits that can be typed.
            NumeroOrdreProperty.MaxLength = (int)EmpruntRules.NumeroOrdreLongueurMaximale;

            // Sets the digit limit that NombrePeriodesDiffere also reuses just below.
            NombrePeriodesProperty.MaxLength = (int)EmpruntRules.NombrePeriodesLongueurMaximale;
            // Deferral periods use the same length limit as the total number of periods.
            NombrePeriodesDiffereProperty.MaxLength = (int)EmpruntRules.NombrePeriodesLongueurMaximale;
            // Both payment-day fields share ComptaRules.JourLongueurMaximale.
            JourPaiementAssuranceProperty.MaxLength = (int)ComptaRules.JourLongueurMaximale;
            // Same day length limit as JourPaiementAssurance.
            JourPaiementAutresFraisProperty.MaxLength = (int)ComptaRules.JourLongueurMaximale;
            // The free-text type of other fees takes its limit from EmpruntRules.TypeAutresFrais.
            TypeAutresFraisProperty.MaxLength = (int)EmpruntRules.TypeAutresFrais;

	        // The account field length follows the account number size of the current file, read
	        // when the static constructor runs, so the limit stays fixed for the life of the type.
	        CompteProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;
	        #endregion

            // These periodicity and amortization fields cannot be cleared to empty, even though
            // the periodicity types are declared as nullable enums.
            PeriodiciteProperty.IsNullable = false;
            // Like Periodicite, this nullable enum cannot be left empty.
            PeriodiciteAutresFraisProperty.IsNullable = false;
            // Like Periodicite, this nullable enum cannot be left empty.
            PeriodiciteAssuranceProperty.IsNullable = false;
            // ModeAmortissement is not a nullable type, so this line only marks the descriptor
            // itself as required.
            ModeAmortissementProperty.IsNullable = false;

            // Instance initialization and the screen-only last locked due date get handlers before
            // the list and field handlers are wired.
            EmpruntSaisieVisuelViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>>(EmpruntSaisieVisuelViewInstance_Initialized);
            // One of the few screen-only values with a Changed handler; the others are the
            // Caracteristiques tab pair, TauxInitial and EcheancierEstModifie.
            DateDerniereEcheanceVerrouilleeHorsReportProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(DateDerniereEcheanceVerrouilleeHorsReportProperty_Changed);

            // Each list raises DeleteRequestMessage so that the user can be asked before rows are
            // removed; the six grids each have their own handler.
            PaliersProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<PalierSaisieVisuelView>>(PaliersProperty_DeleteRequestMessage);
            // Capital release rows ask before deletion through their own handler.
            DeblocagesCapitalProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<DeblocageCapitalSaisieVisuelView>>(DeblocagesCapitalProperty_DeleteRequestMessage);
            // Interest rate rows ask before deletion through their own handler.
            TauxInteretsProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<TauxSaisieVisuelView>>(TauxInteretsProperty_DeleteRequestMessage);
            // The two extended-rate lists share row types but are given separate delete message
            // handlers.
            TauxAssurancesProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<TauxEtenduSaisieVisuelView>>(TauxAssurancesProperty_DeleteRequestMessage);
            // Separate handler from TauxAssurances, even though the row view type is the same.
            TauxAutresFraisProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<TauxEtenduSaisieVisuelView>>(TauxAutresFraisProperty_DeleteRequestMessage);
            // Schedule rows ask before deletion through their own handler.
            EcheancierProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<EcheanceSaisieVisuelView>>(EcheancierProperty_DeleteRequestMessage);

	        // The account lookup for Compte is set up through its own Initialize event so that the
	        // handler supplies the CompteEmpruntLookupParams for this screen.
	        CompteEmpruntLookupModule.LookupEvents[CompteProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteEmpruntLookupParams>>(EmpruntSaisieVisuelView_Initialize);

			// Changing handlers run before a value is stored and Changed handlers run after it;
			// several fields have both so that the input can be checked first and the dependent
			// fields recomputed afterward.
			NumeroProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string>>(NumeroProperty_Changing);
		  	// The Compte field has a lookup, a Changing handler and a Changed handler.
		  	CompteProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?>>(CompteProperty_Changing);
            // Runs after a Compte value has been stored.
            CompteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?>>(CompteProperty_Changed);
			// The entity date and its Caracteristiques copy each have their own Changing and
			// Changed pair.
			DateRealisationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(DateRealisationProperty_Changing);
			// Runs after DateRealisation is stored.
			DateRealisationProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(DateRealisationProperty_Changed);
			// This handler is reused for FraisDossier a few lines below.
			MontantEmprunteProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(MontantEmprunteProperty_Changing);
			// Only MontantEmprunte uses this Changed handler; FraisDossier has its own.
			MontantEmprunteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(MontantEmprunteProperty_Changed);
			// No Changed handler follows, so only the pre-store check applies to Simulation.
			SimulationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(SimulationProperty_Changing);
			// FraisDossier changes run through the same Changing handler as MontantEmprunte, so
			// any check added to MontantEmprunteProperty_Changing also applies to the file fee.
			FraisDossierProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(MontantEmprunteProperty_Changing);
			// NumeroOrdre gets a pre-store check only.
			NumeroOrdreProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(NumeroOrdreProperty_Changing);
			// Reacts after the non-deductible interest flag is stored.
			InteretsNonDeductiblesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(InteretsNonDeductiblesProperty_Changed);
			// Reacts after the rate type is stored.
			TypeTauxProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeTauxEmprunt>>(TypeTauxProperty_Changed);
			// Reacts after the repayment mode is stored.
			ModeRemboursementProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeRemboursementEmprunt>>(ModeRemboursementProperty_Changed);
			// Pre-store check for the Caracteristiques tab date.
			DateRealisationOngletCaracteristiquesProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(DateRealisationOngletCaracteristiquesProperty_Changing); 
			// Runs after the tab date is stored.
			DateRealisationOngletCaracteristiquesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(DateRealisationOngletCaracteristiquesProperty_Changed);
			// Subscribed before its Changing handler, which has no effect since Changing and
			// Changed are separate events.
			MontantEmprunteOngletCaracteristiquesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(MontantEmprunteOngletCaracteristiquesProperty_Changed);
	        // Pre-store check for the tab amount, separate from MontantEmprunteProperty_Changing.
	        MontantEmprunteOngletCaracteristiquesProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(MontantEmprunteOngletCaracteristiquesProperty_Changing);
			// Only a Changed handler is attached to the amortization mode.
			ModeAmortissementProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeAmortissementEmprunt>>(ModeAmortissementProperty_Changed);
			// Pre-store check for the first capital due date.
			Date1ereEcheanceCapitalProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceCapitalProperty_Changing);
			// Runs after the first capital due date is stored.
			Date1ereEcheanceCapitalProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceCapitalProperty_Changed);
			// Pre-store check for the main periodicity, which cannot be null.
			PeriodiciteProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>>(PeriodiciteProperty_Changing);
			// Runs after the periodicity is stored.
			PeriodiciteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>>(PeriodiciteProperty_Changed);
   			// Pre-store check for the number of periods.
   			NombrePeriodesProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(NombrePeriodesProperty_Changing);
			// Runs after the number of periods is stored.
			NombrePeriodesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(NombrePeriodesProperty_Changed);
	        // TauxInitial is screen-only, yet it has both Changed and Changing handlers.
	        TauxInitialProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(TauxInitialProperty_Changed);
            // Pre-store check for the initial rate, which already carries the positive-rate rule.
            TauxInitialProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(TauxInitialProperty_Changing);
            // GestionDiffere's own reaction after storage; the shared Changing handler is attached
            // next.
            GestionDiffereProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionDiffereProperty_Changed);
            // All the Gestion flags that switch a data group on or off share
            // GestionGroupeDonneeProperty_Changing, so one Changing rule governs all of them,
            // while each flag keeps its own Changed handler.
            GestionDiffereProperty.Changing += GestionGroupeDonneeProperty_Changing;
            // Reacts after the capital release flag is stored.
            GestionDeblocagesCapitalProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionDeblocagesCapitalProperty_Changed);
            // Same shared Changing handler as the other group flags.
            GestionDeblocagesCapitalProperty.Changing += GestionGroupeDonneeProperty_Changing;
		    // Reacts after the tier flag is stored.
		    GestionPaliersProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionPaliersProperty_Changed);
            // Same shared Changing handler.
            GestionPaliersProperty.Changing += GestionGroupeDonneeProperty_Changing;
            // Reacts after the multiple-interest flag is stored.
            GestionInteretsMultiplesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionInteretsMultiplesProperty_Changed);
            // Same shared Changing handler.
            GestionInteretsMultiplesProperty.Changing += GestionGroupeDonneeProperty_Changing;
            // Reacts after the interest details flag is stored.
            GestionDetailsInteretsProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionDetailsInteretsProperty_Changed);
            // Same shared Changing handler.
            GestionDetailsInteretsProperty.Changing += GestionGroupeDonneeProperty_Changing;
            // Reacts after the insurance flag is stored.
            GestionAssurancesProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionAssurancesProperty_Changed);
            // Same shared Changing handler.
            GestionAssurancesProperty.Changing += GestionGroupeDonneeProperty_Changing;
            // Reacts after the other-fees flag is stored.
            GestionAutresFraisProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(GestionAutresFraisProperty_Changed);
            // Same shared Changing handler; GestionEngagements is not included.
            GestionAutresFraisProperty.Changing += GestionGroupeDonneeProperty_Changing;
            // These two handlers are attached by method group rather than through an explicit
            // EventHandler, which subscribes the same way.
            EntiteObjetProperty.Changed += EntiteObjetProperty_Changed;
     	    // Also attached by method group; only a Changed handler is wired for this amount.
     	    MontantVersementForceProperty.Changed+= MontantVersementForceProperty_Changed;
		    // Attached by method group, while its Changed handler just below uses an explicit
		    // EventHandler.
		    TypeDiffereProperty.Changing += TypeDiffereProperty_Changing;
		    // Runs after the deferral type is stored.
		    TypeDiffereProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeDiffereEmprunt>>(TypeDiffereProperty_Changed);
            // Pre-store check for the number of deferral periods.
            NombrePeriodesDiffereProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(NombrePeriodesDiffereProperty_Changing);
            // Runs after the number of deferral periods is stored.
            NombrePeriodesDiffereProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(NombrePeriodesDiffereProperty_Changed);
            // Only a Changed handler is attached to the capitalisation flag.
            CapitalisationFinDiffereProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(CapitalisationFinDiffereProperty_Changed);
			// Pre-store check for the interest payment type.
			TypePaiementInteretsProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>>(TypePaiementInteretsProperty_Changing);
			// Runs after the interest payment type is stored.
			TypePaiementInteretsProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>>(TypePaiementInteretsProperty_Changed);
			// Pre-store check for the first interest due date.
			Date1ereEcheanceInteretsProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceInteretsProperty_Changing);
            // Runs after the first interest due date is stored.
            Date1ereEcheanceInteretsProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceInteretsProperty_Changed);
			// Only a Changed handler is attached to the end-of-month flag.
			PaiementFinMoisProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(PaiementFinMoisProperty_Changed);
            // Capital release rows have an AddItem handler to set up new rows and a
            // PreviewDeleteItems handler that runs before rows are removed.
            DeblocagesCapitalProperty.AddItem += new EventHandler<AddItemEventArgs<DeblocageCapitalSaisieVisuelView>>(DeblocagesCapitalProperty_AddItem);
            // Runs before capital release rows are removed.
            DeblocagesCapitalProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<DeblocageCapitalSaisieVisuelView>>(DeblocagesCapitalProperty_PreviewDeleteItems);
            // The interest rate list also handles DeleteItems after removal, on top of
            // PreviewDeleteItems.
            TauxInteretsProperty.AddItem += new EventHandler<AddItemEventArgs<TauxSaisieVisuelView>>(TauxInteretsProperty_AddItem);
            // Runs once interest rate rows have been removed.
            TauxInteretsProperty.DeleteItems += new EventHandler<DeleteItemsEventArgs<TauxSaisieVisuelView>>(TauxInteretsProperty_DeleteItems);
            // Runs before interest rate rows are removed.
            TauxInteretsProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<TauxSaisieVisuelView>>(TauxInteretsProperty_PreviewDeleteItems);
            // Paliers has no AddItem handler; new tier rows get defaults through
            // PalierSaisieVisuelViewInstance.SetDefaultValues, which each instance constructor
            // subscribes to.
            PaliersProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<PalierSaisieVisuelView>>(PaliersProperty_PreviewDeleteItems);
		    // The insurance wiring from here mirrors the other-fees wiring further down, handler
		    // for handler.
		    PeriodiciteAssuranceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>>(PeriodiciteAssuranceProperty_Changing);
		    // Runs after the insurance periodicity is stored.
		    PeriodiciteAssuranceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>>(PeriodiciteAssuranceProperty_Changed);
		    // Pre-store check only for the insurance payment day.
		    JourPaiementAssuranceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(JourPaiementAssuranceProperty_Changing);
            // Pre-store check for the first insurance due date.
            Date1ereEcheanceAssuranceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceAssuranceProperty_Changing);
            // Runs after the first insurance due date is stored.
            Date1ereEcheanceAssuranceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceAssuranceProperty_Changed);
            // Only a Changed handler is attached to the insurance payment type.
            TypePaiementAssuranceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>>(TypePaiementAssuranceProperty_Changed);
		    // Reacts after the insurance inclusion flag is stored.
		    InclusionAssuranceVersementConstantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(InclusionAssuranceVersementConstantProperty_Changed);
            // FraisDossier's own Changed handler, separate from the Changing handler it shares
            // with MontantEmprunte.
            FraisDossierProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?>>(FraisDossierProperty_Changed);
            // Insurance rate rows have no AddItem handler; their defaults come from
            // TauxEtenduSaisieVisuelViewInstance.SetDefaultValues, subscribed in the instance
            // constructor.
            TauxAssurancesProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<TauxEtenduSaisieVisuelView>>(TauxAssurancesProperty_PreviewDeleteItems);
			// Reacts after the insurance calculation base is stored.
			BaseCalculAssuranceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt>>(BaseCalculAssuranceProperty_Changed);
		    // Pre-store check for the other-fees periodicity.
		    PeriodiciteAutresFraisProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>>(PeriodiciteAutresFraisProperty_Changing);
		    // Runs after the other-fees periodicity is stored.
		    PeriodiciteAutresFraisProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?>>(PeriodiciteAutresFraisProperty_Changed);
		    // Pre-store check only for the other-fees payment day.
		    JourPaiementAutresFraisProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?>>(JourPaiementAutresFraisProperty_Changing);
            // Pre-store check for the first other-fees due date.
            Date1ereEcheanceAutresFraisProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceAutresFraisProperty_Changing);
            // Runs after the first other-fees due date is stored.
            Date1ereEcheanceAutresFraisProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?>>(Date1ereEcheanceAutresFraisProperty_Changed);
            // Only a Changed handler is attached to the other-fees payment type.
            TypePaiementAutresFraisProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt>>(TypePaiementAutresFraisProperty_Changed);
		    // Reacts after the other-fees inclusion flag is stored.
		    InclusionAutresFraisVersementConstantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(InclusionAutresFraisVersementConstantProperty_Changed);
			// Runs before other-fees rate rows are removed.
			TauxAutresFraisProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<TauxEtenduSaisieVisuelView>>(TauxAutresFraisProperty_PreviewDeleteItems);
		    // Reacts after the other-fees calculation base is stored.
		    BaseCalculAutresFraisProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt>>(BaseCalculAutresFraisProperty_Changed);
			// Schedule rows are watched before deletion, before insertion, and when the current
			// row changes; EcheancierEstModifie then reacts once the schedule has been edited.
			EcheancierProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<EcheanceSaisieVisuelView>>(EcheancierProperty_PreviewDeleteItems);
	        // Runs before a schedule row is inserted.
	        EcheancierProperty.PreviewInsertItem += new EventHandler<PreviewInsertItemEventArgs<EcheanceSaisieVisuelView>>(EcheancierProperty_PreviewInsertItem);	
	        // Runs when the current schedule row changes.
	        EcheancierProperty.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<EcheanceSaisieVisuelView>>(EcheancierProperty_CurrentItemChange);
	        // Reacts once the screen-only EcheancierEstModifie flag has been stored.
	        EcheancierEstModifieProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool>>(EcheancierEstModifieProperty_Changed);
    		// Entity validation is wired last, after every field handler, so it runs on an
    		// instance whose handlers are all in place.
    		EmpruntSaisieVisuelViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>>(EmpruntSaisieVisuelViewInstance_Validating);
   		}
	}
}
