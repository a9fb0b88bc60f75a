/*
 * Drives a screen that searches accounting entries across many criteria, shows the matching
 * movement lines in a grid that can be edited, and saves the edited lines. The constructor wires
 * handlers so that each change to a filter field marks the filter as modified, a row change
 * updates the comment shown, leaving edit mode forces a save, and Refresh reapplies the filter.
 * Default filter values come from the dossier's current working period and from a saved dictionary
 * keyed by the ZoneSvg constants; CompleterDonneesFiltreASauvegarder writes the same keys back, so
 * reading and writing must stay in step. Loading deep-copies the last applied filter (or the one
 * being edited), empties enum lists that are fully selected, formats piece numbers and fills
 * CurrentEntity.ListeMvt. The account, journal and VAT lookups take their exercise from the end
 * date of the last applied filter and are re-hooked after each apply.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcri;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Reporting.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
	/// <summary>
	/// Module 
	/// </summary>
	public class ConsultationRechEcriModule : ConsultationMvtModuleBase<ConsultationRechEcriUI, ConsultationRechEcriUIView, FiltreConsultationMvt, FiltreConsultationMvtView>,
		IContexteInitialiseur<ContexteInformationRechEcri>,
		ISelectionPeriodeTravail,
        IConsultationMvtUIIntegration
	{
        #region public event EventHandler<System.EventArgs> DonnerFocusSurBtAppliquerFiltre
        /// <summary>
        /// Permet de donner le focus sur le bouton de l'ihm (appliquer filtre) dans module
        /// </summary>
        public event EventHandler<System.EventArgs> DonnerFocusSurBtAppliquerFiltre;
        #endregion

        #region Constantes de filtres
        /// <summary>
        /// Keys under which each filter field is stored in the saved-filter dictionary.
        /// FiltreParDefaut reads them and CompleterDonneesFiltreASauvegarder writes them, so a key
        /// renamed here no longer matches dictionaries already saved under its old value.
        /// </summary>
        private const string ZoneSvgCompteDebut = "01CPTDEB";
        private const string ZoneSvgCompteFin = "02CPTFIN";
        private const string ZoneSvgMontantDebut = "03MTDEB";
        private const string ZoneSvgMontantFin = "04MTFIN";
        /// <summary>
        /// Holds the numeric value of EtatSoldeMontant, not its name, on both the read side and the
        /// write side.
        /// </summary>
        private const string ZoneSvgSoldeMontant = "05SOLDEMT";
        private const string ZoneSvgNoPieceDebut = "06NOPIEDEB";
        private const string ZoneSvgNoPieceFin = "07NOPIEFIN";
        /// <summary>
        /// The Est…Vide keys (here and for invoice, lettering and VAT code) hold bool flags; on
        /// read they default to false.
        /// </summary>
        private const string ZoneSvgEstNoPieceVide = "08NOPIEVIDE";
        private const string ZoneSvgNoFactureDebut = "09NOFACTDEB";
        private const string ZoneSvgNoFactureFin = "10NOFACTFIN";
        private const string ZoneSvgEstNoFactureVide = "11NOFACTVIDE";
        private const string ZoneSvgLettrageDebut = "12LETTRDEB";
        private const string ZoneSvgLettrageFin = "13LETTRFIN";
        private const string ZoneSvgEstLettrageVide = "14LETTRVIDE";
        private const string ZoneSvgJournalDebut = "15JNLDEB";
        private const string ZoneSvgJournalFin = "16JNLFIN";
        private const string ZoneSvgCodeTVADebut = "17TVADEB";
        private const string ZoneSvgCodeTVAFin = "18TVAFIN";
        private const string ZoneSvgEstCodeTVAVide = "19TVAVIDE";
        private const string ZoneSvgDateModificationDebut = "20DTMODIFDEB";
        private const string ZoneSvgDateModificationFin = "21DTMODIFFIN";
        private const string ZoneSvgDateCreationDebut = "22DTCREATDEB";
        private const string ZoneSvgDateCreationFin = "23DTCREATFIN";
        private const string ZoneSvgLibellePiece = "24LIBPIE";
        private const string ZoneSvgLibelleMouvement = "25LIBMVT";
        /// <summary>
        /// Holds the counterpart account as an account number rather than its Guid id; it is
        /// converted both ways through CompteDataProvider.
        /// </summary>
        private const string ZoneSvgCptContrepartie = "26CPTCONTREP";
        private const string ZoneSvgCollaborateur = "27COLLA";
        /// <summary>
        /// This key and the other list keys (document type, qualifier, issuer, entry type, status,
        /// journal type) hold a list of enum numeric values.
        /// </summary>
        private const string ZoneSvgTypeReglement = "28TYPERGLT";
        private const string ZoneSvgTypeDocument = "29TYPEDOC";
        private const string ZoneSvgQualifiantMouvement = "30QUALIFMVT";
        private const string ZoneSvgEmetteur = "31EMET";
        private const string ZoneSvgTypeEcriture = "32TYPEECRI";
        private const string ZoneSvgStatutEcriture = "33STATUTECRI";
        private const string ZoneSvgPossedeCommentaireEcri = "34COMMENTECRI";
        private const string ZoneSvgPossedeDoublonEcri = "35DOUBLONCRI";
        private const string ZoneSvgTypeJournal = "36TYPEJRNL";
        #endregion

		/// <summary>
		/// Code form
		/// </summary>
        internal const string CodeIdForm = "ConsultationRechEcri";

        #region Constructor
        /// <summary>
		/// Crée une nouvelle instance de <see cref="ConsultationRechEcriModule"/>
		/// </summary>
		public ConsultationRechEcriModule()
		{
            #region MAJ de l'affichage des notifications
            // Clic sur une ligne de la grille
            ((ListPropertyDescriptor<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView, ListView<LigneConsultationMvtUIView>>)ConsultationRechEcriUIView.ListeMvtProperty).CurrentItemChange += ListeMvtProperty_CurrentItemChange;
            #endregion
            #region Modification de la manière dont le tri est géré
            ((ListPropertyDescriptor<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView, ListView<LigneConsultationMvtUIView>>)ConsultationRechEcriUIView.ListeMvtProperty)
                .SortDescriptionsChanged += ListeMvtProperty_SortDescriptionsChanged;
            #endregion

            ((UpdatablePropertyDescriptor<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool>)ParamVisuelConsultationMvtUIView.EstGrilleEnModificationProperty).Changing += EstGrilleEnModificationProperty_Changing;
            //Pas d'initialisation (méthode OnInitialized), car ces lookups auront besoin de cette méthode dans le futur
            InitialiserLookupDeFiltreDepuisDateFin();

            // Refresh reloads by reapplying the filter, and Save runs the grid save below; both
            // handlers are attached once, when the module is built.
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            // Manager_SaveExecuted only acts when the grid holds modified lines, so a save with no
            // grid edits leaves e.Success as the manager set it.
            Manager.SaveExecuted += Manager_SaveExecuted;

            //On renseigne la liste des types de messages à écouter
            RenseignerTypesMessageAEcouter();

            #region Par rapport aux champs du filtre
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.CompteDebutProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.CompteFinProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?>)FiltresConsultationMvtRechEcriView.MontantDebutProperty).Changed += CritereFiltreDecimalProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?>)FiltresConsultationMvtRechEcriView.MontantFinProperty).Changed += CritereFiltreDecimalProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, EtatSoldeMontant>)FiltresConsultationMvtRechEcriView.SoldeMontantProperty).Changed += SoldeMontantProperty_Changed;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.NoPieceDebutProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.NoPieceFinProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>)FiltresConsultationMvtRechEcriView.EstNoPieceVideProperty).Changed += CritereFiltreBoolProperty_Changed;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.NoFactureDebutProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.NoFactureFinProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>)FiltresConsultationMvtRechEcriView.EstNoFactureVideProperty).Changed += CritereFiltreBoolProperty_Changed;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.LettrageDebutProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.LettrageFinProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>)FiltresConsultationMvtRechEcriView.EstLettrageVideProperty).Changed += CritereFiltreBoolProperty_Changed;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.JournalDebutProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.JournalFinProperty).Changed += CritereFiltreStringProperty_Changed;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.CodeTVADebutProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.CodeTVAFinProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>)FiltresConsultationMvtRechEcriView.EstCodeTVAVideProperty).Changed += CritereFiltreBoolProperty_Changed;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, Guid?>)FiltresConsultationMvtRechEcriView.CptContrepartieProperty).Changed += CptContrepartieProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.LibellePieceProperty).Changed += CritereFiltreStringProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.LibelleMouvementProperty).Changed += CritereFiltreStringProperty_Changed;
            // The multi-select enum criteria raise ItemsChanged instead of Changed, so they need
            // their own handlers; each one ends in the same "filter being modified" notification
            // as the scalar fields.
            FiltresConsultationMvtRechEcriView.TypeReglementProperty.ItemsChanged += TypeReglementProperty_ItemsChanged;
            FiltresConsultationMvtRechEcriView.TypeDocumentProperty.ItemsChanged += TypeDocumentProperty_ItemsChanged;
            FiltresConsultationMvtRechEcriView.QualifiantMouvementProperty.ItemsChanged += QualifiantMouvementProperty_ItemsChanged;

            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>)FiltresConsultationMvtRechEcriView.DateModificationDebutProperty).Changed += CritereFiltreDateTimeProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>)FiltresConsultationMvtRechEcriView.DateModificationFinProperty).Changed += CritereFiltreDateTimeProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>)FiltresConsultationMvtRechEcriView.DateCreationDebutProperty).Changed += CritereFiltreDateTimeProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?>)FiltresConsultationMvtRechEcriView.DateCreationFinProperty).Changed += CritereFiltreDateTimeProperty_Changed;
            // Issuer is a multi-select list like the three above, while Collaborateur on the next
            // line is a plain string and shares the string handler.
            FiltresConsultationMvtRechEcriView.EmetteurProperty.ItemsChanged += EmetteurProperty_ItemsChanged;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string>)FiltresConsultationMvtRechEcriView.CollaborateurProperty).Changed += CritereFiltreStringProperty_Changed;
            // Entry type and entry status are multi-select lists too, hooked through ItemsChanged.
            FiltresConsultationMvtRechEcriView.TypeEcritureProperty.ItemsChanged += TypeEcritureProperty_ItemsChanged;
            FiltresConsultationMvtRechEcriView.StatutEcritureProperty.ItemsChanged += StatutEcritureProperty_ItemsChanged;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>)FiltresConsultationMvtRechEcriView.PossedeCommentaireEcriProperty).Changed += CritereFiltreBoolProperty_Changed;
            ((UpdatablePropertyDescriptor<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?>)FiltresConsultationMvtRechEcriView.EnDoublonEcriProperty).Changed += CritereFiltreBoolProperty_Changed;
            #endregion
        }
        #endregion
        #region Comportement lors du chargement de la vue
        /// <summary>
        /// Runs base initialization first, then replaces the root entity with a fresh one, so any
        /// grid content is dropped whenever the view initializes.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // InitialiserEntiteRacine is static and builds the entity with default display
            // settings and an empty movement list.
            CurrentEntity = InitialiserEntiteRacine();
        }
        #endregion
        #region Code généré par le ViewGenerator

        #region Constants
        /// <summary>
		/// Initialize the view instance by using the specified view
		/// </summary>
		/// <remarks>This method is called by the <see cref="UIModuleBase{EntityT, EntityViewT, FilterT, FilterViewT}.BrancherVueModule(IDEAForm)" /> method
		/// <para>The view must be of the same type as the one specified at the class creation</para></remarks>
		/// <param name="uiFormMetier">Instance de la vue servant de point d'entrée à l'application</param>
        public void RenseignerForm(Lanlavik.Progiciel.Windows.UIForm uiFormMetier)
		{
			// Attaches the business form to this module; the view must be of the type the module
			// was declared with.
			this.BrancherVueModule(uiFormMetier);
		}
        #endregion
        #region Comportement lors du tri
        /// <summary>
        /// Unsubscribes itself while SurchargerTriMouvements runs, so any sort-description change
        /// raised during that call does not re-enter this handler and loop.
        /// </summary>
        private void ListeMvtProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<LigneConsultationMvtUIView> e)
        {
            ((ListPropertyDescriptor<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView, ListView<LigneConsultationMvtUIView>>)ConsultationRechEcriUIView.ListeMvtProperty).SortDescriptionsChanged -= ListeMvtProperty_SortDescriptionsChanged;
            // The finally block re-attaches the handler even if the sort override throws, so later
            // user sorts are still caught.
            try
            {
                SurchargerTriMouvements();
            }
            finally
            {
                ((ListPropertyDescriptor<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView, ListView<LigneConsultationMvtUIView>>)ConsultationRechEcriUIView.ListeMvtProperty).SortDescriptionsChanged += ListeMvtProperty_SortDescriptionsChanged;
            }
        }
        #endregion
        #region Comportement lors de l'initialisation des listes de valeur
        /// <summary>
        /// Each ItemsChanged handler ignores its arguments and only raises the "filter being
        /// modified" notification; the new values are read later, when the filter is applied.
        /// </summary>
        private void StatutEcritureProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<StatutEcriture> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void TypeEcritureProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<ClasseEcriture> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void EmetteurProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<ProvenanceEcriture> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void QualifiantMouvementProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<QualifiantMouvement> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void TypeDocumentProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<TypeDocument> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void TypeReglementProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<TypeReglement> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        #endregion
        #region Comportement lors de la sélection des critères de recherche
        /// <summary>
        /// The counterpart account holds a Guid id, so it needs a handler typed on Guid? even
        /// though its body matches the other criteria handlers.
        /// </summary>
        private void CptContrepartieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, Guid?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// SoldeMontant is an enum-typed property, so it cannot share the bool, decimal, string or
        /// date handlers below.
        /// </summary>
        private void SoldeMontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, EtatSoldeMontant> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Shared by all the nullable bool flags (empty piece, invoice, lettering, VAT code, has
        /// comment, duplicate).
        /// </summary>
        private void CritereFiltreBoolProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, bool?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CritereFiltreDecimalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, decimal?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Shared by every string criterion: range bounds for account, piece, invoice, lettering,
        /// journal and VAT code, the two labels and the collaborator.
        /// </summary>
        private void CritereFiltreStringProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, string> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CritereFiltreDateTimeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
        }
        #endregion
        #region Lorsque que la gride est en mode modification
        /// <summary>
        /// Runs before EstGrilleEnModification changes. Entering edit mode always goes through;
        /// leaving it first runs the manager's default save, and if that returns false the change
        /// is cancelled, so the grid stays in edit mode with its edits kept instead of leaving them
        /// unsaved.
        /// </summary>
        private void EstGrilleEnModificationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool> e)
        {
            // Est ce une sortie de mode modification ?
            if (!e.ProposedValue)
            {
                //Se positionner en premier pour forcer une validation de la grille
                e.CancelValue = !Manager.SaveExecutedDefault(this);// Valid grid
            }
        }

        /// <summary>
        /// Action a réaliser à la suite d'une action de sauvegarde
        /// </summary>
        /// <param name="sender">Expéditeur de la demande</param>
        /// <param name="e">Informations relatives à l'événement</param>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
            #region S'il y a eu des modications sur l'écran
            // GetModifiedItems is evaluated once here and again for the loop; only lines the grid
            // reports as modified are converted and sent.
            if (((ListPropertyDescriptor<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView, ListView<LigneConsultationMvtUIView>>)ConsultationRechEcriUIView.ListeMvtProperty).GetModifiedItems(CurrentItem.ListeMvt).Count > 0)
            {
                #region sauvegarde des changements
                // Collects errors from every conversion and from the service call, so one
                // CheckBusinessResult at the end reports them all.
                BusinessResult ErrorResult = new BusinessResult();
                BusinessResult<Mouvement> consultationMvtResultat;

                //Récupération de l'écriture de la ligne pour retrouver le DossierId et on récupère les mouvements modifiés
                EcritureConsultationMvtUI ecriture;
				// Filled in the same order as the modified lines; it is sent only if every
				// conversion succeeds.
				List<Mouvement> mouvementsAModifier = new List<Mouvement>();
				// For each modified line, its écriture is loaded by EcritureId to get the exercise
				// it belongs to, then the line is turned into a Mouvement at InfoBase level for
				// the current dossier.
				foreach (LigneConsultationMvtUI ligne in ((ListPropertyDescriptor<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView, ListView<LigneConsultationMvtUIView>>)ConsultationRechEcriUIView.ListeMvtProperty).GetModifiedItems(CurrentItem.ListeMvt))
				{
					// Récupération de l'écriture
					ecriture = InstanceFor<ConsultationMvtDataProvider>(ConsultationMvtDataProvider.Description).GetEcriture(ligne.EcritureId);

					//Conversion de LigneConsultationMvtUI en Mouvement et ajout du Mouvement dans mouvementsAModifier
					consultationMvtResultat = ConsultationMvtUIRules.ConvertirLigneConsultationEnMvt(ligne, NiveauContenuMouvement.InfoBase, DossierId, ecriture.ExerciceId, this);
					// Stops at the first failed conversion: later lines are not converted, the
					// list is never sent, and the failure ends up in e.Success below.
					ErrorResult.Merge(consultationMvtResultat);
					if (!ErrorResult.IsSuccess)
						break;
					// Only reached after a successful merge, so Value is the converted movement.
					mouvementsAModifier.Add(consultationMvtResultat.Value);
				}

                //Appel du service de consultations des mouvements
				if (ErrorResult.IsSuccess)
				{
					// All converted movements are saved in a single service call for the dossier,
					// not one call per line.
					BusinessResult consultationMvtResultat2 = ServiceProviderHelper<IConsultationMvtService>.Instance.EnregistrerListeMvt(DossierId, mouvementsAModifier);
					// The service result joins the conversion results, so the notification below
					// only goes out when both steps succeeded.
					ErrorResult.Merge(consultationMvtResultat2);
					if (ErrorResult.IsSuccess)
					{
						// Queues a MajMouvements message and sends it at once, so other listening
						// modules learn that movements changed.
						NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.MajMouvements);
						NotificationManager.EnvoyerMessages();
					}
				}
				// Success of the save is whatever CheckBusinessResult returns for the merged
				// result, covering conversion errors as well as service errors.
				e.Success = base.CheckBusinessResult(ErrorResult);
				#endregion
            }
            #endregion
        }

        /// <summary>
        /// Exécute le rafraichissement du module
        /// </summary>
        /// <param name="sender">Expéditeur de la demande</param>
        /// <param name="e">Informations relatives à l'événement</param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // Refresh does not reload with the last loaded result; it applies the filter again,
            // which goes through InternalChargerConsultation.
            AppliquerFiltre();
        }
        #endregion
        #region Lorsque la ligne selectionnée change
        /// <summary>
        /// Keeps Commentaire in step with the selected row: the selected line's écriture comment,
        /// or an empty string when no row is selected or the row has no écriture.
        /// </summary>
        private void ListeMvtProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<LigneConsultationMvtUIView> e)
        {
            // S'il y a une ligne, renseigner le commentaire
            if (CurrentItem.ListeMvt.CurrentItem != null
                && CurrentItem.ListeMvt.CurrentItem.Ecriture != null)
            {
                Commentaire = CurrentItem.ListeMvt.CurrentItem.Ecriture.Commentaire;
            }
            else
            {
                Commentaire = string.Empty;
            }
        }
        #endregion

        #endregion
        #region Relation au DataProvider
        #region Comptes
        /// <summary>
        /// Initialise les LookUp du filtre sur le ViewNotification pour la liste des Comptes
        /// </summary>
        /// <param name="sender">expediteur</param>
        /// <param name="e">evenement</param>
        private void ConsultationRechEcriModuleLookupCompte_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Uses the last applied filter's end date once one exists, so the lookup follows the
            // data on screen rather than edits not yet applied; before any apply it uses the
            // filter being edited.
            DateTime date;
            if (DernierFiltreApplique == null)
            {
                // Expects DateFin to hold a value; Value on an empty nullable DateTime throws
                // InvalidOperationException.
                date = Filtres.DateFin.Value;
            }
            else
            {
                date = DernierFiltreApplique.DateFin.Value;
            }
            // The lookup lists accounts of the open exercise containing that date, or the
            // dossier's default exercise when none is found.
            e.Params.Filtres.FiltreCompte.ExerciceId =
                ObtenirExerciceDepuisDateFinFiltre(date);
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
        }

        /// <summary>
        /// Initialise les LookUp du filtre sur le ViewNotification pour la liste des Comptes
        /// </summary>
        /// <param name="sender">expediteur</param>
        /// <param name="e">evenement</param>
        private void ConsultationRechEcriModuleIntervalleLookupCompte_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Range bounds reuse the single-account setup, then also set AutoriseSaisieInexistant,
            // which the counterpart-account lookup does not set.
            this.ConsultationRechEcriModuleLookupCompte_Initialize(sender, e);
            e.Params.AutoriseSaisieInexistant = true;
        }
        #endregion

        #region Journaux
        /// <summary>
        /// Initialise les LookUp du filtre sur le ViewNotification pour la liste des Journaux
        /// </summary>
        private void ConsultationRechEcriModuleLookupJournal_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Journal lookups get the same exercise rule as accounts and also set
            // AutoriseSaisieInexistant; the same handler serves both range bounds.
            e.Params.Filtres.DossierId = DossierId;
            DateTime date;
            // Same choice of date as for accounts: the last applied filter's end date if one
            // exists, else the one in the filter being edited.
            if (DernierFiltreApplique == null)
            {
                date = Filtres.DateFin.Value;
            }
            else
            {
                date = DernierFiltreApplique.DateFin.Value;
            }
            e.Params.Filtres.ExerciceId = ObtenirExerciceDepuisDateFinFiltre(date);
            e.Params.AutoriseSaisieInexistant = true;
        }
        #endregion

        #region Code TVA
        /// <summary>
		/// Initialise les LookUp du filtre sur le ViewNotification pour la liste des Code TVA
		/// </summary>
		/// <param name="sender">expediteur</param>
		/// <param name="e">evenement</param>
		private void ConsultationRechEcriModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // VAT code lookups get the dossier, the exercise from the end date, and both start and
            // end dates from the same source (last applied filter, else edited filter).
            e.Params.DossierId = DossierId;
            DateTime? debut, fin;
            if (DernierFiltreApplique == null)
            {
                debut = Filtres.DateDebut;
                fin = Filtres.DateFin;
            }
            else
            {
                debut = DernierFiltreApplique.DateDebut;
                fin = DernierFiltreApplique.DateFin;
            }
            // Only the end date decides the exercise; the start date is passed through as is and
            // may be null.
            e.Params.ExerciceId = ObtenirExerciceDepuisDateFinFiltre(fin.Value);
            e.Params.DateDebut = debut;
            e.Params.DateFin = fin;
            e.Params.AutoriseSaisieInexistant = true;
        }
        #endregion

        #region Initialisation des lookups
        /// <summary>
		/// Initialisation des lookups à partir de la date de fin
		/// </summary>
		private void InitialiserLookupDeFiltreDepuisDateFin()
		{
			#region Compte

			// LookupEvents is reached through the type, so these subscriptions are shared; each
			// handler is removed before being added so that repeated calls (constructor, then
			// after every apply) leave it attached once. Removing a handler that is not attached
			// does nothing.
			UILookupModuleBase<CompteIntervalleLookupModule, Compte, CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CompteDebutProperty].Initialize -= ConsultationRechEcriModuleIntervalleLookupCompte_Initialize;
			UILookupModuleBase<CompteIntervalleLookupModule, Compte, CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CompteFinProperty].Initialize -= ConsultationRechEcriModuleIntervalleLookupCompte_Initialize;
			// The counterpart account uses the Guid-keyed CompteLookupModule and the plain
			// handler, while the two range bounds use the string-keyed interval module.
			UILookupModuleBase<CompteLookupModule, Compte, CompteView, Guid, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CptContrepartieProperty].Initialize -= ConsultationRechEcriModuleLookupCompte_Initialize;

			// Adds after the removals above; swapping the order would stack a second subscription
			// on every call.
			UILookupModuleBase<CompteIntervalleLookupModule, Compte, CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CompteDebutProperty].Initialize += ConsultationRechEcriModuleIntervalleLookupCompte_Initialize;
			UILookupModuleBase<CompteIntervalleLookupModule, Compte, CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CompteFinProperty].Initialize += ConsultationRechEcriModuleIntervalleLookupCompte_Initialize;
			UILookupModuleBase<CompteLookupModule, Compte, CompteView, Guid, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CptContrepartieProperty].Initialize += ConsultationRechEcriModuleLookupCompte_Initialize;
			#endregion
			#region Journal

			// Same remove-then-add pattern for both journal bounds.
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.JournalDebutProperty].Initialize -= ConsultationRechEcriModuleLookupJournal_Initialize;
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.JournalFinProperty].Initialize -= ConsultationRechEcriModuleLookupJournal_Initialize;

			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.JournalDebutProperty].Initialize += ConsultationRechEcriModuleLookupJournal_Initialize;
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.JournalFinProperty].Initialize += ConsultationRechEcriModuleLookupJournal_Initialize;
			#endregion
			#region TVA

			// Same remove-then-add pattern for both VAT code bounds, with the handler that also
			// passes the date range.
			UILookupModuleBase<CodeTVAIntervalleLookupModule, TVALookup, TVALookupView, string, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CodeTVADebutProperty].Initialize -= ConsultationRechEcriModule_Initialize;
			UILookupModuleBase<CodeTVAIntervalleLookupModule, TVALookup, TVALookupView, string, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CodeTVAFinProperty].Initialize -= ConsultationRechEcriModule_Initialize;

			UILookupModuleBase<CodeTVAIntervalleLookupModule, TVALookup, TVALookupView, string, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CodeTVADebutProperty].Initialize += ConsultationRechEcriModule_Initialize;
			UILookupModuleBase<CodeTVAIntervalleLookupModule, TVALookup, TVALookupView, string, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[(InputPropertyDescriptor)FiltresConsultationMvtRechEcriView.CodeTVAFinProperty].Initialize += ConsultationRechEcriModule_Initialize;
			#endregion
		}
		#endregion
		#endregion
		#region Relation au ContextDataProvider
        /// <summary>
        /// DataProvider pour les exercices
        /// </summary>
        public ExerciceDataProvider ExercicesDataProvider
		{
            get
            {
                // Resolved through InstanceFor on every get; nothing is cached in the module.
                return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
		}
		#endregion

		#region Overrides de l'implémentation de ConsultationMvtModuleBase
        #region CreerFiltreEntity
        /// <summary>
        /// Builds the filter the user starts with: view setup first, then defaults from the working
        /// period and saved values, then the header label from the resulting dates.
        /// </summary>
        protected override FiltreConsultationMvt CreerFiltreEntity()
        {
            CreerFiltreEntityInitialiserVueModule();
            FiltreConsultationMvt filtre = new FiltreConsultationMvt();
            InitialiserFiltreConsultationParDefaut(filtre);
            //Libelle de l'entete des filtres
            LibelleEnteteFiltres = ObtenirLibelleEnteteFiltres(filtre.DateDebut,filtre.DateFin);
            // LibelleEnteteFiltres is set before returning, so the header shows the default dates
            // even before any apply.
            return filtre;
        }
        #endregion

        #region CreerDernierFiltreApplique
        /// <summary>
        /// The last applied filter starts empty; the lookups and loading treat it as applied once
        /// it is filled.
        /// </summary>
        protected override FiltreConsultationMvt CreerDernierFiltreApplique()
        {
            return new FiltreConsultationMvt();
        }
        #endregion

        #region InitialiserFiltreConsultation
        /// <summary>
        /// Initialiser le filtre de consultation par défaut
        /// </summary>
        /// <param name="filtres">Use to initialize default consultation filter</param>
        private void InitialiserFiltreConsultationParDefaut(FiltreConsultationMvt filtres)
        {
            // Marks the filter as a search-by-entry consultation for this dossier and gives it a
            // fresh set of search criteria.
            filtres.DossierId = this.DossierId;
            filtres.Fonctionnalite = ConsultationMvtFonctionnalite.ConsultationRechercheEcriture;

            filtres.FiltresRechercheEcriture = new FiltresConsultationMvtRechEcri();

            //On équivaut au filtre de base, 1 occurence de période courant, puisqu'il n'ya pas d'option et donc pas de FiltresParOption
            BusinessResult<List<PeriodeTravail>> listeResult = this.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(this.DossierId);
            // If the working periods cannot be loaded, the dates stay unset but the saved criteria
            // are still applied at the end.
            if (this.CheckBusinessResult(listeResult))
            {
                if (listeResult.Value != null
                    && listeResult.Value.HasElement())
                {
                    //on sélectionne la période courante
                    PeriodeTravail periodeCourante = listeResult.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P);
                    // A working period with no PeriodeId uses its own start and end dates and no
                    // situation period.
                    if (periodeCourante.PeriodeId.IsNullOrEmpty())
                    {
                        filtres.PeriodeSituationId = null;
                        filtres.DateDebut = periodeCourante.DateDebut.Value;
                        filtres.DateFin = periodeCourante.DateFin.Value;
                    }
                    else
                    {
                        // Otherwise the period is loaded: the end date is the period's end and the
                        // start date is the start of its exercise, so the range runs from the
                        // opening of the exercise up to the end of the period.
                        filtres.PeriodeSituationId = periodeCourante.PeriodeId;
                        BusinessResult<Periode> periode = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(this.DossierId, periodeCourante.PeriodeId.Value);
                        if (this.CheckBusinessResult(periode)
                            && periode.Value != null)
                        {
                            //date de fin de la période
                            filtres.DateFin = periode.Value.DtFin;
                            //date de début de la période courante
                            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercice = ExerciceDataProvider.ChargerExercice(this.DossierId, periode.Value.ExerciceId);
                            if (this.CheckBusinessResult(exercice)
                                && exercice.Value != null)
                            {//date de début de la période de travail en cours
                                // If the exercise cannot be loaded, DateDebut keeps whatever value
                                // it had while DateFin is already set.
                                filtres.DateDebut = exercice.Value.DtDeb;
                            }
                        }
                    }
                }
                else
                {//par défaut exercice courant
                    // With no working period at all, the default working period from the rules
                    // supplies both dates.
                    BusinessResult<PeriodeTravail> result = Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this, this.DossierId);
                    if (CheckBusinessResult(result)
                        && result.Value != null)
                    {
                        filtres.DateDebut = result.Value.DateDebut.Value;
                        filtres.DateFin = result.Value.DateFin.Value;
                    }
                }
            }

            //on prépare les filtres en page d'accueil
            FiltreParDefaut(filtres.FiltresRechercheEcriture);
        }

        /// <summary>
        /// Fills the search criteria from the view's saved default filter; a null dictionary
        /// becomes an empty one, so every field takes the default passed in the call.
        /// </summary>
        private void FiltreParDefaut(FiltresConsultationMvtRechEcri filtresConsultationMvtRechEcri)
        {
            Dictionary<string, string> dictionnaireFiltrePersonnalise = VueModule.DonnerFiltreParDefaut();
            if (dictionnaireFiltrePersonnalise == null)
            {
                dictionnaireFiltrePersonnalise = new Dictionary<string, string>();
            }

            #region Filtres requis
            // Saved account bounds are converted to the dossier's account number length with '0'
            // as the fill character before use; the end bound on the next line goes through the
            // same conversion.
            filtresConsultationMvtRechEcri.CompteDebut = VueRules.ConvertirCompte(VueHelper.ValeurFiltre<string>(ZoneSvgCompteDebut, dictionnaireFiltrePersonnalise, string.Empty),
                 this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, '0');
            filtresConsultationMvtRechEcri.CompteFin = VueRules.ConvertirCompte(VueHelper.ValeurFiltre<string>(ZoneSvgCompteFin, dictionnaireFiltrePersonnalise, string.Empty),
                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, '0');
            filtresConsultationMvtRechEcri.MontantDebut = VueHelper.ValeurFiltre<decimal?>(ZoneSvgMontantDebut, dictionnaireFiltrePersonnalise, null);
            filtresConsultationMvtRechEcri.MontantFin = VueHelper.ValeurFiltre<decimal?>(ZoneSvgMontantFin, dictionnaireFiltrePersonnalise, null);
            // Read back from its numeric value; the default is Tous.
            filtresConsultationMvtRechEcri.SoldeMontant = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgSoldeMontant, dictionnaireFiltrePersonnalise, EtatSoldeMontant.Tous);
            filtresConsultationMvtRechEcri.NoPieceDebut = VueHelper.ValeurFiltre<string>(ZoneSvgNoPieceDebut, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.NoPieceFin = VueHelper.ValeurFiltre<string>(ZoneSvgNoPieceFin, dictionnaireFiltrePersonnalise, string.Empty);
            // The empty-value flags are read as bool with default false, although the properties
            // are bool?.
            filtresConsultationMvtRechEcri.EstNoPieceVide = VueHelper.ValeurFiltre<bool>(ZoneSvgEstNoPieceVide, dictionnaireFiltrePersonnalise, false);

            filtresConsultationMvtRechEcri.NoFactureDebut = VueHelper.ValeurFiltre<string>(ZoneSvgNoFactureDebut, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.NoFactureFin = VueHelper.ValeurFiltre<string>(ZoneSvgNoFactureFin, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.EstNoFactureVide = VueHelper.ValeurFiltre<bool>(ZoneSvgEstNoFactureVide, dictionnaireFiltrePersonnalise, false);

            filtresConsultationMvtRechEcri.LettrageDebut = VueHelper.ValeurFiltre<string>(ZoneSvgLettrageDebut, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.LettrageFin = VueHelper.ValeurFiltre<string>(ZoneSvgLettrageFin, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.EstLettrageVide = VueHelper.ValeurFiltre<bool>(ZoneSvgEstLettrageVide, dictionnaireFiltrePersonnalise, false);

            filtresConsultationMvtRechEcri.JournalDebut = VueHelper.ValeurFiltre<string>(ZoneSvgJournalDebut, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.JournalFin = VueHelper.ValeurFiltre<string>(ZoneSvgJournalFin, dictionnaireFiltrePersonnalise, string.Empty);

            filtresConsultationMvtRechEcri.CodeTVADebut = VueHelper.ValeurFiltre<string>(ZoneSvgCodeTVADebut, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.CodeTVAFin = VueHelper.ValeurFiltre<string>(ZoneSvgCodeTVAFin, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.EstCodeTVAVide = VueHelper.ValeurFiltre<bool>(ZoneSvgEstCodeTVAVide, dictionnaireFiltrePersonnalise, false);

            // Cleared first, so it stays null unless a saved account number resolves to an
            // existing account.
            filtresConsultationMvtRechEcri.CptContrepartie = null;

            // Unlike the bounds above, the account length here comes from
            // ContextDossierCourantHelper, and the saved value defaults to null rather than an
            // empty string.
            string numCompteCptContrepartie = VueRules.ConvertirCompte(VueHelper.ValeurFiltre<string>(ZoneSvgCptContrepartie, dictionnaireFiltrePersonnalise, null),
                ContextDossierCourantHelper.Instance.TailleNumeroCompte, '0');
            if (!string.IsNullOrEmpty(numCompteCptContrepartie))
            {
                // The account number is turned back into an id within the exercise found from
                // DateMouvementFin of these criteria.
                var compteResult = CompteDataProvider.ChargerCompteParNumero(DossierId, ObtenirExerciceDepuisDateFinFiltre(filtresConsultationMvtRechEcri.DateMouvementFin), numCompteCptContrepartie);
                if (CheckBusinessResult(compteResult))
                {
                    if (compteResult.Value != null)
                        filtresConsultationMvtRechEcri.CptContrepartie = compteResult.Value.Id;
                }
            }

            filtresConsultationMvtRechEcri.LibellePiece = VueHelper.ValeurFiltre<string>(ZoneSvgLibellePiece, dictionnaireFiltrePersonnalise, string.Empty);
            filtresConsultationMvtRechEcri.LibelleMouvement = VueHelper.ValeurFiltre<string>(ZoneSvgLibelleMouvement, dictionnaireFiltrePersonnalise, string.Empty);


            // Every list criterion follows one rule: a saved list of ints is parsed back into enum
            // values, skipping any EnumHelper.Parse rejects; no saved list (null) selects every
            // value of the enum; a saved but empty list gives an empty selection.
            filtresConsultationMvtRechEcri.TypeReglement = new List<TypeReglement>();
            List<int> lstTypeReglementToi3Parse = VueHelper.ValeurFiltreListe<int>(ZoneSvgTypeReglement, dictionnaireFiltrePersonnalise);
            TypeReglement typeReglementOut;
            if (lstTypeReglementToi3Parse != null)
            {
                foreach (int typeReglementToi3 in lstTypeReglementToi3Parse)
                {
                    if(EnumHelper.Parse(typeReglementToi3, out typeReglementOut))
                        filtresConsultationMvtRechEcri.TypeReglement.Add(typeReglementOut);
                }
            }
            else
            {
                // Enum.GetValues yields every defined value, so this default selects them all.
                foreach (var typeReglement in Enum.GetValues(typeof(TypeReglement)))
                {
                    filtresConsultationMvtRechEcri.TypeReglement.Add((TypeReglement)typeReglement);
                }
            }

            // Journal types use the same parse-or-select-all rule.
            filtresConsultationMvtRechEcri.TypeJournal = new List<TypeJournal>();
            List<int> lstTypeJournalToi3Parse = VueHelper.ValeurFiltreListe<int>(ZoneSvgTypeJournal, dictionnaireFiltrePersonnalise);
            TypeJournal TypeJournalOut;
            if (lstTypeJournalToi3Parse != null)
            {
                foreach (int typeJournalToi3 in lstTypeJournalToi3Parse)
                {
                    if (EnumHelper.Parse(typeJournalToi3, out TypeJournalOut))
                        filtresConsultationMvtRechEcri.TypeJournal.Add(TypeJournalOut);
                }
            }
            else
            {
                foreach (var typeJournal in Enum.GetValues(typeof(TypeJournal)))
                {
                    filtresConsultationMvtRechEcri.TypeJournal.Add((TypeJournal)typeJournal);
                }
            }

            // Document types use the same parse-or-select-all rule.
            filtresConsultationMvtRechEcri.TypeDocument = new List<TypeDocument>();
            List<int> lstTypeDocumentToi3Parse = VueHelper.ValeurFiltreListe<int>(ZoneSvgTypeDocument, dictionnaireFiltrePersonnalise);
            TypeDocument typeDocumentOut;
            if (lstTypeDocumentToi3Parse != null)
            {
                foreach (int typeDocumentToi3 in lstTypeDocumentToi3Parse)
                {
                    if(EnumHelper.Parse(typeDocumentToi3, out typeDocumentOut))
                        filtresConsultationMvtRechEcri.TypeDocument.Add(typeDocumentOut);  
                }
            }
            else
            {
                foreach (var typeDocument in Enum.GetValues(typeof(TypeDocument)))
                {
                    filtresConsultationMvtRechEcri.TypeDocument.Add((TypeDocument)typeDocument);
                }
            }

            // Movement qualifiers use the same parse-or-select-all rule.
            filtresConsultationMvtRechEcri.QualifiantMouvement = new List<QualifiantMouvement>();
            List<int> lstQualifiantMouvementToi3Parse = VueHelper.ValeurFiltreListe<int>(ZoneSvgQualifiantMouvement, dictionnaireFiltrePersonnalise);
            QualifiantMouvement qualifiantMouvementOut;
            if (lstQualifiantMouvementToi3Parse != null)
            {
                foreach (int qualifiantMouvementToi3 in lstQualifiantMouvementToi3Parse)
                {
                    if(EnumHelper.Parse(qualifiantMouvementToi3, out qualifiantMouvementOut))
                        filtresConsultationMvtRechEcri.QualifiantMouvement.Add(qualifiantMouvementOut);
                }
            }
            else
            {
                foreach (var qualifiantMouvement in Enum.GetValues(typeof(QualifiantMouvement)))
                {
                    filtresConsultationMvtRechEcri.QualifiantMouvement.Add((QualifiantMouvement)qualifiantMouvement);
                }
            }

            // Modification and creation date bounds default to null, meaning no bound.
            filtresConsultationMvtRechEcri.DateModificationDebut = VueHelper.ValeurFiltre<DateTime?>(ZoneSvgDateModificationDebut, dictionnaireFiltrePersonnalise, null);
            filtresConsultationMvtRechEcri.DateModificationFin = VueHelper.ValeurFiltre<DateTime?>(ZoneSvgDateModificationFin, dictionnaireFiltrePersonnalise, null);
            filtresConsultationMvtRechEcri.DateCreationDebut = VueHelper.ValeurFiltre<DateTime?>(ZoneSvgDateCreationDebut, dictionnaireFiltrePersonnalise, null);
            filtresConsultationMvtRechEcri.DateCreationFin = VueHelper.ValeurFiltre<DateTime?>(ZoneSvgDateCreationFin, dictionnaireFiltrePersonnalise, null);

            // Issuers use the same parse-or-select-all rule.
            filtresConsultationMvtRechEcri.Emetteur = new List<ProvenanceEcriture>();
            List<int> lstEmetteurToi3Parse = VueHelper.ValeurFiltreListe<int>(ZoneSvgEmetteur, dictionnaireFiltrePersonnalise);
            ProvenanceEcriture emetteurOut;
            if (lstEmetteurToi3Parse != null)
            {
                foreach (int emetteurToi3 in lstEmetteurToi3Parse)
                {
                    if(EnumHelper.Parse(emetteurToi3, out emetteurOut))
                        filtresConsultationMvtRechEcri.Emetteur.Add(emetteurOut);
                }
            }
            else
            {
                foreach (var emetteur in Enum.GetValues(typeof(ProvenanceEcriture)))
                {
                    filtresConsultationMvtRechEcri.Emetteur.Add((ProvenanceEcriture)emetteur);
                }
            }

            filtresConsultationMvtRechEcri.Collaborateur = VueHelper.ValeurFiltre<string>(ZoneSvgCollaborateur, dictionnaireFiltrePersonnalise, string.Empty);

            // Entry types parse like the others, but with nothing saved only Normale and Reglement
            // are selected, not the whole enum.
            filtresConsultationMvtRechEcri.TypeEcriture = new List<ClasseEcriture>();
            List<int> typeEcritureToi3ParseList = VueHelper.ValeurFiltreListe<int>(ZoneSvgTypeEcriture, dictionnaireFiltrePersonnalise);
            ClasseEcriture typeEcritureOut;
            if (typeEcritureToi3ParseList != null)
            {
                foreach (int typeEcritureToi3 in typeEcritureToi3ParseList)
                {
                    if(EnumHelper.Parse(typeEcritureToi3, out typeEcritureOut))
                        filtresConsultationMvtRechEcri.TypeEcriture.Add(typeEcritureOut);
                }
            }
            else
            {
                // Because this default is not the full enum,
                // VerifierSelectionListesEnumeresPourChargementMvt keeps it and the load is
                // restricted to these two types.
                filtresConsultationMvtRechEcri.TypeEcriture.Add(ClasseEcriture.Normale); //Ecriture générale
                filtresConsultationMvtRechEcri.TypeEcriture.Add(ClasseEcriture.Reglement); //Ecriture de règlement
            }

            // Entry status has no default branch: with nothing saved the list stays empty.
            filtresConsultationMvtRechEcri.StatutEcriture = new List<StatutEcriture>();
            List<int> lstStatutEcritureToi3Parse = VueHelper.ValeurFiltreListe<int>(ZoneSvgStatutEcriture, dictionnaireFiltrePersonnalise);
            StatutEcriture statutEcritureOut;
            if (lstStatutEcritureToi3Parse != null)
            {
                foreach (int statutEcritureToi3 in lstStatutEcritureToi3Parse)
                {
                    if(EnumHelper.Parse(statutEcritureToi3, out statutEcritureOut))
                        filtresConsultationMvtRechEcri.StatutEcriture.Add(statutEcritureOut);
                }
            }
            // The has-comment and duplicate flags default to false.
            filtresConsultationMvtRechEcri.PossedeCommentaireEcri = VueHelper.ValeurFiltre<bool>(ZoneSvgPossedeCommentaireEcri, dictionnaireFiltrePersonnalise, false);
            filtresConsultationMvtRechEcri.EnDoublonEcri = VueHelper.ValeurFiltre<bool>(ZoneSvgPossedeDoublonEcri, dictionnaireFiltrePersonnalise, false);
            #endregion
        }
        #endregion

        #region InitialiserEntiteRacine
        /// <summary>
        /// Starts from the default display settings and hides the global total, the unit-price
        /// total and the amount-excluding-tax total for this screen.
        /// </summary>
        private static ConsultationRechEcriUI InitialiserEntiteRacine()
        {
            ConsultationRechEcriUI resultat = new ConsultationRechEcriUI();
            resultat.ParamAffichage = ConsultationMvtUIRules.ObtenirParametrageVisuelParDefaut();
            resultat.ParamAffichage.EstPresentTotalisationGlobale = false;
            resultat.ParamAffichage.EstPresentTotalPU = false;
            resultat.ParamAffichage.EstPresentTotalMontantHT = false;
            resultat.ListeMvt = new List<LigneConsultationMvtUI>();
            return resultat;
        }
        #endregion

        #region Pour CreerListeLigneConsultationMvt
        #region VerifierSelectionListesEnumeresPourChargementMvt
        /// <summary>
        /// Vérifie la selection de toutes les valeurs de listes enumeres pour ne pas ajouter un filtre sur les listes enumeres qui seront toutes cochees pour des raisons de performances
        /// </summary>
        private static void VerifierSelectionListesEnumeresPourChargementMvt(FiltreConsultationMvt filtre)
        {
            if (filtre != null
                && filtre.FiltresRechercheEcriture != null)
            {
                if (filtre.FiltresRechercheEcriture.TypeReglement != null
                    && filtre.FiltresRechercheEcriture.TypeReglement.Count == Enum.GetValues(typeof(TypeReglement)).Length)
                {
                    // Clears the list in the copy made by CreerInstanceFiltrePourChargement, never
                    // the filter the user sees.
                    filtre.FiltresRechercheEcriture.TypeReglement.Clear();
                }
                if (filtre.FiltresRechercheEcriture.TypeDocument != null
                    && filtre.FiltresRechercheEcriture.TypeDocument.Count == Enum.GetValues(typeof(TypeDocument)).Length)
                {
                    filtre.FiltresRechercheEcriture.TypeDocument.Clear();
                }
                if (filtre.FiltresRechercheEcriture.QualifiantMouvement != null
                    && filtre.FiltresRechercheEcriture.QualifiantMouvement.Count == Enum.GetValues(typeof(QualifiantMouvement)).Length)
                {
                    filtre.FiltresRechercheEcriture.QualifiantMouvement.Clear();
                }
                if (filtre.FiltresRechercheEcriture.Emetteur != null
                    && filtre.FiltresRechercheEcriture.Emetteur.Count == Enum.GetValues(typeof(ProvenanceEcriture)).Length) 
                {
                    filtre.FiltresRechercheEcriture.Emetteur.Clear();
                }
                if (filtre.FiltresRechercheEcriture.TypeEcriture != null
                    && filtre.FiltresRechercheEcriture.TypeEcriture.Count == Enum.GetValues(typeof(ClasseEcriture)).Length)
                {
                    filtre.FiltresRechercheEcriture.TypeEcriture.Clear();
                }
                if (filtre.FiltresRechercheEcriture.StatutEcriture != null
                    && filtre.FiltresRechercheEcriture.StatutEcriture.Count == Enum.GetValues(typeof(StatutEcriture)).Length)
                {
                    filtre.FiltresRechercheEcriture.StatutEcriture.Clear();
                }
            }
        }
        #endregion
        #region CadrerNumeroDePiece
        /// <summary>
        /// Both piece-number bounds go through the same formatting rule before loading; the caller
        /// passes a deep copy.
        /// </summary>
        private static void CadrerNumeroDePiece(FiltreConsultationMvt filtre)
        {
            filtre.FiltresRechercheEcriture.NoPieceDebut = FiltreConsultationMvtRules.CadrerNumeroDePiece(filtre.FiltresRechercheEcriture.NoPieceDebut);
            filtre.FiltresRechercheEcriture.NoPieceFin = FiltreConsultationMvtRules.CadrerNumeroDePiece(filtre.FiltresRechercheEcriture.NoPieceFin);
        }
        #endregion
        #region ObtenirExerciceDepuisDateFinFiltre
        /// <summary>
        /// Looks for the open exercise of the dossier that contains dateFin; if the call fails or
        /// finds none, falls back to the dossier's default exercise id.
        /// </summary>
        private Guid ObtenirExerciceDepuisDateFinFiltre(DateTime dateFin)
        {
            var exercicesDateFinResult = ExercicesDataProvider.ChargerExerciceParDate(new FiltreExercice
            {
                DossierId = DossierId,
                EtatExercice = FiltreEtatExercice.Ouvert
            }, dateFin);

            if (CheckBusinessResult(exercicesDateFinResult) && exercicesDateFinResult.Value != null)
            {
                return exercicesDateFinResult.Value.Id;
            }
            return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }
        #endregion
        #endregion

        #region ObtenirResource
        /// <summary>
        /// Obtient une ressource de l'écran à partir de son nom court
        /// </summary>
        /// <param name="nomRessourceCourt">Nom court de la ressource</param>
        /// <returns>La ressource correspondante</returns>
        private static string ObtenirResource(string nomRessourceCourt)
        {
            // Builds the full resource key from this form's prefix, a dot and the short name, e.g.
            // "InfoBulleVideo" becomes the prefix followed by ".InfoBulleVideo".
            return ApplicationResources.Instance.GetString(string.Concat("ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriForm", ".", nomRessourceCourt));
        }
        #endregion

		/// <summary>
		/// Vide la liste des mouvements du CurrentEntity
		/// </summary>
		protected override void ReinitialiserEntiteRacine() 
		{ 
			// Only the movement list is cleared; display settings on the entity are kept.
			CurrentEntity.ListeMvt.Clear();
		}

        #region ChargerConsultation
        /// <summary>
		/// Méthode qui charge la liste des mouvements à appliquer dans l'entite racine
		/// </summary>
		protected override void InternalChargerConsultation()
		{
            #region Mise à vide du CurrentEntity
            // Clearing first means a failed or aborted load leaves the grid empty, not showing
            // stale lines.
            ReinitialiserEntiteRacine();
            #endregion

            //Créer une nouvelle instance à chaque fois
            FiltreConsultationMvt filtre = CreerInstanceFiltrePourChargement();

            // Given an initial value so it is assigned even if the load throws.
            BusinessResult<List<LigneConsultationMvtUI>> consultationMvtResultat = new BusinessResult<List<LigneConsultationMvtUI>>();
            try
            {
                // Loads the lines for the consultation period from a deep copy of the filter.
                consultationMvtResultat = ChargerListeLigneConsultationMvt(filtre, TypeChargementConsultationMvt.PeriodeConsultation);
                if (CheckBusinessResult(consultationMvtResultat))
                {
                    //  Affectation de la collection de mouvement pour pouvoir afficher les infos dans la grille
                    CurrentEntity.ListeMvt.AddRange(consultationMvtResultat.Value);
                }
            }
            catch (OutOfMemoryException)
            {
                // An OutOfMemoryException during load is turned into a DonneeIncorrecte error
                // using the DonneesTropVolumineuses resource in the current UI culture, then
                // reported like any other business error.
                BusinessResult errorResult = new BusinessResult();
                errorResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriForm.DonneesTropVolumineuses", CultureInfo.CurrentUICulture));
                CheckBusinessResult(errorResult);
            }
        }
        #endregion

        #region CreerInstanceFiltrePourChargement
        /// <summary>
        /// Cette instance est utilisé pour le chargement des mouvements
        /// </summary>
        /// <returns></returns>
        protected override FiltreConsultationMvt CreerInstanceFiltrePourChargement()
        {
            // Works on a deep copy so that emptying full enum lists and formatting piece numbers
            // never alter the applied filter or the one on screen.
            FiltreConsultationMvt filtre = null;
            if (DernierFiltreApplique != null)
            {
                // The last applied filter wins over edits not yet applied; the edited filter's
                // UpdatingEntity is used only when nothing has been applied.
                filtre = Lanlavik.Data.CloneableManager.DeepCopy(DernierFiltreApplique);
            }
            else
            {
                filtre = Lanlavik.Data.CloneableManager.DeepCopy(Filtres.UpdatingEntity);
            }
            //Vérification de la seléction des enumeres pour les filtres
            VerifierSelectionListesEnumeresPourChargementMvt(filtre);
            CadrerNumeroDePiece(filtre);
            return filtre;
        }
        #endregion

        #region ChargerListeLigneConsultationMvtInternal
        protected override BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvtInternal(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement)
        {
            // Hands the filter, this module and the load type to the shared data provider.
            return ConsultationMvtDataProvider.ChargerListeLigneConsultationMvt(filtre, this, typeChargement);
        }
        #endregion

        /// <summary>
        /// Complète un ligne de consultation avec des informaions propres au module
        /// </summary>
        /// <param name="ligne">La ligne concernée</param>
        /// <returns>Le résultat correspondant</returns>
        public BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne)
        {
            // Nothing is added to the result: search lines need no extra completion, so callers
            // always get this fresh result.
            BusinessResult result = new BusinessResult();

            //Inutile en recherche
            return result;
        }
		#endregion

        #region Méthode appelée lors de la restauration du format state par défaut
        /// <summary>
        /// Obtient la liste des ExtendedDataGridColumnFormatState correspondant à l'ordre des colonnes et au tri par défaut
        /// </summary>
        /// <returns>Retourne la liste des ExtendedDataGridColumnFormatState</returns>
        protected override List<ExtendedDataGridColumnFormatState> ObtenirOrdreEtTriColonnesParDefaut()
        {
            // Default column order and sort come from the shared format-state manager's entry for
            // this screen.
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtFormatStateParDefautManager.ObtenirColonnesFormaStateParDefautConsultationRechEcri();
        }
        #endregion

        /// <summary>
        /// The base class works on the view list for the grid and the entity list underneath it;
        /// both point at the same ListeMvt.
        /// </summary>
        protected override ListView<LigneConsultationMvtUIView> ListeLigneConsultation
        {
            get { return CurrentItem.ListeMvt; }
        }

        protected override List<LigneConsultationMvtUI> ListeEntiteLigneConsultation
        {
            get { return CurrentEntity.ListeMvt; }
        }

        #region Gestion par rapport a TOTAL SELECTION
        /// <summary>
        /// Permet de savoir si pour les selection de ligne on doit afficher le total de la selection
        /// </summary>
        [DependOn("CurrentItem.ListeMvt.SelectionState")]
        public override Visibility VisibiliteLigneTotalSelection
        {
            get
            {
                // The selection total row is shown only when several rows are selected; one row or
                // none hides it.
                if (this.CurrentItem.ListeMvt.SelectionState == ListSelectionState.Multiple)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        #endregion

        #region ParametrageVisuel

		/// <summary>
		/// Display settings live on the root entity, so replacing the entity in OnInitialized also
		/// replaces them.
		/// </summary>
		protected override ParamVisuelConsultationMvtUIView ParametrageVisuel
		{
			get
			{
				return CurrentItem.ParamAffichage;
			}
		}
		#endregion
		#region NiveauContenu
		/// <summary>
		/// Retourne le niveau de contenu du compte
		/// </summary>
		/// <returns>Retourne le niveau de contenu du compte</returns>
		public override NiveauContenuCompte ObtenirNiveauContenuCompte()
		{
			// Both flags are combined, so accounts are loaded with sub-totals as well as
			// account-level content.
			return NiveauContenuCompte.SousTotal |
                NiveauContenuCompte.Compte;			
		}
		#endregion
		#region ObtenirCodeFenetre
        /// <summary>
        /// Retourne le code de la fenêtre actuelle.
        /// </summary>
        /// <returns>Retourne le code de la fenêtre actuelle.</returns>
        protected override string ObtenirCodeFenetre()
        {
            // Screen code used by the base class for this window.
            return CstVueCodeFenetre.ConsultationRechEcri;
        }
        #endregion

        #region DroitColonneQuantite

        /// <summary>
        /// Le droit sur la colonne 'Quantité' selon l'utilisation du controle analytique ou non.
        /// </summary>
        [DependOn("CurrentItem.ParamAffichage.DroitSaisieTableau")]
        public override Lanlavik.Rights.RightType DroitColonneQuantite
        {
            get
            {
                // Quantity is editable only when table entry allows Update and analytic control is
                // off: Update with analytic control on gives ReadOnly, and any other right is
                // passed through unchanged.
                if (CurrentItem.ParamAffichage.DroitSaisieTableau == Lanlavik.Rights.RightType.Update && EstControleAnalytiqueActif())
                {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }
                else
                {
                    return CurrentItem.ParamAffichage.DroitSaisieTableau;
                }
            }
        }
        #endregion

        #region CompletermainFormatState
        protected override void CompleterMainFormatState(MainFormatState mainFormatState)
        {
            // Base fills the format state first; IdForm is set afterwards so this screen's code is
            // what is stored.
            base.CompleterMainFormatState(mainFormatState);
            mainFormatState.IdForm = CodeIdForm;
        }
        #endregion

        #region CompleterDonneesFiltreASauvegarder
        /// <summary>
        /// Writes each criterion under the same key FiltreParDefaut reads. Dictionary.Add throws if
        /// a key is already present, so each key can be added only once here.
        /// </summary>
        protected override void CompleterDonneesFiltreASauvegarder(Dictionary<string, string> dictionnaireDonnees)
        {
            dictionnaireDonnees.Add(ZoneSvgCompteDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.CompteDebut));
            dictionnaireDonnees.Add(ZoneSvgCompteFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.CompteFin));
            dictionnaireDonnees.Add(ZoneSvgMontantDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.MontantDebut));
            dictionnaireDonnees.Add(ZoneSvgMontantFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.MontantFin));
            // Stored as its numeric value, to match ValeurFiltreEnumNumericValue on the read side.
            dictionnaireDonnees.Add(ZoneSvgSoldeMontant, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.SoldeMontant.GetNumericValue()));
            dictionnaireDonnees.Add(ZoneSvgNoPieceDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.NoPieceDebut));
            dictionnaireDonnees.Add(ZoneSvgNoPieceFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.NoPieceFin));
            dictionnaireDonnees.Add(ZoneSvgEstNoPieceVide, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.EstNoPieceVide));
            dictionnaireDonnees.Add(ZoneSvgNoFactureDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.NoFactureDebut));
            dictionnaireDonnees.Add(ZoneSvgNoFactureFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.NoFactureFin));
            dictionnaireDonnees.Add(ZoneSvgEstNoFactureVide, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.EstNoFactureVide));
            dictionnaireDonnees.Add(ZoneSvgLettrageDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.LettrageDebut));
            dictionnaireDonnees.Add(ZoneSvgLettrageFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.LettrageFin));
            dictionnaireDonnees.Add(ZoneSvgEstLettrageVide, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.EstLettrageVide));
            dictionnaireDonnees.Add(ZoneSvgJournalDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.JournalDebut));
            dictionnaireDonnees.Add(ZoneSvgJournalFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.JournalFin));
            dictionnaireDonnees.Add(ZoneSvgCodeTVADebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.CodeTVADebut));
            dictionnaireDonnees.Add(ZoneSvgCodeTVAFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.CodeTVAFin));
            dictionnaireDonnees.Add(ZoneSvgEstCodeTVAVide, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.EstCodeTVAVide));
            dictionnaireDonnees.Add(ZoneSvgDateModificationDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.DateModificationDebut));
            dictionnaireDonnees.Add(ZoneSvgDateModificationFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.DateModificationFin));
            dictionnaireDonnees.Add(ZoneSvgDateCreationDebut, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.DateCreationDebut));
            dictionnaireDonnees.Add(ZoneSvgDateCreationFin, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.DateCreationFin));
            dictionnaireDonnees.Add(ZoneSvgLibellePiece, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.LibellePiece));
            dictionnaireDonnees.Add(ZoneSvgLibelleMouvement, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.LibelleMouvement));

            // The counterpart is saved as an account number, loaded by id within the exercise of
            // the edited filter's end date (which must hold a value); it stays null when no
            // account is selected or none is found.
            string CptContrepartiePouvoirEditable = null;
            if (!Filtres.FiltresRechercheEcriture.CptContrepartie.IsNullOrEmpty())
            {
                var compteResult = CompteDataProvider.ChargerCompteParId(DossierId, ObtenirExerciceDepuisDateFinFiltre(Filtres.DateFin.Value), Filtres.FiltresRechercheEcriture.CptContrepartie.Value);
                if (CheckBusinessResult(compteResult))
                {
                    if (compteResult.Value != null)
                        CptContrepartiePouvoirEditable = compteResult.Value.CompteInfosBase.Compte;          
                }
            }
            dictionnaireDonnees.Add(ZoneSvgCptContrepartie, VueHelper.Serialiser(CptContrepartiePouvoirEditable));

            dictionnaireDonnees.Add(ZoneSvgCollaborateur, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.Collaborateur));

            // One list is reused for every enum criterion: each is serialized into a string before
            // the list is cleared for the next, so the entries do not share contents.
            List<int> listeIntTypeReglement = new List<int>();
            // The loops iterate each list without a null check, so the enum lists are expected to
            // be set, as FiltreParDefaut does.
            foreach (TypeReglement typeReglementFiltre in Filtres.FiltresRechercheEcriture.TypeReglement)
            {
                listeIntTypeReglement.Add(typeReglementFiltre.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgTypeReglement, VueHelper.Serialiser(listeIntTypeReglement));

            listeIntTypeReglement.Clear();
            foreach (TypeJournal typeJournalFiltre in Filtres.FiltresRechercheEcriture.TypeJournal)
            {
                listeIntTypeReglement.Add(typeJournalFiltre.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgTypeJournal, VueHelper.Serialiser(listeIntTypeReglement));

            listeIntTypeReglement.Clear();
            foreach (TypeDocument typeDocumentFiltre in Filtres.FiltresRechercheEcriture.TypeDocument)
            {
                listeIntTypeReglement.Add(typeDocumentFiltre.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgTypeDocument, VueHelper.Serialiser(listeIntTypeReglement));

            listeIntTypeReglement.Clear();
            foreach (QualifiantMouvement qualifiantMouvementFiltre in Filtres.FiltresRechercheEcriture.QualifiantMouvement)
            {
                listeIntTypeReglement.Add(qualifiantMouvementFiltre.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgQualifiantMouvement, VueHelper.Serialiser(listeIntTypeReglement));

            listeIntTypeReglement.Clear();
            foreach (ProvenanceEcriture emetteur in Filtres.FiltresRechercheEcriture.Emetteur)
            {
                listeIntTypeReglement.Add(emetteur.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgEmetteur, VueHelper.Serialiser(listeIntTypeReglement));

            listeIntTypeReglement.Clear();
            foreach (ClasseEcriture typeEcriture in Filtres.FiltresRechercheEcriture.TypeEcriture)
            {
                listeIntTypeReglement.Add(typeEcriture.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgTypeEcriture, VueHelper.Serialiser(listeIntTypeReglement));

            listeIntTypeReglement.Clear();
            foreach (StatutEcriture statutEcriture in Filtres.FiltresRechercheEcriture.StatutEcriture)
            {
                listeIntTypeReglement.Add(statutEcriture.GetNumericValue());
            }
            dictionnaireDonnees.Add(ZoneSvgStatutEcriture, VueHelper.Serialiser(listeIntTypeReglement));

            dictionnaireDonnees.Add(ZoneSvgPossedeCommentaireEcri, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.PossedeCommentaireEcri));
            dictionnaireDonnees.Add(ZoneSvgPossedeDoublonEcri, VueHelper.Serialiser(Filtres.FiltresRechercheEcriture.EnDoublonEcri));
        }
        #endregion

        #region ExisteAuMoinsUneLigne

        /// <summary>
		///  vrai s'il y a au moins une ligne
		/// </summary>
		[DependOn("CurrentItem.ListeMvt.Count")]
		public override bool ExisteAuMoinsUneLigne
		{
			// Drives controls that need at least one line; the DependOn attribute refreshes it
			// when the list count changes.
			get
			{
				return !CurrentItem.ListeMvt.IsEmpty;
			}
		}
		#endregion

        #region MiseAJourDernierFiltreAPliqué
        /// <summary>
        /// Comportement par défault de la mise a jour du filtre appliqué
        /// </summary>
        protected override void FaireApresMiseAjourJourFiltreApplique()
        {
            // After base handling, the header label is rebuilt from the dates of the filter just
            // applied.
            base.FaireApresMiseAjourJourFiltreApplique();
            LibelleEnteteFiltres = ObtenirLibelleEnteteFiltres(this.DernierFiltreApplique.DateDebut, this.DernierFiltreApplique.DateFin);

            //Quand on applique le filtre il faut réinitialiser les lookups
            if (DernierFiltreApplique.DateFin.HasValue)
            {
                // Re-hooks the lookups only when the applied filter has an end date, since their
                // handlers read DateFin.Value.
                InitialiserLookupDeFiltreDepuisDateFin();
            }
        }
        #endregion

        #region InitialiserContexte

        /// <summary>
        /// Initialise le module à partir d'un contexte d'application
        /// </summary>
        /// <param name="contexte">Contexte permettant de faire l'initialisation</param>
        public void InitialiserContexte(ContexteInformationRechEcri contexte)
        {
            // Does nothing unless pending changes are saved or there are none; only then is the
            // filter replaced by the context.
            if (SauvegardeSiModification())
            {
                // With a null context the filter is left as is, but the grid is still cleared, the
                // filter panel opened and the help video set; nothing is applied.
                if (contexte != null)
                {
                    if (!this.Filtres.IsEditing)
                    {
                        // The filter must be in edit mode before its entity is changed, so edit
                        // mode is opened if needed.
                        this.Filtres.BeginEdit();
                    }

                    // Starts from the saved default criteria, then overlays the context; the dates
                    // are always replaced, while other values change only when the context
                    // provides them.
                    FiltreParDefaut(this.Filtres.Entity.FiltresRechercheEcriture);
                    this.Filtres.Entity.DateDebut = contexte.Parametre.DateDebutConsultation;
                    this.Filtres.Entity.DateFin = contexte.Parametre.DateFinConsultation;
                    if (contexte.Parametre.PeriodeSituationId != null)
                    {
                        this.Filtres.Entity.PeriodeSituationId = contexte.Parametre.PeriodeSituationId;
                    }
                    if (contexte.Parametre.Montant != null)
                    {
                        // One amount sets both bounds, so the search targets that exact amount:
                        // 120.50 gives MontantDebut = MontantFin = 120.50.
                        this.Filtres.Entity.FiltresRechercheEcriture.MontantDebut = contexte.Parametre.Montant;
                        this.Filtres.Entity.FiltresRechercheEcriture.MontantFin = contexte.Parametre.Montant;
                    }
                    // A null issuer list keeps the defaults; an empty one clears the selection; a
                    // non-empty one replaces it. Entry types below follow the same rule.
                    if (contexte.Parametre.ListeEmetteur != null)
                    {
                        this.Filtres.Entity.FiltresRechercheEcriture.Emetteur.Clear();
                        if (contexte.Parametre.ListeEmetteur.HasElement())
                        {
                            this.Filtres.Entity.FiltresRechercheEcriture.Emetteur.AddRange(contexte.Parametre.ListeEmetteur);
                        }
                    }
                    if (contexte.Parametre.ListeTypeEcriture != null)
                    {
                        this.Filtres.Entity.FiltresRechercheEcriture.TypeEcriture.Clear();
                        if (contexte.Parametre.ListeTypeEcriture.HasElement())
                        {
                            this.Filtres.Entity.FiltresRechercheEcriture.TypeEcriture.AddRange(contexte.Parametre.ListeTypeEcriture);
                        }
                    }
                    // Edits are committed only if the filter validates in the current UI culture;
                    // otherwise it stays in edit mode. The refresh below runs in both cases.
                    if (this.Filtres.Validate(CultureInfo.CurrentUICulture))
                    {
                        this.Filtres.EndEdit();
                    }
                    this.Filtres.Refresh();
                }
                // Old results are dropped so the grid never shows lines from a filter other than
                // the new one.
                CurrentEntity.ListeMvt.Clear();
                this.EstFiltrePrincipalDeplie = true;
                // Sets the help video shown with the filter and its tooltip, taken from the
                // InfoBulleVideo resource.
                this.Filtres.VideoManager = new global::Lanlavik.Compta.ComptaGenerale.Common.Tools.Video() { NomFichier = "VAF_TORTALIA_COMPTAGENE_CONSULT_RechEcri_01.htm", InfoBulle = ObtenirResource("InfoBulleVideo") };
                if (contexte != null &&
                    contexte.Parametre.EstAppliquerAOuverture)
                {
                    // The filter is applied on opening only when the context asks for it;
                    // otherwise the user applies it.
                    this.AppliquerFiltre();
                }
            }
        }
        #endregion
        #region ReinitialiserFiltre
        protected override void ReinitialiserFiltre()
        {
            // After the base reset, the user's period choice is dropped, the defaults are rebuilt
            // on the entity, pushed back to the view, and focus is sent to the apply button.
            base.ReinitialiserFiltre();
            
            //Donc on supprime les options selectionnées précédement par l'utilisateur, au profit de la périodeCourante par défaut
            Filtres.ReinitialiserPeriodeTravail();
            InitialiserFiltreConsultationParDefaut(Filtres.Entity);
            
            Filtres.SetValues(Filtres.Entity,true);
            //On donne le focus au bouton appliquer filtre pour le module
            DonnerFocusSurBtAppliquerFiltre(this, new EventArgs());                      
        }
        #endregion

        #region Commandes

        #region ModifierTableauCommand
        /// <summary>
        /// Permet de récupérer la ViewCommand sur le ViewNotification
        /// </summary>
        public ViewCommand ModifierTableauCommand
        {
            get { return GetValue<ViewCommand>(ModifierTableauCommandProperty); }
        }
        /// <summary>
        /// Définition de la ViewCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationRechEcriModule> ModifierTableauCommandProperty = new ViewCommandProperty<ConsultationRechEcriModule>("ModifierTableauCommand", ModifierTableauCommandProperty_Execute);
        /// <summary>
        /// Changer le mode d affichage de  LigneConsultationMvtUIView
        /// </summary>
        /// <param name="sender">expediteur</param>
        /// <param name="e">Evenement claviet</param>
        private static void ModifierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRechEcriModule> e)
        {
            // Without a parameter the command toggles edit mode; with a parameter it does not
            // toggle and only moves focus if edit mode is already on. Turning edit mode off goes
            // through EstGrilleEnModificationProperty_Changing, which can cancel it if the save
            // fails.
            if (e.Parameter == null)
            {
                e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification = !e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification;
            }
            if (e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification)
            {
                // The focus callback is optional and is called only when the view has set it.
                if (e.EntityView.MettreFocusCelluleEnModification != null)
                {
                    e.EntityView.MettreFocusCelluleEnModification();
                }
            }
        }
        #endregion

        #region OuvrirConsultationBalanceCommand
        /// <summary>
        /// Permet de récupérer la ViewCommand sur le ViewNotification
        /// </summary>
        public ViewCommand OuvrirConsultationBalanceCommand
        {
            get { return GetValue<ViewCommand>(OuvrirConsultationBalanceCommandProperty); }
        }
        /// <summary>
        /// Définition de la ViewCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationRechEcriModule> OuvrirConsultationBalanceCommandProperty = new ViewCommandProperty<ConsultationRechEcriModule>("OuvrirConsultationBalanceCommand", OuvrirConsultationBalanceCommandProperty_Execute);

        /// <summary>
        /// Ouvrir la consultation de la balance
        /// </summary>
        /// <param name="sender">expediteur</param>
        /// <param name="e">Evenement claviet</param>
        private static void OuvrirConsultationBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRechEcriModule> e)
        {
            // With nothing applied yet, the balance opens with no context.
            if (e.EntityView.DernierFiltreApplique == null)
            {
                UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show();
                return;
            }
            var contexte = new ContexteInformationBal(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ContexteConsultationBal());
            // Passes either the date range or the situation period, never both: the dates only
            // when there is no situation period, otherwise only its id.
            if (e.EntityView.DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty())
            {
                contexte.Parametre.DateDebutConsultation = e.EntityView.DernierFiltreApplique.DateDebut.Value;
                contexte.Parametre.DateFinConsultation = e.EntityView.DernierFiltreApplique.DateFin.Value;
            }
            else
            {
                contexte.Parametre.PeriodeSituationId = e.EntityView.DernierFiltreApplique.PeriodeSituationId.Value;
            }

            // The balance always opens on its main view.
            contexte.Parametre.TypeFenetreBal = TypeFenetreBal.BalancePrincipale;
            UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show(contexte);
        }
        #endregion

        #region InitContexteOuvrirGLCommand
        /// <summary>
        /// Adds to the base GL context: computed as extra-accounting when the entry types include
        /// Extracomptable, and in fiscal mode when they include Fiscale, otherwise management mode.
        /// It reads the filter being edited, not the last applied one. For example, {Normale,
        /// Fiscale} gives Fiscal with extra-accounting off.
        /// </summary>
        protected override ContexteInformationGL InitContexteOuvrirGLCommand(bool compteContrepartie, bool estOuvertureAutreGL)
        {
            var contexte = base.InitContexteOuvrirGLCommand(compteContrepartie, estOuvertureAutreGL);
            if (contexte != null)
            {
                // Contains checks presence only: a list with every entry type selected turns both
                // options on.
                var estCalculExtracomptable = this.Filtres.FiltresRechercheEcriture.TypeEcriture.Contains(ClasseEcriture.Extracomptable);
                ModeFiscalGestion modeFiscalGestion = ModeFiscalGestion.Gestion;
                if (this.Filtres.FiltresRechercheEcriture.TypeEcriture.Contains(ClasseEcriture.Fiscale))
                    modeFiscalGestion = ModeFiscalGestion.Fiscal;
                contexte.Parametre.ModeFiscalGestion = modeFiscalGestion;
                contexte.Parametre.EstCalculExtraComptable = estCalculExtracomptable;
            }
            return contexte;
        }
        #endregion

        #endregion

        #region Event ImprimerEvent
        /// <summary>
        /// The view answers this event by putting its grid in the arguments, since the module holds
        /// no grid itself.
        /// </summary>
        public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;
        #endregion

        #region Commande ImprimerCommand
        /// <summary>
        /// Imprimer le contenu du tableau dans un comptes rendu
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                // Created on first use and then reused for every later get.
                if (_imprimerCommand == null)
                    _imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationRechEcriModule), new Action<object>(ImprimerCommand_Execute));
                return _imprimerCommand;
            }
        }

        /// <summary>
        /// Gestion de la commande "Imprimer" (Imprimer Le résultat de la recherche)
        /// </summary>
        /// <param name="parameter"></param>
        private void ImprimerCommand_Execute(object parameter)
        {
            // Prints nothing when no handler is attached or when the handler leaves DataGrid null.
            if (ImprimerEvent != null)
            {
                ImprimerGridEventArgs e = new ImprimerGridEventArgs();
                ImprimerEvent(this, e);

                if (e.DataGrid != null)
                {
                    ImprimerDataGrid(e.DataGrid);
                }
            }
        }

        /// <summary>
        /// Imprimer un DataGrid
        /// </summary>
        /// <param name="dataDrid"></param>
        public static void ImprimerDataGrid(ExtendedDataGrid dataDrid)
        {
            // Opens the report dialog for the given grid with no extra options or owner.
            new Lanlavik.Reporting.Windows.ExtendedDataGridReportManager(dataDrid, null, null).ShowDialog(null);
        }
        private DelegateCommand _imprimerCommand;
        #endregion
        #region LibelleEnteteFiltres
        /// <summary>
        /// Récupérer ou définir le libelle des filtres actuellement actifs dans la consultation
        /// </summary>
        public string LibelleEnteteFiltres
        {
            // Header label for the active filter, set at filter creation and after each apply.
            get { return GetValue<string>(LibelleEnteteFiltresProperty); }
            set { SetValue(LibelleEnteteFiltresProperty, value); }
        }
        /// <summary>
        /// Définition de la propriété
        /// </summary>
        public static readonly ViewValueProperty<ConsultationRechEcriModule, string> LibelleEnteteFiltresProperty = new ViewValueProperty<ConsultationRechEcriModule, string>("LibelleEnteteFiltres");
        /// <summary>
        /// Obtenir le libellé des filtres sélectionnés en bande inférieure de l'en-tête
        /// </summary>
        /// <param name="dateDebut">date de début</param>
        /// <param name="dateFin">date de fin</param>
        /// <returns>message</returns>
        private static string ObtenirLibelleEnteteFiltres(DateTime? dateDebut, DateTime? dateFin)
        {
            // Fills the LibelleEnteteFiltres resource pattern with the two dates as short date
            // strings, in the current culture.
            return (string.Format(CultureInfo.CurrentCulture, ObtenirResource("LibelleEnteteFiltres"), dateDebut.ToShortDateString(), dateFin.ToShortDateString()));
        }
        #endregion
        #region EstFiltrePrincipalDeplie
        /// <summary>
        /// Indique si le filtre principal est déplié
        /// </summary>
        public bool EstFiltrePrincipalDeplie
        {
            // Set to true when a context initializes the module, so the main filter panel opens.
            get { return GetValue<bool>(EstFiltrePrincipalDeplieProperty); }
            set { SetValue(EstFiltrePrincipalDeplieProperty, value); }
        }
        /// <summary>
        /// Définition de la propriété
        /// </summary>
        public static readonly ViewValueProperty<ConsultationRechEcriModule, bool> EstFiltrePrincipalDeplieProperty = new ViewValueProperty<ConsultationRechEcriModule, bool>("EstFiltrePrincipalDeplie");
        #endregion
        #region Commentaire
        /// <summary>
        /// Backs the comment of the selected row's écriture, kept up to date by
        /// ListeMvtProperty_CurrentItemChange.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationRechEcriModule, string> CommentaireProperty = new ViewValueProperty<ConsultationRechEcriModule, string>(nameof(Commentaire));
        public string Commentaire
        {
            get
            {
                return this.GetValue<string>(CommentaireProperty);
            }
            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Renvoi le premier exercice ouvert
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
        {
            // Passes straight through to the exercise data provider for the given dossier.
            return ExerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
        }

        #region RenseignerTypesMessageAEcouter
        /// <summary>
        /// Permet de renseigner les types de messages a écouter pour le module
        /// </summary>
        protected override void RenseignerTypesMessageAEcouter()
        {
            // The types are combined as flags; the module reacts to updates of supporting
            // documents, movements, opening balances, supporting-document opening and exercise
            // dates.
            NotificationManager.TypesMessageAEcouter = TypeMessageNotification.MAJJustificatif | TypeMessageNotification.MajMouvements | TypeMessageNotification.MajSoldeInitial | TypeMessageNotification.MajJustificatifFormOuv | TypeMessageNotification.MajDateExercice;
        }
        #endregion

        #region InternalTraiterMessagesRecus
        /// <summary>
        /// Traitement des messages reçus : affichage complet du bandeau d'information
        /// </summary>
        protected override void InternalTraiterMessagesRecus()
        {
            // Any received message only marks the displayed data as obsolete in the information
            // banner; nothing is reloaded until the user refreshes or applies the filter.
            this.BandeauInformationDisplayMode = Windows.Controls.DataInformationBlockDisplayMode.ObsoleteData;
        }
        #endregion
    }
}
