/*
 * Backs the grand-livre edition criteria form. Each entity column of CriteresEditionGrandLivre is
 * exposed through a static descriptor and a typed wrapper property, and two view-level properties
 * drive the visibility and the right of the centralizer-grouping control. The static constructor
 * runs once to set input limits on the journal, piece and amount descriptors. It then hooks static
 * Changed handlers that reach the affected view through e.EntityView and keep dependent fields in
 * step: clearing a sort level clears the next one, and unchecking the auxiliary-detail flag hides
 * and resets the centralizer grouping. A notifier reached through a static context writes dossier,
 * domain and start date into static fields shared by every instance, and each instance's journal
 * lookups read them back when they initialize. ValidateInternal checks the five min/max pairs and
 * that the sort levels differ, then defers to the base validation.
 */
using Lanlavik.Compta.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using System.Linq.Expressions;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres
{
    /// <summary>
    /// Représente la vue des critères d'édition du grand livre
    /// </summary>
    public class CriteresEditionGrandLivreView : CriteresEditionBaseView<CriteresEditionGrandLivre>
    {
        /// <summary>
        /// Static, so one value is shared by every open instance of this view. Only
        /// CriteresEditionGrandLivreView_Notified writes it, and JournalLookup_Initialize reads it.
        /// Until a notification arrives it keeps the type default, and that default is passed as it
        /// is to CriteresEditionRules.
        /// </summary>
        private static Guid DossierId { get; set; }
        /// <summary>
        /// Shared domain identifier, written by the notifier handler and passed to
        /// CriteresEditionRules.ObtenirDomaineIdLookupParams together with the default context's
        /// domain. The rule object decides which of the two ends up in the lookup filter.
        /// </summary>
        private static int DomaineId { get; set; }
        /// <summary>
        /// Shared start date from the last notification. It is used only as an input to resolving
        /// the exercice identifier for the journal lookups, next to DossierId and the default
        /// exercice of the current dossier.
        /// </summary>
        private static DateTime DateDebutN { get; set; }

        /// <summary>
        /// Droit du 2ème tri.
        /// Sera en lecture/écriture si le 1er tri n'est pas à blanc.
        /// </summary>
        [DependOn(nameof(CriteresTri1))]
        public RightType Tri2RightType => CriteresTri1.HasValue ? RightType.Update : RightType.ReadOnly;

        /// <summary>
        /// Droit du 3ème tri.
        /// Sera en lecteure/écriture si le 2ème tri n'est pas à blanc.
        /// </summary>
        [DependOn(nameof(CriteresTri2))]
        public RightType Tri3RightType => CriteresTri2.HasValue ? RightType.Update : RightType.ReadOnly;

        /// <summary>
        /// Visibilité des comptes centralisateurs
        /// </summary>
        public static readonly ViewValueProperty<CriteresEditionGrandLivreView, Visibility>
            VisibiliteRegroupementParCptCentralisateurProperty =
                new ViewValueProperty<CriteresEditionGrandLivreView, Visibility>
                    (nameof(VisibiliteRegroupementParCptCentralisateur));

        /// <summary>
        /// Visibilité des comptes centralisateurs
        /// </summary>
        public Visibility VisibiliteRegroupementParCptCentralisateur
        {
            // Declared as a ViewValueProperty rather than an EntityValueProperty, so this
            // visibility lives on the view and is not among the entity-column properties further
            // down. It is recomputed in two places: the Initialized handler (for every trigger
            // except Load) and the ComptesAuxiliairesDetailles Changed handler.
            get => GetValue(VisibiliteRegroupementParCptCentralisateurProperty);
            // Writing goes through SetValue on the view property, so a control bound to this value
            // follows the Visible/Collapsed switch made by the handlers.
            set => SetValue(VisibiliteRegroupementParCptCentralisateurProperty, value);
        }

        /// <summary>
        /// Contexte d'instantiation pour bénéficier des services de composants.
        /// </summary>
        private static ObjectContext ContexteInstance => _contexte ??= new ObjectContext(null);
        /// <summary>
        /// Backing field of ContexteInstance. It is static and created lazily with a null argument
        /// on first access, which happens in the static constructor when the filter notifier is
        /// resolved. Because of that, one context and one notifier instance serve the whole type.
        /// </summary>
        private static ObjectContext _contexte;

        /// <summary>
        /// Fournisseur de la vue Exercice.
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider => _exerciceDataProvider ??=
            Module.InstanceFor(ExerciceDataProvider.Description);

        /// <summary>
        /// Backing field of ExerciceDataProvider. It is resolved per instance through
        /// Module.InstanceFor the first time a journal lookup initializes, and then kept for the
        /// life of this view.
        /// </summary>
        private ExerciceDataProvider _exerciceDataProvider;

        /// <summary>
        /// Droit sur le champ "Regroupement dans les comptes centralisateurs".
        /// </summary>
        public static readonly ViewValueProperty<CriteresEditionGrandLivreView, RightType>
            RegroupementParCptCentralisateurDroitProperty =
                new ViewValueProperty<CriteresEditionGrandLivreView, RightType>
                    (nameof(RegroupementParCptCentralisateurDroit));

        /// <summary>
        /// Droit sur le champ "Regroupement dans les comptes centralisateurs".
        /// </summary>
        public RightType RegroupementParCptCentralisateurDroit
        {
            // Read by the centralizer-grouping control to decide whether it can be edited. The
            // Initialized handler and the RegroupementParCompteCentralisateur Changed handler set
            // it to Update when that flag is exactly true. For false or null they set ReadOnly.
            get => GetValue(RegroupementParCptCentralisateurDroitProperty);
            // Written only by the two static handlers in this class. Nothing here reads it back
            // for logic, so its only effect is on whatever binds to it.
            set => SetValue(RegroupementParCptCentralisateurDroitProperty, value);
        }

        /// <summary>
        /// Runs once per type before its first use. Every subscription below is made on a static
        /// descriptor, not on an instance. Each handler therefore fires for all views of this type
        /// and must use e.EntityView to reach the view concerned, never instance state.
        /// </summary>
        static CriteresEditionGrandLivreView()
        {
            // Hooks the entity-instance initialization. The handler rebuilds the two view-level
            // properties (visibility and right) from the loaded flags, because those properties
            // are not entity columns and nothing else would set them at start-up.
            CriteresEditionGrandLivreViewInstance.Initialized += CriteresEditionGrandLivreViewInstance_Initialized;
            
            // Journal codes keep only the characters allowed by JournalRules. Authorized mode means
            // those characters are retained and all others are dropped as the user types.
            JournalMiniProperty.FilterChar = JournalRules.CaracteresAlphaNumeriques;
            // Set on the descriptor, so every journal-minimum field of every instance receives the
            // same filter.
            JournalMiniProperty.FilterCharMode = FilterCharMode.Authorized;
            // Letters typed into the journal minimum are turned to upper case. Validation still
            // compares journal bounds ignoring case, so the result of the range check does not
            // depend on this setting.
            JournalMiniProperty.CharacterCasing = CharacterCasing.Upper;
            // Caps the journal minimum at the maximum code length defined by JournalRules.
            JournalMiniProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            // The journal maximum gets the same character list as the minimum, so both ends of the
            // interval accept the same codes.
            JournalMaxiProperty.FilterChar = JournalRules.CaracteresAlphaNumeriques;
            JournalMaxiProperty.FilterCharMode = FilterCharMode.Authorized;
            JournalMaxiProperty.CharacterCasing = CharacterCasing.Upper;
            // With identical filter, mode, casing and length on both bounds, a code typed into one
            // bound can always be typed into the other.
            JournalMaxiProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            // Piece numbers only get a length limit. Unlike the journal fields, no character
            // filter or casing is applied, so case differences are left to the case-insensitive
            // comparison in ValidateInternal.
            PieceMiniProperty.MaxLength = CstEcritures.NoPieceTailleAutorisee;
            // The piece maximum uses the same length as the minimum, so both bounds can hold the
            // same piece number.
            PieceMaxiProperty.MaxLength = CstEcritures.NoPieceTailleAutorisee;
            
            //Comptes
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantMiniProperty);
            // Both amount bounds go through the same helper, so the two ends of the amount range
            // take identical input rules. The min/max order itself is only checked later, in
            // ValidateInternal.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantMaxiProperty);

            // Subscribes once to the notifier from the shared static context. Because the handler
            // writes static fields, the latest notification wins for every instance, including
            // views opened before it arrived.
            ContexteInstance.InstanceFor(FiltresCriteresEditionsUINotifier.Description).Notified += CriteresEditionGrandLivreView_Notified;

            // Starts the sort cascade: clearing the first level clears the second. Tri2RightType
            // follows CriteresTri1 through its DependOn attribute, so the second-level control
            // also turns read-only.
            CriteresTri1Property.Changed += CriteresTri1Property_Changed;
            // Continues the cascade one level down: clearing the second sort level clears the
            // third. When the first handler's reset of CriteresTri2 raises this event, clearing
            // the first level empties all three.
            CriteresTri2Property.Changed += CriteresTri2Property_Changed;

            // Unchecking the auxiliary-detail flag hides the centralizer-grouping selector and
            // forces that grouping back to false, both on this view and on the nested account
            // selection.
            ComptesAuxiliairesDetaillesProperty.Changed += ComptesAuxiliairesDetaillesProperty_Changed;

            // Keeps the nested account selection and the right of the grouping control in step
            // with the grouping flag.
            RegroupementParCompteCentralisateurProperty.Changed += RegroupementParCompteCentralisateurProperty_Changed;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la vue des critères d'édition du grand livre.
        /// </summary>
        public CriteresEditionGrandLivreView()
        {
            // Subscribed per instance because the handler is an instance method: it needs this
            // view's ExerciceDataProvider and CheckBusinessResult. The journal maximum lookup
            // receives exactly the same filters as the minimum.
            JournalIntervalleLookupModule.LookupEvents[JournalMaxiProperty].Initialize += JournalLookup_Initialize;
            // Same handler for the journal minimum, so both ends of the journal interval are
            // searched within one dossier, exercice and domain.
            JournalIntervalleLookupModule.LookupEvents[JournalMiniProperty].Initialize += JournalLookup_Initialize;
        }

        /// <summary>
        /// Gère le changement du Regroupement par compte centralisateur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void RegroupementParCompteCentralisateurProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresEditionGrandLivre, CriteresEditionGrandLivreView, bool?> e)
        {
            // The nested selection view may be absent. In that case only the right below is
            // updated, and the nested criteria are left untouched.
            if (e.EntityView.CriteresEditionsSelectionCpt != null)
            {
                // Called on this view just before the nested selection is modified, and only when
                // that selection exists.
                e.EntityView.BeginEdit();
                // Copies the new nullable value, not a converted bool, so null reaches the nested
                // selection as null. This keeps both criteria objects saying the same thing about
                // centralizer grouping.
                e.EntityView.CriteresEditionsSelectionCpt.RegroupementParCompteCentralisateur =
                    e.CurrentValue;
            }

            //rend en readonly ou pas le controle "regroupement par compte centralisateur"
            e.EntityView.RegroupementParCptCentralisateurDroit = e.EntityView.RegroupementParCompteCentralisateur == true ? RightType.Update : RightType.ReadOnly;
        }

        /// <summary>
        /// Recomputes the two view-level properties from the entity's current flags. Example:
        /// ComptesAuxiliairesDetailles true and RegroupementParCompteCentralisateur null give
        /// Visible and ReadOnly. ComptesAuxiliairesDetailles false gives Collapsed whatever the
        /// grouping flag holds.
        /// </summary>
        private static void CriteresEditionGrandLivreViewInstance_Initialized(
            object sender, 
            EntityInstancePropertyInitializedEventArgs<CriteresEditionGrandLivre, CriteresEditionGrandLivreView> e)
        {
            // For the Load trigger the handler returns at once. Visibility and right are then left
            // as they are, and they change only when one of the two flags later raises its Changed
            // event.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                // Early exit. The two assignments below run only for triggers other than Load.
                return;
            }
            
            //affiche ou pas le selecteur "regroupement par compte centralisateur"
            e.EntityView.VisibiliteRegroupementParCptCentralisateur = e.EntityView.ComptesAuxiliairesDetailles == true ? Visibility.Visible : Visibility.Collapsed;

            //rend en readonly ou pas le controle "regroupement par compte centralisateur"
            e.EntityView.RegroupementParCptCentralisateurDroit = e.EntityView.RegroupementParCompteCentralisateur == true ? RightType.Update : RightType.ReadOnly;
        }

        /// <summary>
        /// Static handler for the shared notifier. It copies three values from the event's filters
        /// with no check, overwriting what the previous notification left for every instance.
        /// </summary>
        private static void CriteresEditionGrandLivreView_Notified(object sender, FiltresCriteresEditionsEventArgs e)
        {
            // Later read by JournalLookup_Initialize as the first candidate for the lookup's
            // dossier filter.
            DossierId = e.Filtres.DossierId;
            // Later read as the first candidate for the lookup's domain filter.
            DomaineId = e.Filtres.DomaineId;
            // Later used only for resolving the exercice identifier of the journal lookups.
            DateDebutN = e.Filtres.DateDebutN;
        }

        /// <summary>
        /// Initialise les params de la lookup JOURNAL.
        /// </summary>
        private void JournalLookup_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Which dossier wins, the notified one or the default UI context's one, is decided
            // inside CriteresEditionRules. This handler only passes both values and stores the
            // result.
            e.Params.Filtres.DossierId = CriteresEditionRules.ObtenirDossierIdPourLookupParams(DossierId, EntreeComptaUIContext.DefaultContext.DossierId);
            // The exercice identifier comes back wrapped in a result object rather than as a raw
            // value. It is resolved from the shared dossier and start date, the current dossier's
            // default exercice and this view's lazily created data provider.
            var resultId = CriteresEditionRules.ObtenirExerciceIdLookupParams(DossierId, DateDebutN, Module.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, ExerciceDataProvider);
            // Checks the business outcome of the exercice resolution before Value is read on the
            // next line. Reading Value first would skip that check, so keep this order.
            CheckBusinessResult(resultId);
            // Only the resolved Value goes into the filter, after the check above has run.
            e.Params.Filtres.ExerciceId = resultId.Value;
            // As with the dossier, CriteresEditionRules picks between the notified domain and the
            // default UI context's domain.
            e.Params.Filtres.DomaineId = CriteresEditionRules.ObtenirDomaineIdLookupParams(DomaineId, EntreeComptaUIContext.DefaultContext.IdDomaine);
            // Set to true on every initialization of either journal lookup, independently of the
            // three filters resolved above.
            e.Params.AutoriseSaisieInexistant = true;
        }

        /// <summary>
        /// Reacts only to a cleared first sort level. Choosing a different non-null value leaves
        /// CriteresTri2 as it is, so a duplicate between levels can remain and is reported only by
        /// ValidateInternal.
        /// </summary>
        private static void CriteresTri1Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresEditionGrandLivre, CriteresEditionGrandLivreView, CriteresTriGrandLivre?> e)
        {
            // HasValue false means the first sort level was emptied. Any other change falls
            // through and does nothing.
            if (!e.CurrentValue.HasValue)
            {
                // Resetting the second level keeps sort levels contiguous: a second level with no
                // first one cannot survive this change.
                e.EntityView.CriteresTri2 = null;
            }
        }

        /// <summary>
        /// Same rule one level down. No handler exists for CriteresTri3 because nothing depends on
        /// it.
        /// </summary>
        private static void CriteresTri2Property_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresEditionGrandLivre, CriteresEditionGrandLivreView, CriteresTriGrandLivre?> e)
        {
            // Only a cleared second level matters. A new non-null second level leaves the third
            // untouched.
            if (!e.CurrentValue.HasValue)
            {
                // Clears the third level, so a third sort with no second one cannot stay set.
                e.EntityView.CriteresTri3 = null;
            }
        }

        /// <summary>
        /// Gère le changement de la propriété _comptesAuxiliairesDétaillés 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ComptesAuxiliairesDetaillesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresEditionGrandLivre, CriteresEditionGrandLivreView, bool?> e)
        {
            //affiche ou pas le selecteur "regroupement par compte centralisateur"
            if (e.CurrentValue == true)
            {
                // Checking the auxiliary detail only reveals the grouping selector. The grouping
                // flag and its right keep their current values.
                e.EntityView.VisibiliteRegroupementParCptCentralisateur = Visibility.Visible;
                // Returns so the reset below runs only when the new value is false or null.
                return;
            }
            // Null is treated like false here: anything other than true collapses the selector.
            e.EntityView.VisibiliteRegroupementParCptCentralisateur = Visibility.Collapsed;
            // Same null guard as in the grouping handler, so a missing nested selection does not
            // stop the reset of this view's own flag below.
            if (e.EntityView.CriteresEditionsSelectionCpt != null)
            {
                // Resets the nested selection first. The assignment that follows on this view
                // raises RegroupementParCompteCentralisateurProperty_Changed, which copies false
                // into the nested selection again and turns the control read-only.
                e.EntityView.CriteresEditionsSelectionCpt.RegroupementParCompteCentralisateur = false;
            }
            //MAJ du checkBox
            e.EntityView.RegroupementParCompteCentralisateur = false;
        }

        /// <summary>
        /// Valide la vue.
        /// </summary>
        protected override bool ValidateInternal(CultureInfo cultureInfo)
        {
            // Each bound is optional. When either is null the range is open on that side and no
            // order check is made.
            if (MontantMini != null && MontantMaxi != null)
            {
                // Strictly greater, so equal bounds pass. Example: MontantMini 500 and MontantMaxi
                // 100 fail, while 100 and 100 pass.
                if (MontantMini.Value > MontantMaxi.Value)
                {
                    // The error is attached to the maximum field. The resource key is the shared
                    // min-above-max message, and the localized field label is passed as its
                    // argument.
                    CheckBusinessError(() => Entity.MontantMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurValeurMinSuperieurAMax",
                                         ApplicationResources.Instance.GetString("ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.Montant"));
                }
            }

            //Piece
            if (!string.IsNullOrWhiteSpace(PieceMini) && !string.IsNullOrWhiteSpace(PieceMaxi))
            {
                //CadrageForce
                string pieceMini = FiltreConsultationMvtRules.CadrerNumeroDePiece(PieceMini);
                // Both bounds go through the same adjustment as movement consultation before
                // comparing, and the comparison uses the adjusted strings, not the raw input. The
                // stored PieceMini and PieceMaxi are not changed.
                string pieceMaxi = FiltreConsultationMvtRules.CadrerNumeroDePiece(PieceMaxi);
                // Ordinal, case-insensitive comparison of the adjusted piece numbers. A result
                // above zero means the minimum sorts after the maximum.
                if (string.Compare(pieceMini, pieceMaxi, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // Reported on PieceMaxi with the same message key as the amounts, labelled
                    // with the piece resource string.
                    CheckBusinessError(() => Entity.PieceMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurValeurMinSuperieurAMax",
                                       ApplicationResources.Instance.GetString("ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.Piece"));
                }
            }

            //Pointage
            if (PointageMini != null && PointageMaxi != null)
            {
                // Compared as dates only, so time of day is ignored. A minimum later in the day
                // than a maximum on the same day is not an error.
                if (DateHelper.IsGreaterThan(PointageMini.Value, PointageMaxi.Value, DateComparisonType.DateOnly))
                {
                    // Reported on PointageMaxi with the shared min-above-max key and the pointage
                    // label.
                    CheckBusinessError(() => Entity.PointageMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurValeurMinSuperieurAMax",
                                       ApplicationResources.Instance.GetString("ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.Pointage"));
                }
            }

            //Lettrage
            if (!string.IsNullOrWhiteSpace(LettrageMini) && !string.IsNullOrWhiteSpace(LettrageMaxi) &&
                string.Compare(LettrageMini, LettrageMaxi, StringComparison.OrdinalIgnoreCase) > 0)
            {
                // Lettrage codes are compared as typed, with no adjustment, ordinal and ignoring
                // case. Example: "B" against "az" gives "B" after "AZ", so an error is reported,
                // while "ab" against "AB" compare equal and pass.
                CheckBusinessError(() => Entity.LettrageMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurValeurMinSuperieurAMax",
                                   ApplicationResources.Instance.GetString("ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.Lettrage"));
            }

            //Journaux
            if (!string.IsNullOrWhiteSpace(JournalMini) && !string.IsNullOrWhiteSpace(JournalMaxi) && string.Compare(JournalMini, JournalMaxi, StringComparison.OrdinalIgnoreCase) > 0)
            {
                // Journal bounds follow the same blank-skipping, case-insensitive ordinal rule as
                // lettrage. Because the descriptors upper-case input, typed codes normally already
                // share one case.
                CheckBusinessError(() => Entity.JournalMaxi, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurValeurMinSuperieurAMax",
                                   ApplicationResources.Instance.GetString("ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.Journal"));
            }

            //Tris
            if (CriteresTri1 != null)
            {
                // Sort checks are nested: with no first level nothing is checked, and with no
                // second level the third is never compared. The Changed cascade keeps that
                // combination from arising through editing.
                if (CriteresTri2 != null)
                {
                    // The same criterion chosen for the first and second levels is reported on
                    // CriteresTri2.
                    if (CriteresTri1.Value == CriteresTri2.Value)
                    {
                        // Uses the already-chosen message key, with no label argument, unlike the
                        // range errors above.
                        CheckBusinessError(() => Entity.CriteresTri2, COBusinessErrorKinds.DonneeIncorrecte,
                                           "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurTriDejaChoisi");
                    }

                    // Checked after the second-level test, so one call can record errors on both
                    // CriteresTri2 and CriteresTri3.
                    if (CriteresTri3 != null)
                    {
                        // The third level must differ from both earlier levels. Example: levels X,
                        // Y, X fail on the third level, and X, X, X record an error on both the
                        // second and the third.
                        if (CriteresTri2.Value == CriteresTri3.Value || CriteresTri1.Value == CriteresTri3.Value)
                        {
                            // Reported on CriteresTri3 with the same already-chosen message as the
                            // second level.
                            CheckBusinessError(() => Entity.CriteresTri3, COBusinessErrorKinds.DonneeIncorrecte,
                                               "ComptaGenerale.Editions.GrandLivres.CriteresAvancesEditionGrandLivreUIControl.ErreurTriDejaChoisi");
                        }
                    }
                }
            }

            // The return value comes solely from base.ValidateInternal. The checks above affect
            // the outcome only through CheckBusinessError, and the base validation always runs
            // after them.
            return base.ValidateInternal(cultureInfo);
        }
    
        #region CriteresEditionGrandLivreView Partiel

        #region CriteresEditionGrandLivreViewInstance

        /// <summary>
        /// Instance de l'entité associée à la vue des critères d'édition du grand livre
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView> CriteresEditionGrandLivreViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView>();

        #endregion

        #region Solde

        /// <summary>
        /// Propriété "Critères d'édition solde" associée à la colonne "_solde"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionSolde> SoldeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionSolde>("Solde");

        /// <summary>
        /// Représente la propriété "Critères d'édition solde" associée à la colonne "_solde".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionSolde Solde
        {
            // Non-nullable enum column. No handler or validation in this view reads it.
            get => base.GetValue(SoldeProperty);
            // Plain store through the descriptor, with no side effect defined in this class.
            set => base.SetValue(SoldeProperty, value);
        }

        #endregion

        #region Mouvements

        /// <summary>
        /// Propriété "Critères d'édition mouvements" associée à la colonne "Mouvements"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionMouvementes> MouvementsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionMouvementes>("Mouvements");

        /// <summary>
        /// Représente la propriété "Critères d'édition mouvements" associée à la colonne "Mouvements".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionMouvementes Mouvements
        {
            // Enum column with no handler here, so its value reaches the entity as chosen.
            get => base.GetValue(MouvementsProperty);
            set => base.SetValue(MouvementsProperty, value);
        }

        #endregion

        #region Visa

        /// <summary>
        /// Propriété "Critères d'édition visa" associée à la colonne "_visa"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionVisa> VisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionVisa>("Visa");

        /// <summary>
        /// Représente la propriété "Critères d'édition visa" associée à la colonne "_visa".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionVisa Visa
        {
            // Enum column with no dependent logic in this view.
            get => base.GetValue(VisaProperty);
            set => base.SetValue(VisaProperty, value);
        }

        #endregion

        #region LettrageComptes

        /// <summary>
        /// Propriété "Critères d'édition états" associée à la colonne "LettrageComptes"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatCompteLettrable> LettrageComptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatCompteLettrable>("LettrageComptes");

        /// <summary>
        /// Représente la propriété "Critères d'édition états" associée à la colonne "LettrageComptes".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatCompteLettrable LettrageComptes
        {
            // Account lettering state, distinct from the LettrageMini/LettrageMaxi range. This
            // view attaches no handler or check to it.
            get => base.GetValue(LettrageComptesProperty);
            set => base.SetValue(LettrageComptesProperty, value);
        }

        #endregion

        #region CriteresTri1

        /// <summary>
        /// Propriété "Critères tri grand livre 1" associée à la colonne "_criteresTri1"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre?> CriteresTri1Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre?>("CriteresTri1");

        /// <summary>
        /// Représente la propriété "Critères tri grand livre 1" associée à la colonne "_criteresTri1".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre? CriteresTri1
        {
            // Setting this raises CriteresTri1Property_Changed through the descriptor. Null clears
            // CriteresTri2, and Tri2RightType recomputes because it depends on this property.
            get => base.GetValue(CriteresTri1Property);
            // Assigning null here starts the sort cascade, so callers that clear it should expect
            // the lower levels to empty as well.
            set => base.SetValue(CriteresTri1Property, value);
        }

        #endregion

        #region CriteresTri2

        /// <summary>
        /// Propriété "Critères tri grand livre 2" associée à la colonne "_criteresTri2"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre?> CriteresTri2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre?>("CriteresTri2");

        /// <summary>
        /// Représente la propriété "Critères tri grand livre 2" associée à la colonne "_criteresTri2".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre? CriteresTri2
        {
            // Cleared automatically when CriteresTri1 becomes null. Its own Changed handler clears
            // CriteresTri3 in turn, and Tri3RightType depends on it.
            get => base.GetValue(CriteresTri2Property);
            // Assigning null here clears CriteresTri3 through CriteresTri2Property_Changed.
            set => base.SetValue(CriteresTri2Property, value);
        }

        #endregion

        #region CriteresTri3

        /// <summary>
        /// Propriété "Critères tri grand livre 3" associée à la colonne "_criteresTri3"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre?> CriteresTri3Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre?>("CriteresTri3");

        /// <summary>
        /// Représente la propriété "Critères tri grand livre 3" associée à la colonne "_criteresTri3".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivre? CriteresTri3
        {
            // The last sort level has no Changed handler. It is constrained only by the cascade
            // above it and by the duplicate check in ValidateInternal.
            get => base.GetValue(CriteresTri3Property);
            set => base.SetValue(CriteresTri3Property, value);
        }

        #endregion

        #region TriDescendant

        /// <summary>
        /// Propriété "Tri en descendant" associée à la colonne "TriDescendant"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> TriDescendantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("TriDescendant");

        /// <summary>
        /// Représente la propriété "Tri en descendant" associée à la colonne "TriDescendant".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? TriDescendant
        {
            // Nullable flag with no handler or check in this view.
            get => base.GetValue(TriDescendantProperty);
            set => base.SetValue(TriDescendantProperty, value);
        }

        #endregion

        #region UnSeulCompteParPage

        /// <summary>
        /// Propriété "Afficher un seul compte par page" associée à la colonne "UnSeulCompteParPage"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> UnSeulCompteParPageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("UnSeulCompteParPage");

        /// <summary>
        /// Représente la propriété "Afficher un seul compte par page" associée à la colonne "UnSeulCompteParPage".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? UnSeulCompteParPage
        {
            // Nullable flag stored as given. Nothing in this class reacts to it.
            get => base.GetValue(UnSeulCompteParPageProperty);
            set => base.SetValue(UnSeulCompteParPageProperty, value);
        }

        #endregion

        #region RegroupementMensuelComptesCentralises

        /// <summary>
        /// Propriété "Grouper les mouvements des comptes centralisés par mois" associée à la colonne "RegroupementMensuelComptesCentralises"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> RegroupementMensuelComptesCentralisesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("RegroupementMensuelComptesCentralises");

        /// <summary>
        /// Représente la propriété "Grouper les mouvements des comptes centralisés par mois" associée à la colonne "RegroupementMensuelComptesCentralises".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RegroupementMensuelComptesCentralises
        {
            // Nullable flag with no logic here. It is separate from
            // RegroupementParCompteCentralisateur, which this view does manage.
            get => base.GetValue(RegroupementMensuelComptesCentralisesProperty);
            set => base.SetValue(RegroupementMensuelComptesCentralisesProperty, value);
        }

        #endregion

        #region ComptesAuxiliairesDetailles

        /// <summary>
        /// Propriété "Afficher les comptes auxiliaires détaillés" associée à la colonne "ComptesAuxiliairesDetailles"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> ComptesAuxiliairesDetaillesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("ComptesAuxiliairesDetailles");

        /// <summary>
        /// Représente la propriété "Afficher les comptes auxiliaires détaillés" associée à la colonne "ComptesAuxiliairesDetailles".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ComptesAuxiliairesDetailles
        {
            // Writes raise ComptesAuxiliairesDetaillesProperty_Changed. Only true shows the
            // centralizer-grouping selector, and false or null also resets the grouping flag.
            get => base.GetValue(ComptesAuxiliairesDetaillesProperty);
            // Assigning false here also forces RegroupementParCompteCentralisateur to false
            // through the Changed handler.
            set => base.SetValue(ComptesAuxiliairesDetaillesProperty, value);
        }

        #endregion

        #region RegroupementParCompteCentralisateur

        /// <summary>
        /// Propriété "Regrouper les comptes des écritures" associée à la colonne "RegroupementParCompteCentralisateur"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> RegroupementParCompteCentralisateurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("RegroupementParCompteCentralisateur");

        /// <summary>
        /// Représente la propriété "Regrouper les comptes des écritures" associée à la colonne "RegroupementParCompteCentralisateur".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RegroupementParCompteCentralisateur
        {
            // Besides user edits, this flag is set to false by the auxiliary-detail handler. Every
            // change is mirrored into the nested account selection when it exists, and it sets the
            // control's right.
            get => base.GetValue(RegroupementParCompteCentralisateurProperty);
            // Writes raise RegroupementParCompteCentralisateurProperty_Changed, which recomputes
            // RegroupementParCptCentralisateurDroit from the new value.
            set => base.SetValue(RegroupementParCompteCentralisateurProperty, value);
        }

        #endregion

        #region MontantMini

        /// <summary>
        /// Propriété "Montant minimum" associée à la colonne "MontantMini"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, decimal?> MontantMiniProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, decimal?>("MontantMini");

        /// <summary>
        /// Représente la propriété "Montant minimum" associée à la colonne "MontantMini".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantMini
        {
            // Null means no lower amount bound. The field's input rules come from the amount
            // helper called in the static constructor.
            get => base.GetValue(MontantMiniProperty);
            set => base.SetValue(MontantMiniProperty, value);
        }

        #endregion

        #region MontantMaxi

        /// <summary>
        /// Propriété "Montant maximum" associée à la colonne "MontantMaxi"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, decimal?> MontantMaxiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, decimal?>("MontantMaxi");

        /// <summary>
        /// Représente la propriété "Montant maximum" associée à la colonne "MontantMaxi".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantMaxi
        {
            // Null means no upper amount bound. Range errors are attached to this property, not to
            // the minimum.
            get => base.GetValue(MontantMaxiProperty);
            set => base.SetValue(MontantMaxiProperty, value);
        }

        #endregion

        #region PieceMini

        /// <summary>
        /// Propriété "Numéro de pièce min" associée à la colonne "PieceMini"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string> PieceMiniProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string>("PieceMini");

        /// <summary>
        /// Représente la propriété "Numéro de pièce min" associée à la colonne "PieceMini".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PieceMini
        {
            // Stored as typed. ValidateInternal adjusts a copy only for comparison, so this value
            // is never rewritten by the view.
            get => base.GetValue(PieceMiniProperty);
            set => base.SetValue(PieceMiniProperty, value);
        }

        #endregion

        #region PieceMaxi

        /// <summary>
        /// Propriété "Numéro de pièce max" associée à la colonne "PieceMaxi"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string> PieceMaxiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string>("PieceMaxi");

        /// <summary>
        /// Représente la propriété "Numéro de pièce max" associée à la colonne "PieceMaxi".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PieceMaxi
        {
            // Range errors on pieces are attached here. Blank or whitespace-only values skip the
            // check.
            get => base.GetValue(PieceMaxiProperty);
            set => base.SetValue(PieceMaxiProperty, value);
        }

        #endregion

        #region PointageMini

        /// <summary>
        /// Propriété "Pointage minimum" associée à la colonne "PointageMini"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, System.DateTime?> PointageMiniProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, System.DateTime?>("PointageMini");

        /// <summary>
        /// Représente la propriété "Pointage minimum" associée à la colonne "PointageMini".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? PointageMini
        {
            // Nullable date. Only its date part matters in the range check.
            get => base.GetValue(PointageMiniProperty);
            set => base.SetValue(PointageMiniProperty, value);
        }

        #endregion

        #region PointageMaxi

        /// <summary>
        /// Propriété "Pointage maximum" associée à la colonne "PointageMaxi"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, System.DateTime?> PointageMaxiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, System.DateTime?>("PointageMaxi");

        /// <summary>
        /// Représente la propriété "Pointage maximum" associée à la colonne "PointageMaxi".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? PointageMaxi
        {
            // Pointage range errors are attached to this property.
            get => base.GetValue(PointageMaxiProperty);
            set => base.SetValue(PointageMaxiProperty, value);
        }

        #endregion

        #region LettrageMini

        /// <summary>
        /// Propriété "Lettrage minimum" associée à la colonne "LettrageMini"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string> LettrageMiniProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string>("LettrageMini");

        /// <summary>
        /// Représente la propriété "Lettrage minimum" associée à la colonne "LettrageMini".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LettrageMini
        {
            // No length, character or casing rule is set on the lettrage descriptors in the static
            // constructor, unlike the journal ones.
            get => base.GetValue(LettrageMiniProperty);
            set => base.SetValue(LettrageMiniProperty, value);
        }

        #endregion

        #region LettrageMaxi

        /// <summary>
        /// Propriété "Lettrage maximum" associée à la colonne "LettrageMaxi"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string> LettrageMaxiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string>("LettrageMaxi");

        /// <summary>
        /// Représente la propriété "Lettrage maximum" associée à la colonne "LettrageMaxi".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LettrageMaxi
        {
            // Lettrage range errors land here. Whitespace-only values count as empty and skip the
            // check.
            get => base.GetValue(LettrageMaxiProperty);
            set => base.SetValue(LettrageMaxiProperty, value);
        }

        #endregion

        #region JournalMini

        /// <summary>
        /// Propriété "Edition-grand-livre-journal mini" associée à la colonne "JournalMini"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string> JournalMiniProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string>("JournalMini");

        /// <summary>
        /// Représente la propriété "Edition-grand-livre-journal mini" associée à la colonne "JournalMini".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string JournalMini
        {
            // Input is filtered, upper-cased and length-capped by the static constructor. The
            // lookup opened from this field gets its filters from JournalLookup_Initialize.
            get => base.GetValue(JournalMiniProperty);
            set => base.SetValue(JournalMiniProperty, value);
        }

        #endregion

        #region JournalMaxi

        /// <summary>
        /// Propriété "Edition-grand-livre-journal maxi" associée à la colonne "JournalMaxi"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string> JournalMaxiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, string>("JournalMaxi");

        /// <summary>
        /// Représente la propriété "Edition-grand-livre-journal maxi" associée à la colonne "JournalMaxi".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string JournalMaxi
        {
            // Same input rules and lookup filters as the minimum. Journal range errors are
            // attached to this property.
            get => base.GetValue(JournalMaxiProperty);
            set => base.SetValue(JournalMaxiProperty, value);
        }

        #endregion

        #region AfficherMouvementsComptesLies

        /// <summary>
        /// Propriété "Afficher les mouvements sur les comptes liés" associée à la colonne "AfficherMouvementsComptesLies"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> AfficherMouvementsComptesLiesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("AfficherMouvementsComptesLies");

        /// <summary>
        /// Représente la propriété "Afficher les mouvements sur les comptes liés" associée à la colonne "AfficherMouvementsComptesLies".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? AfficherMouvementsComptesLies
        {
            // Nullable flag with no handler or validation in this view.
            get => base.GetValue(AfficherMouvementsComptesLiesProperty);
            set => base.SetValue(AfficherMouvementsComptesLiesProperty, value);
        }

        #endregion

        #region ExclureEcrituresANouveaux

        /// <summary>
        /// Propriété "Exclure les écritures à nouveaux dans les arrêtés annuels" associée à la colonne "ExclureEcrituresANouveaux"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> ExclureEcrituresANouveauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("ExclureEcrituresANouveaux");

        /// <summary>
        /// Représente la propriété "Exclure les écritures à nouveaux dans les arrêtés annuels" associée à la colonne "ExclureEcrituresANouveaux".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ExclureEcrituresANouveaux
        {
            // Nullable flag stored as given. Nothing in this class reads it.
            get => base.GetValue(ExclureEcrituresANouveauxProperty);
            set => base.SetValue(ExclureEcrituresANouveauxProperty, value);
        }

        #endregion

        #region RepriseSoldeAnterieurComptesBilan

        /// <summary>
        /// Propriété "Afficher la reprise du solde antérieur pour les comptes de bilan" associée à la colonne "RepriseSoldeAnterieurComptesBilan"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?> RepriseSoldeAnterieurComptesBilanProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, bool?>("RepriseSoldeAnterieurComptesBilan");

        /// <summary>
        /// Représente la propriété "Afficher la reprise du solde antérieur pour les comptes de bilan" associée à la colonne "RepriseSoldeAnterieurComptesBilan".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RepriseSoldeAnterieurComptesBilan
        {
            // Nullable flag with no dependent logic here.
            get => base.GetValue(RepriseSoldeAnterieurComptesBilanProperty);
            set => base.SetValue(RepriseSoldeAnterieurComptesBilanProperty, value);
        }

        #endregion

        #region Position

        /// <summary>
        /// Propriété "Critères d'édition de position" associée à la colonne "_position"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionPosition> PositionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionPosition>("Position");

        /// <summary>
        /// Représente la propriété "Critères d'édition de position" associée à la colonne "_position".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionPosition Position
        {
            // Enum column with no handler in this view.
            get => base.GetValue(PositionProperty);
            set => base.SetValue(PositionProperty, value);
        }

        #endregion

        #region Verrouillage

        /// <summary>
        /// Propriété "Critères d'édition verrouillage" associée à la colonne "_verrouillage"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionVerrouilage> VerrouillageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionVerrouilage>("Verrouillage");

        /// <summary>
        /// Représente la propriété "Critères d'édition verrouillage" associée à la colonne "_verrouillage".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionVerrouilage Verrouillage
        {
            // Enum column stored as chosen. This class neither reads nor validates it.
            get => base.GetValue(VerrouillageProperty);
            set => base.SetValue(VerrouillageProperty, value);
        }

        #endregion

        #region Commentaires

        /// <summary>
        /// Propriété "Edition-grand-livre-presentation-commentaire" associée à la colonne "Commentaires"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionCommentaire> CommentairesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionCommentaire>("Commentaires");

        /// <summary>
        /// Représente la propriété "Edition-grand-livre-presentation-commentaire" associée à la colonne "Commentaires".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresEditionCommentaire Commentaires
        {
            // Enum column with no logic in this view.
            get => base.GetValue(CommentairesProperty);
            set => base.SetValue(CommentairesProperty, value);
        }

        #endregion
        
        #region LettrageMouvements

        /// <summary>
        /// Propriété "Critères d'édition lettrage mouvements" associée à la colonne "LettrageMouvements"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatLettrage> LettrageMouvementsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatLettrage>("LettrageMouvements");

        /// <summary>
        /// Représente la propriété "Critères d'édition lettrage mouvements" associée à la colonne "LettrageMouvements".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatLettrage LettrageMouvements
        {
            // Movement lettering state. It is independent of the LettrageMini/LettrageMaxi range,
            // which is checked separately.
            get => base.GetValue(LettrageMouvementsProperty);
            set => base.SetValue(LettrageMouvementsProperty, value);
        }

        #endregion

        #region PointageMouvements

        /// <summary>
        /// Propriété "Critères d'édition pointage mouvements" associée à la colonne "PointageMouvements"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatPointage> PointageMouvementsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatPointage>("PointageMouvements");

        /// <summary>
        /// Représente la propriété "Critères d'édition pointage mouvements" associée à la colonne "PointageMouvements".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatPointage PointageMouvements
        {
            // Movement pointage state, independent of the PointageMini/PointageMaxi date range.
            // This view attaches no handler to it.
            get => base.GetValue(PointageMouvementsProperty);
            set => base.SetValue(PointageMouvementsProperty, value);
        }

        #endregion
        #region CriteresEditionsSelectionCpt

        /// <summary>
        /// Propriété "Selection comptes" associée à la colonne "CriteresEditionsSelectionCpt"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionComptes, Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionComptesView> CriteresEditionsSelectionCptProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionComptes, Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionComptesView>("CriteresEditionsSelectionCpt");

        /// <summary>
        /// Représente la propriété "Selection comptes" associée à la colonne "CriteresEditionsSelectionCpt".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionComptesView CriteresEditionsSelectionCpt
        {
            // Read-only reference to the nested account selection view, with no setter here. It
            // can be null, which is why both grouping handlers test it before writing into it.
            get => base.GetValue(CriteresEditionsSelectionCptProperty);
        }

        #endregion

        #region CriteresEditionSelectionIntervallesCpt

        /// <summary>
        /// Propriété "Intervalles de comptes" associée à la colonne "CriteresEditionSelectionIntervallesCpt"
        /// </summary>    
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes, Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionIntervallesComptesView> CriteresEditionSelectionIntervallesCptProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView, Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes, Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionIntervallesComptesView>("CriteresEditionSelectionIntervallesCpt");

        /// <summary>
        /// Représente la propriété "Intervalles de comptes" associée à la colonne "CriteresEditionSelectionIntervallesCpt".
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionIntervallesComptesView CriteresEditionSelectionIntervallesCpt
        {
            // Read-only reference to the nested account-interval view. No handler or validation in
            // this class uses it.
            get => base.GetValue(CriteresEditionSelectionIntervallesCptProperty);
        }

        #endregion
        
        #endregion CriteresEditionGrandLivreView Partiel
    }
}
