using System;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Windows.Input;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Module de consultation des écarts appliqué sur les codes TVA.
    ///  Il s'abonne au message de maj du filtre
    /// </summary>
    public class ConsultationTVAEcartsModule : CalculDeclarationTVAModuleBase<FiltreConsultationTVAEcartsUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcarts.FiltreConsultationTVAEcartsUIView>
    {
        #region Public static fields

        /// <summary>
        /// Propriété pour la commande <see cref="LancerRecalculerCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVAEcartsModule> LancerRecalculerCommandProperty;

        /// <summary>
        /// Propriété pour la commande <see cref="LancerDetailCalculCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVAEcartsModule> LancerDetailCalculCommandProperty;

        /// <summary>
        /// Registered once per type in the static constructor; F5 is bound to recalculation, while
        /// the detail command has no key gesture.
        /// </summary>
        static ConsultationTVAEcartsModule()
        {
            LancerRecalculerCommandProperty = new ViewCommandProperty<ConsultationTVAEcartsModule>("LancerRecalculerCommand",
                LancerRecalculerCommand_Execute, LancerRecalculerCommand_CanExecute, new ExtendedKeyGesture(Key.F5));

            LancerDetailCalculCommandProperty = new ViewCommandProperty<ConsultationTVAEcartsModule>("LancerDetailCalculCommand",
                LancerDetailCalculCommand_Execute, LancerDetailCalculCommand_CanExecute);
        }
        #endregion Public static fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationTVAEcartsModule"/> class.
        /// </summary>
        public ConsultationTVAEcartsModule()
        {
            // On abonne les propriétés qui vont gérer l'affichage
            ConsultationTVAEcarts.FiltreConsultationTVAEcartsUIView.AfficherEcartsSignificatifsProperty.Changed += AfficherEcartsSignificatifsPropertyChanged;
        }
        #endregion Constructors

        #region Public properties

        /// <summary>
        /// Commande de recalcul
        /// </summary>
        [DependOn("EstPossibleReCalculerJournalTVA")]
        public ViewCommand LancerRecalculerCommand
        {
            get
            {
                return GetValue(LancerRecalculerCommandProperty);
            }
        }

        private static void LancerRecalculerCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEcartsModule> e)
        {
            // Reevaluated whenever EstPossibleReCalculerJournalTVA changes, through the DependOn
            // attribute on the property.
            e.CanExecute = e.EntityView.EstPossibleReCalculerJournalTVA;
        }

        private static void LancerRecalculerCommand_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEcartsModule> e)
        {
            // The user-triggered recalculation passes true, whereas the notification-triggered
            // path passes false.
            e.EntityView.Recalculer(true);
        }

        /// <summary>
        /// Commande permettant de lancer le detail des calculs.
        /// </summary>
        [DependOn("CurrentItem.ListeSynthese[AnyItems].IsSelected")]
        public ViewCommand LancerDetailCalculCommand
        {
            get
            {
                return GetValue(LancerDetailCalculCommandProperty);
            }
        }

        private static void LancerDetailCalculCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVAEcartsModule> e)
        {
            // Only the calculation mode of the current entity decides; the selection listed in
            // DependOn only triggers reevaluation and does not itself gate the command.
            e.CanExecute = CalculDeclarationTVAUIRules.AccederDetailJournal(e.EntityView.CurrentEntity.ModeCalcul);
        }

        private static void LancerDetailCalculCommand_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVAEcartsModule> e)
        {
            // The wait status is always cleared in the finally block, even when opening the detail
            // form throws.
            Wait.EnableWaitStatus();
            try
            {
                var item = e.EntityView.CurrentItem;

                // With no current declaration the command does nothing, but the wait status is
                // still toggled.
                if (item != null)
                {
                    Guid? tvaId = null;
                    decimal? tauxTva = null;
                    // Without a current synthesis line, TvaId and TauxTva stay null and the detail
                    // is requested without a code or rate restriction.
                    if (item.ListeSynthese != null && item.ListeSynthese.CurrentItem != null)
                    {
                        tvaId = item.ListeSynthese.CurrentItem.TVAId;
                        tauxTva = item.ListeSynthese.CurrentItem.Taux;
                    }

                    // DateDeclaration is read with Value, so a declaration without a date throws
                    // InvalidOperationException here.
                    var parametreDetailCalcul = new ParametreDeclarationTVACodeTauxEcart()
                    {
                        DossierId = item.DossierId,
                        ExerciceId = item.ExerciceId,
                        DeclarationTVAId = item.Id,
                        DateDeclaration = item.DateDeclaration.Value,

                        // On recupere la valeur du filtre.
                        EstAvecEcart = e.EntityView.Filtres.AfficherEcartsSignificatifs,
                        // Information du code Tva et taux sélectionné pour uniquement afficher le detail de la ligne selectionnée 
                        TvaId = tvaId, TauxTva = tauxTva,
                    };

                    UIFormProxy<ConsultationDetailJournalTVAFormProxy>.Instance.Show(new ContexteInformationBase<ParametreDeclarationTVACodeTauxEcart>(parametreDetailCalcul));
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Le niveau de chargement pour une déclaration d'écart sur codes TVA.
        /// </summary>
        protected override NiveauContenuDeclarationTVA NiveauContenuChargement
        {
            get { return NiveauContenuDeclarationTVA.DeclarationTVASynthese; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Centralisation de l'affichage des écarts significatifss
        /// </summary>
        /// <param name="sender">the Control</param>
        /// <param name="e">the event</param>
        private void AfficherEcartsSignificatifsPropertyChanged(
            object sender,
        UpdatablePropertyChangedEventArgs<FiltreConsultationTVAEcartsUI, ConsultationTVAEcarts.FiltreConsultationTVAEcartsUIView, bool?> e)
        {
            // Réapplique le filtre sur la liste de synthèse
            CurrentItem.ListeSynthese.Filtered = false;
            // Toggling Filtered off then on forces the predicate in FiltrerListeSynthese to run
            // again with the new checkbox value.
            CurrentItem.ListeSynthese.Filtered = true;
            // Totals are rebuilt only when the list carries a total row, so they reflect only the
            // lines still visible.
            if (this.CurrentItem.ListeSynthese.HasDataTotal)
            {
                CurrentItem.ListeSynthese.InitTotals();
            }
            // The previous selection may have been filtered out, so the cursor is reset to the
            // first visible line.
            CurrentItem.ListeSynthese.MoveCurrentToFirst();
        }



        /// <summary>
        /// Initialisation des totaux de la liste des synthèse de déclaration de TVA
        /// </summary>
        protected override void InitialiserDataTotal()
        {
            ListView<DeclarationTVASyntheseUIView> listeSynthese = CurrentItem.ListeSynthese;
            // The guard keeps sums and the tree from being added twice when this method runs
            // again.
            if (!listeSynthese.DataTotal.IsInitialized)
            {
                listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantHTProperty.Name);
                listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantTVAProperty.Name);
                listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantTVACalculProperty.Name);
                // Totals are grouped by the OrdreTypeCodeTVA property; the three sums above are
                // computed per group.
                listeSynthese.DataTotal.InitTree("OrdreTypeCodeTVA");
                listeSynthese.InitTotals();
            }
        }


        /// <summary>
        /// On applique la selection du groupe de filtre sur la liste de synthese.
        /// </summary>
        /// <param name="e">the args</param>
        protected override void FiltrerListeSynthese(PreviewFilterEventArgs<DeclarationTVASyntheseUIView> e)
        {
            // Value assumes the filter flag is never null here; a null flag would throw.
            if (Filtres.AfficherEcartsSignificatifs.Value)
            {
                // A line whose significance is unknown (null) is treated as not significant and
                // hidden.
                e.Accept = e.EntityView.EstEcartSignificatif ?? false;
            }
            else
            {
                e.Accept = true;
            }
        }


        /// <summary>
        /// Création du filtre du calcul.
        /// </summary>
        /// <returns>
        /// le filtre initialisé
        /// </returns>
        protected override FiltreConsultationTVAEcartsUI CreerFiltreEntity()
        {
            return FiltreConsultationTVAEcartsUIRules.InitialiserFiltreUi();
        }

        /// <summary>
        /// Relance le recalcul de la déclaration lors de la reception d'un message de notification
        /// </summary>
        /// <param name="e">the args</param>
        protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e)
        {
            // Notification-driven recalculation passes false, unlike the F5 command, which passes
            // true.
            Recalculer(false);
        }
        #endregion
    }
}
