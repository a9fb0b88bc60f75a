/*
 * Declares the static property descriptors through which EcritureUIView exposes its EcritureUI
 * entity, and attaches behaviour to them once for the whole type. The entity-backed descriptors
 * (EntityValueProperty, EntityListProperty, EntityReferenceProperty) map to entity members by the
 * name string passed to their constructors. The ViewValueProperty descriptors hold state kept on
 * the view itself. The static constructor subscribes the instance-level and per-property
 * Changing/Changed handlers, sets input length limits and configures the exchange-rate format.
 * Instance handlers on the movement list send every insertion, deletion, addition or reordering to
 * ChangementSurListeMouvement, which refreshes the bank-statement details; the insert, delete and
 * add paths also update EstVentilee from the list count.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>Vue de l'entité EcritureUI.</summary>
    /// <remarks>Utilisée pour aider les clients de l'entité EcritureUI.</remarks>
    public partial class EcritureUIView
        : EntityViewBase<EcritureUI>
    {
        /// <summary>
        /// Static field initializers run before this body, so every descriptor referenced here
        /// already exists when handlers are attached. Because the subscribed handlers are static
        /// methods on static descriptors, they are registered once per type, not once per view
        /// instance.
        /// </summary>
        static EcritureUIView()
        {
            // JournalId is the only descriptor given this flag here, and it is set before its
            // Changing and Changed handlers are attached. Any handler logic that must run when the
            // same journal is chosen again relies on this line.
            JournalIdProperty.ChangeNotificationOnSameValueIsSupported = true;

            // Hooks the lifecycle events of the instance descriptor, so every EcritureUIView gets
            // the same initialization, validation and pre-edit handling.
            EcritureUIViewInstance.Initialized += EcritureUIViewInstance_Initialized;
            EcritureUIViewInstance.Validating += EcritureUIViewInstance_Validating;
            EcritureUIViewInstance.PreviewEdit += EcritureUIViewInstance_PreviewEdit;

            // The Changing and Changed lists are not symmetric. DatePiece, NoPiece, NoFacture,
            // TypeDocument and Commentaire have only a Changing handler, and SensContrepartie has
            // only a Changed handler. Adding a field therefore means deciding which of the two
            // hooks it needs.
            JournalIdProperty.Changing += JournalIdProperty_Changing;
            DatePieceProperty.Changing += DatePieceProperty_Changing;
            NoPieceProperty.Changing += NoPieceProperty_Changing;
            CompteContrepartieIdProperty.Changing += CompteContrepartieIdProperty_Changing;
            MontantDebitProperty.Changing += MontantDebitProperty_Changing;
            MontantCreditProperty.Changing += MontantCreditProperty_Changing;
            NoFactureProperty.Changing += NoFactureProperty_Changing;
            DateFactureProperty.Changing += DateFactureProperty_Changing;
            ModeReglementIdProperty.Changing += ModeReglementIdProperty_Changing;
            TypeDocumentProperty.Changing += TypeDocumentProperty_Changing;
            CommentaireProperty.Changing += CommentaireProperty_Changing;
            LibelleProperty.Changing += LibelleProperty_Changing;
            DateEcheanceProperty.Changing += DateEcheanceProperty_Changing;
            DeviseIdProperty.Changing += DeviseIdProperty_Changing;
            TauxChangeProperty.Changing += TauxChangeProperty_Changing;
            PrecisionDeviseProperty.Changing += PrecisionDeviseProperty_Changing;

            // PrecisionDevise and SensContrepartie are view-side ViewValueProperty descriptors,
            // yet they take part in the same change handling as the entity-backed fields.
            CompteContrepartieIdProperty.Changed += CompteContrepartieIdProperty_Changed;
            MontantDebitProperty.Changed += MontantDebitProperty_Changed;
            MontantCreditProperty.Changed += MontantCreditProperty_Changed;
            LibelleProperty.Changed += LibelleProperty_Changed;
            DateEcheanceProperty.Changed += DateEcheanceProperty_Changed;
            ModeReglementIdProperty.Changed += ModeReglementIdProperty_Changed;
            DeviseIdProperty.Changed += DeviseIdProperty_Changed;
            PrecisionDeviseProperty.Changed += PrecisionDeviseProperty_Changed;
            DateFactureProperty.Changed += DateFactureProperty_Changed;
            JournalIdProperty.Changed += JournalIdProperty_Changed;
            TauxChangeProperty.Changed += TauxChangeProperty_Changed;
            SensContrepartieProperty.Changed += SensContrepartieProperty_Changed;

            // The NoPiece limit comes from the shared rule EcritureRules.TailleSaisieNumeroPiece,
            // cast to int, so it follows that rule. The limits below are fixed literals: 20 for
            // each amount, 15 for the invoice number, 30 for the label and 500 for the comment.
            NoPieceProperty.MaxLength = (int)EcritureRules.TailleSaisieNumeroPiece;
            MontantDebitProperty.MaxLength = 20;
            MontantCreditProperty.MaxLength = 20;
            NoFactureProperty.MaxLength = 15;
            LibelleProperty.MaxLength = 30;
            CommentaireProperty.MaxLength = 500;

            // Runs last, after the length limits, and only configures the exchange-rate
            // descriptor.
            FormaterNumeriques();

        }

        #region Propriétés liées au Binding Xaml

        #region Ecritureid
        /// <summary>
        /// A nullable Guid defaulting to null, so a view starts with no linked model until one is
        /// assigned.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, Guid?> ModeleLieIdProperty =
            new ViewValueProperty<EcritureUIView, Guid?>("ModeleLieId", default(Guid?), default(ViewPropertyOptions));
        /// <summary>
        /// Starts false for every view; only code that sets it explicitly turns it on.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, bool> EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTauxProperty =
            new ViewValueProperty<EcritureUIView, bool>("EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTaux", false, default(ViewPropertyOptions));

        /// <summary>
        /// Built without an options argument, unlike the two descriptors above, and starts false.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, bool> SupprimerColMtTVAProperty =
            new ViewValueProperty<EcritureUIView, bool>("SupprimerColMtTVA", false);

        /// <summary>
        /// Nullable, so a view can leave the counterpart direction unset. It has a Changed handler
        /// but no Changing handler in the static constructor.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, SensMontant?> SensContrepartieProperty =
            new ViewValueProperty<EcritureUIView, SensMontant?>("SensContrepartie");
        //Rights
        public static ViewValueProperty<EcritureUIView, RightType> MouvementLibelleRightTypeProperty =
            new ViewValueProperty<EcritureUIView, RightType>("MouvementLibelleRightType");
        /// <summary>
        /// These default labels are resolved once, in the CurrentUICulture in effect when the type
        /// is first initialized. A later UI-culture change does not refresh them for the life of
        /// the process.
        /// </summary>
        private static string _mvtLibelleNumeroDefaut = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.Numero", CultureInfo.CurrentUICulture);
        private static string _mvtLibelleMontantCreditDefaut = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.CreditMouvement", CultureInfo.CurrentUICulture);
        private static string _mvtLibelleMontantDebitDefaut = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.DebitMouvement", CultureInfo.CurrentUICulture);
        private static string _mvtLibelleMontantDebitTVADefaut = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TVADebit", CultureInfo.CurrentUICulture);
        private static string _mvtLibelleMontantCreditTVADefaut = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TVACredit", CultureInfo.CurrentUICulture);

        /// <summary>
        /// Starts false, so automatic validation is active unless a caller sets this flag.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, bool> ValidationAutoDesactiveeProperty =
            new ViewValueProperty<EcritureUIView, bool>("ValidationAutoDesactivee", false, default(ViewPropertyOptions));

        /// <summary>
        /// Defaults explicitly to RightType.None, unlike MouvementLibelleRightTypeProperty above,
        /// which gets no explicit default.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, RightType> AffichageTauxChangeEcritureRightTypeProperty =
            new ViewValueProperty<EcritureUIView, RightType>("AffichageTauxChangeEcritureRightType", RightType.None);


        #endregion

        /// <summary>
        /// View-side decimal precision for the currency. It has both a Changing and a Changed
        /// handler, so changes to it go through the same handling as the entity amounts.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, int> PrecisionDeviseProperty =
                   new ViewValueProperty<EcritureUIView, int>("PrecisionDevise");

        /// <summary>
        /// View-side string holding the amount display format.
        /// </summary>
        public static ViewValueProperty<EcritureUIView, string> FormatMontantProperty =
           new ViewValueProperty<EcritureUIView, string>("FormatMontant");
        #endregion

        /// <summary>
        /// Instance descriptor whose Initialized, Validating and PreviewEdit events the static
        /// constructor subscribes.
        /// </summary>
        public static readonly EntityInstanceProperty<EcritureUI, EcritureUIView> EcritureUIViewInstance =
            new EntityInstanceProperty<EcritureUI, EcritureUIView>();


        #region List properties

        /// <summary>
        /// List of the documents attached to the entry.
        /// </summary>
        public static readonly EntityListProperty<EcritureUI, EcritureUIView, Document, DocumentView> ListeDocumentEcritureProperty = new EntityListProperty<EcritureUI, EcritureUIView, Document, DocumentView>("ListeDocumentEcriture");

        /// <summary>
        /// Nullable, so the view can represent "not yet known" as well as true or false.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> PossedeDocumentAssocieProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("PossedeDocumentAssocie");

        /// <summary>
        /// Movement lines of the entry. Changes to this list are routed through the
        /// ListeMouvementProperty_* handlers to ChangementSurListeMouvement.
        /// </summary>
        public static readonly EntityListProperty<EcritureUI, EcritureUIView, MouvementUI, MouvementUIView> ListeMouvementProperty =
            new EntityListProperty<EcritureUI, EcritureUIView, MouvementUI, MouvementUIView>("ListeMouvement");

        #endregion

        #region Simple Properties

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> IdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid>("Id");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NumeroOperationProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("NumeroOperation");
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> CodeOperationProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("CodeOperation");

        /// <summary>Noms des propriétés, pour les dépendances déclarées par attribut.</summary>
        public const string __DossierId = "DossierId";
        /// <summary>
        /// These literals must stay identical to the name strings passed to DossierIdProperty,
        /// ExerciceIdProperty and JournalIdProperty. Otherwise dependencies declared with them
        /// would not match any descriptor.
        /// </summary>
        public const string __ExerciceId = "ExerciceId";
        public const string __JournalId = "JournalId";

        /// <summary>
        /// Non-nullable Guid, like ExerciceId, JournalId and PeriodeId, so these identifiers have
        /// no "unset" state other than Guid.Empty.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> DossierIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid>("DossierId");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> ExerciceIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid>("ExerciceId");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> JournalIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid>("JournalId");

        /// <summary>
        /// Nullable decimal, so an empty debit is distinct from zero. Typed input is capped at 20
        /// characters in the static constructor.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantDebitProperty = new EntityValueProperty<EcritureUI, EcritureUIView, decimal?>("MontantDebit");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> LibelleProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("Libelle");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantCreditProperty = new EntityValueProperty<EcritureUI, EcritureUIView, decimal?>("MontantCredit");

        /// <summary>
        /// Nullable count of decimals for amounts; this is separate from the view-side
        /// PrecisionDevise.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, int?> NbDecimalMontantProperty = new EntityValueProperty<EcritureUI, EcritureUIView, int?>("NbDecimalMontant");

        /// <summary>
        /// Capped at EcritureRules.TailleSaisieNumeroPiece characters, and has a Changing handler
        /// only.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NoPieceProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("NoPiece");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> PeriodeIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid>("PeriodeId");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, ProvenanceEcriture> ProvenanceEcritureProperty = new EntityValueProperty<EcritureUI, EcritureUIView, ProvenanceEcriture>("ProvenanceEcriture");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateDerniereModifProperty = new EntityValueProperty<EcritureUI, EcritureUIView, DateTime?>("DateDerniereModif");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> CollaCreationProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("CollaCreation");

        /// <summary>
        /// Has a Changing handler but no Changed handler.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DatePieceProperty = new EntityValueProperty<EcritureUI, EcritureUIView, DateTime?>("DatePiece");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateValidationProperty = new EntityValueProperty<EcritureUI, EcritureUIView, DateTime?>("DateValidation");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstExporteProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstExporte");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstModifiableProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstModifiable");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstDansDeclTVAProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstDansDeclTVA");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstValideProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstValide");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NoFiscalProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("NoFiscal");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, int?> NoOrdreProperty = new EntityValueProperty<EcritureUI, EcritureUIView, int?>("NoOrdre");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, OrigineEcriture> OrigineEcritureProperty = new EntityValueProperty<EcritureUI, EcritureUIView, OrigineEcriture>("OrigineEcriture");

        /// <summary>
        /// Formatted by FormaterNumeriques as a positive rate with
        /// DevisesRules.NbDecimalesTauxChange decimals, and has both Changing and Changed handlers.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> TauxChangeProperty = new EntityValueProperty<EcritureUI, EcritureUIView, decimal?>("TauxChange");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateFactureProperty = new EntityValueProperty<EcritureUI, EcritureUIView, DateTime?>("DateFacture");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstSaisieLibLibreProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstSaisieLibLibre");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NoFactureProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("NoFacture");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, TypeDocument?> TypeDocumentProperty = new EntityValueProperty<EcritureUI, EcritureUIView, TypeDocument?>("TypeDocument");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> SiteCreationProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("SiteCreation");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateCreationProperty = new EntityValueProperty<EcritureUI, EcritureUIView, DateTime?>("DateCreation");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, MasqueSaisieEcriture?> MasqueSaisieEcritureProperty = new EntityValueProperty<EcritureUI, EcritureUIView, MasqueSaisieEcriture?>("MasqueSaisieEcriture");

        /// <summary>
        /// Nullable, so an entry may have no counterpart account. Both Changing and Changed
        /// handlers react to it.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid?> CompteContrepartieIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid?>("CompteContrepartieId");

        /// <summary>
        /// May be null. ChangementSurListeMouvement tests it before use, so entries without
        /// bank-statement details skip that refresh.
        /// </summary>
        public static readonly EntityReferenceProperty<EcritureUI, EcritureUIView, EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView> InfosReleveBancaireProperty =
            new EntityReferenceProperty<EcritureUI, EcritureUIView, EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView>("InfosReleveBancaire");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid?> ModeReglementIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, Guid?>("ModeReglementId");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateEcheanceProperty = new EntityValueProperty<EcritureUI, EcritureUIView, DateTime?>("DateEcheance");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> CommentaireProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("Commentaire");

        /// <summary>
        /// Typed as string, unlike the Guid-based identifiers of this view.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> DeviseIdProperty = new EntityValueProperty<EcritureUI, EcritureUIView, string>("DeviseId");

        /// <summary>
        /// Currency-side credit amount. It sits alongside MontantCredit and has no handler or
        /// length limit set here.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantCreditDeviseProperty = new EntityValueProperty<EcritureUI, EcritureUIView, decimal?>("MontantCreditDevise");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantDebitDeviseProperty = new EntityValueProperty<EcritureUI, EcritureUIView, decimal?>("MontantDebitDevise");

        /// <summary>
        /// List of VAT summary rows for the entry.
        /// </summary>
        public static readonly EntityListProperty<EcritureUI, EcritureUIView, EcritureRecapTVA, EcritureRecapTVAView> ListeEcritureRecapTVAProperty = new EntityListProperty<EcritureUI, EcritureUIView, EcritureRecapTVA, EcritureRecapTVAView>("ListeEcritureRecapTVA");

        /// <summary>
        /// Nullable lock flag of the entry.
        /// </summary>
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstVerrouilleeProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstVerrouillee");

        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstRecapTvaAAfficherProperty = new EntityValueProperty<EcritureUI, EcritureUIView, bool?>("EstRecapTvaAAfficher");

        #endregion


        /// <summary>
        /// Refreshes the bank-statement details first, then updates EstVentilee from the count
        /// e.ListView holds when the event is raised.
        /// </summary>
        private void ListeMouvementProperty_InsertItem(object sender, InsertItemEventArgs<MouvementUIView> e)
        {
            this.ChangementSurListeMouvement(e.ListView);
            // Mantis #183442 : Mise à jour de la propriété temporaire de l'écriture EstVentilee
            this.MajEstVentilee(e.ListView.Count);
        }

        /// <summary>
        /// Same sequence as insertion. The count passed is whatever e.ListView contains when the
        /// deletion event is raised.
        /// </summary>
        private void ListeMouvementProperty_DeleteItems(object sender, DeleteItemsEventArgs<MouvementUIView> e)
        {
            this.ChangementSurListeMouvement(e.ListView);
            // Mantis #183442 : Mise à jour de la propriété temporaire de l'écriture EstVentilee
            this.MajEstVentilee(e.ListView.Count);
        }

        /// <summary>
        /// Same sequence as insertion. The inner braces only form a block and have no effect on
        /// scope or behaviour.
        /// </summary>
        private void ListeMouvementProperty_AddItem(object sender, AddItemEventArgs<MouvementUIView> e)
        {
            {
                this.ChangementSurListeMouvement(e.ListView);
                // Mantis #183442 : Mise à jour de la propriété temporaire de l'écriture EstVentilee
                this.MajEstVentilee(e.ListView.Count);
            }
        }

        /// <summary>
        /// A change of a movement's NoOrdre alters order but not the number of lines, so only the
        /// bank-statement refresh runs and EstVentilee is left as is. The event args describe a
        /// single movement, so the whole list is taken from this.ListeMouvement.
        /// </summary>
        private void MouvementNoOrdrePropertyChanged(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, int?> e)
        {
            {
                // On lance la cascade de PropertyChanged (cf. attribut dépendance de Isadia)
                this.ChangementSurListeMouvement(this.ListeMouvement);
            }
        }

        /// <summary>
        /// Met à jour les autres vues que l'EcritureUI
        /// Point d'entrée pour la mise à jour du releve bancaire associé au mouvement
        /// </summary>
        /// <param name="listeMouvements">Liste des mouvements à prendre en compte</param>
        private void ChangementSurListeMouvement(ListView<MouvementUIView> listeMouvements)
        {
            // With no bank-statement details the method does nothing, so movement list changes
            // have no effect here for such entries.
            if (InfosReleveBancaire != null)
            {
                // The full list is passed, so MettreAJourPremierMouvement can work out which
                // movement currently comes first after inserts, deletions or reordering.
                InfosReleveBancaire.MettreAJourPremierMouvement(listeMouvements);
            }
        }

        #region Formatage des champs numériques

        /// <summary>
        /// Called only from the static constructor, so the configuration applies to the shared
        /// TauxChangeProperty descriptor and therefore to every view.
        /// </summary>
        private static void FormaterNumeriques()
        {
            // Taux de change
            ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxChangeProperty, DevisesRules.NbDecimalesTauxChange);
        }

        #endregion
    }
}
