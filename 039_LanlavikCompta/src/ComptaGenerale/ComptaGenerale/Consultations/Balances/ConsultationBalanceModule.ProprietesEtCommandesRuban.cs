/*
 * Holds the ribbon-facing state and commands of the balance consultation module. Most values are
 * kept in the module's property store through GetValue/SetValue. The computed visibilities use
 * DependOn so they are re-read when their source properties change. Refresh validates the filters,
 * reapplies them and then puts the selection back on the same account, or on a nearby one. The
 * secondary filter marks each account line as visible or hidden. Printing asks subscribers for the
 * grid to print. Opening a general ledger checks the consultation right and first saves any
 * pending comment.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using Lanlavik;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
        IContexteInitialiseur<ContexteInformationBal>,
        ISelectionPeriodeTravail,
        IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {

        #region Propriétés Ruban

        /// <summary>
        /// Tooltip texts for the end dates of the period after the current one and of the five
        /// before it. Each is stored under its matching …Property key so that bindings can observe
        /// it.
        /// </summary>
        public string InfobulleDateFinPeriodePPlus1 { get { return GetValue<string>(InfobulleDateFinPeriodePPlus1Property); } set { SetValue(InfobulleDateFinPeriodePPlus1Property, value); } }
        public string InfobulleDateFinPeriodePMoins1 { get { return GetValue<string>(InfobulleDateFinPeriodePMoins1Property); } set { SetValue(InfobulleDateFinPeriodePMoins1Property, value); } }
        public string InfobulleDateFinPeriodePMoins2 { get { return GetValue<string>(InfobulleDateFinPeriodePMoins2Property); } set { SetValue(InfobulleDateFinPeriodePMoins2Property, value); } }
        public string InfobulleDateFinPeriodePMoins3 { get { return GetValue<string>(InfobulleDateFinPeriodePMoins3Property); } set { SetValue(InfobulleDateFinPeriodePMoins3Property, value); } }
        public string InfobulleDateFinPeriodePMoins4 { get { return GetValue<string>(InfobulleDateFinPeriodePMoins4Property); } set { SetValue(InfobulleDateFinPeriodePMoins4Property, value); } }
        public string InfobulleDateFinPeriodePMoins5 { get { return GetValue<string>(InfobulleDateFinPeriodePMoins5Property); } set { SetValue(InfobulleDateFinPeriodePMoins5Property, value); } }
        /// <summary>
        /// Unlike most of its neighbours, this is a plain auto-property that is not kept in the
        /// GetValue/SetValue store.
        /// </summary>
        public Nullable<short> IntervallePrecedent { get; set; }
        public string LibelleResultatP { get { return GetValue<string>(LibelleResultatPProperty); } set { SetValue(LibelleResultatPProperty, value); } }
        public string LibelleResultatPMoins1 { get { return GetValue<string>(LibelleResultatPMoins1Property); } set { SetValue(LibelleResultatPMoins1Property, value); } }
        public int OngletSelectionneIndex { get { return GetValue<int>(OngletSelectionneIndexProperty); } set { SetValue(OngletSelectionneIndexProperty, value); } }
        public Guid PeriodeSituationId { get { return GetValue<Guid>(PeriodeSituationIdProperty); } set { SetValue(PeriodeSituationIdProperty, value); } }

        public bool PossedeDroitSupervision { get { return GetValue<bool>(PossedeDroitSupervisionProperty); } set { SetValue(PossedeDroitSupervisionProperty, value); } }
        public bool PossedeIsarevise { get { return GetValue<bool>(PossedeIsareviseProperty); } set { SetValue(PossedeIsareviseProperty, value); } }
        public bool PossedeJnlGestion { get { return GetValue<bool>(PossedeJnlGestionProperty); } set { SetValue(PossedeJnlGestionProperty, value); } }
        /// <summary>
        /// A plain auto-property outside the property store, like IntervallePrecedent, so no
        /// DependOn declaration can reference it through the store.
        /// </summary>
        public bool PossedeProgTrv { get; set; }
        public bool PossedeVisaIsarevise { get { return GetValue<bool>(PossedeVisaIsareviseProperty); } set { SetValue(PossedeVisaIsareviseProperty, value); } }
        /// <summary>
        /// <para>Le résultat N</para>
        /// </summary>
        public decimal ResultatP { get { return GetValue<decimal>(ResultatPProperty); } set { SetValue(ResultatPProperty, value); } }
        /// <summary>
        /// <para>Le résultat N-1</para>
        /// </summary>
        public decimal ResultatPMoins1 { get { return GetValue<decimal>(ResultatPMoins1Property); } set { SetValue(ResultatPMoins1Property, value); } }
        public string TitreFenetreBalance { get { return GetValue<string>(TitreFenetreBalanceProperty); } set { SetValue(TitreFenetreBalanceProperty, value); } }
        public TypeFenetreBal TypeFenetreBal { get { return GetValue<TypeFenetreBal>(TypeFenetreBalProperty); } set { SetValue(TypeFenetreBalProperty, value); } }
        /// <summary>
        /// Font styles for the three variation figures: P against P+1, P against P-1, and P-1
        /// against P-2.
        /// </summary>
        public FontStyle VariationPPPlus1Style { get { return GetValue<FontStyle>(VariationPPPlus1StyleProperty); } set { SetValue(VariationPPPlus1StyleProperty, value); } }
        public FontStyle VariationPPMoins1Style { get { return GetValue<FontStyle>(VariationPPMoins1StyleProperty); } set { SetValue(VariationPPMoins1StyleProperty, value); } }
        public FontStyle VariationPMoins1PMoins2Style { get { return GetValue<FontStyle>(VariationPMoins1PMoins2StyleProperty); } set { SetValue(VariationPMoins1PMoins2StyleProperty, value); } }
        /// <summary>
        /// Variation percentages for the current selection. They are nullable, so a missing figure
        /// is kept as null rather than zero.
        /// </summary>
        public Nullable<decimal> VarPPlus1PPrcSelection { get { return GetValue<Nullable<decimal>>(VarPPlus1PPrcSelectionProperty); } set { SetValue(VarPPlus1PPrcSelectionProperty, value); } }
        public Nullable<decimal> VarPPMoins1PrcSelection { get { return GetValue<Nullable<decimal>>(VarPPMoins1PrcSelectionProperty); } set { SetValue(VarPPMoins1PrcSelectionProperty, value); } }
        public Nullable<decimal> VarPMoins1PMoins2PrcSelection { get { return GetValue<Nullable<decimal>>(VarPMoins1PMoins2PrcSelectionProperty); } set { SetValue(VarPMoins1PMoins2PrcSelectionProperty, value); } }
        
        /// <summary>
        /// Re-evaluated when PossedeJnlGestion changes. EstDossierEtalon is read from the current
        /// dossier context on each get, so the component also shows for an etalon dossier that has
        /// no management journal.
        /// </summary>
        [DependOn("PossedeJnlGestion")]
        public Visibility VisibiliteComposantGestion
        {
            get
            {
                if (PossedeJnlGestion || InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Listed on both source properties so the lookup re-evaluates when either the situation
        /// period or the multi-exercise flag changes.
        /// </summary>
        [DependOn("PeriodeSituationId")]
        [DependOn("EstPeriodeSurPlusieursExercices")]
        public Visibility VisibiliteLookUpVisa
        {
            get
            {
                // Both conditions must hold to hide the lookup. With no situation period on a
                // period spanning several exercises, it is collapsed. If either a situation period
                // is chosen or the period fits one exercise, it stays visible.
                if (PeriodeSituationId.IsNullOrEmpty() && EstPeriodeSurPlusieursExercices)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        public Visibility VisibiliteOngletQuantites { get { return GetValue<Visibility>(VisibiliteOngletQuantitesProperty); } set { SetValue(VisibiliteOngletQuantitesProperty, value); } }
        public Visibility VisibiliteResultatPMoins1 { get { return GetValue<Visibility>(VisibiliteResultatPMoins1Property); } set { SetValue(VisibiliteResultatPMoins1Property, value); } }

        /// <summary>
        /// Mirrors PossedeDroitSupervision directly: Visible when the right is held, Collapsed
        /// otherwise.
        /// </summary>
        [DependOn("PossedeDroitSupervision")]
        public Visibility VisibiliteSupervision
        {
            get
            {
                if (PossedeDroitSupervision)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }
        public Visibility VisibiliteBalGeneRuban { get { return GetValue<Visibility>(VisibiliteBalGeneRubanProperty); } set { SetValue(VisibiliteBalGeneRubanProperty, value); } }
        public Visibility VisibiliteBalFourRuban { get { return GetValue<Visibility>(VisibiliteBalFourRubanProperty); } set { SetValue(VisibiliteBalFourRubanProperty, value); } }
        public Visibility VisibiliteBalClientRuban { get { return GetValue<Visibility>(VisibiliteBalClientRubanProperty); } set { SetValue(VisibiliteBalClientRubanProperty, value); } }
        public Visibility VisibiliteBalRevisionRuban { get { return GetValue<Visibility>(VisibiliteBalRevisionRubanProperty); } set { SetValue(VisibiliteBalRevisionRubanProperty, value); } }

        public Visibility VisibiliteAssociationDoc { get { return GetValue<Visibility>(VisibiliteAssociationDocProperty); } set { SetValue(VisibiliteAssociationDocProperty, value); } }

        #endregion

        #region Commande ruban

        public ViewCommand ActualiserCommand { get { return GetValue<ViewCommand>(ActualiserCommandProperty); } }
        /// <summary>
        /// The static handler only forwards to the instance method on e.EntityView, the module
        /// bound to the command.
        /// </summary>
        static void ActualiserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            e.EntityView.Actualiser();
        }

        /// <summary>
        /// If the filters fail validation, nothing happens: the filter is not reapplied and the
        /// selection is untouched. Otherwise the current account is remembered, the filter is
        /// applied, and the selection is restored by CompteId. If that account is gone, the first
        /// line whose code sorts after the old code is chosen. Example: old code "401000"
        /// disappears from a list "400000", "411000", so "411000" is selected. When no later code
        /// exists, the first line is selected.
        /// </summary>
        private void Actualiser()
        {
            if (Filtres.Validate(CultureInfo.CurrentUICulture))
            {
                #region Sauvegarde item courant
                // Captured before AppliquerFiltre, because afterwards CurrentItem.Comptes reflects
                // the new filter and the old position cannot be read.
                CompteConsultationBalanceUIView ancienItemCourant = null;
                if (CurrentItem != null && CurrentItem.Comptes != null && CurrentItem.Comptes.CurrentItem != null)
                {
                    ancienItemCourant = CurrentItem.Comptes.CurrentItem;
                }
                #endregion

                AppliquerFiltre();

                #region Réaffectation item courant

                // When no account was current before the refresh, the selection is left wherever
                // AppliquerFiltre put it.
                if (ancienItemCourant != null)
                {
                    // Matches by CompteId with IsEqual, so the same account is found even if its
                    // line object differs after the refresh.
                    var itemListe = CurrentItem.Comptes.FirstOrDefault(e => e.CompteId.IsEqual(ancienItemCourant.CompteId));
                    if (itemListe == null)
                    {
                        foreach (CompteConsultationBalanceUIView item in CurrentItem.Comptes)
                        {
                            // The comparison is ordinal, so codes compare character by character:
                            // "41" sorts after "401". The first match in list order wins, which is
                            // the next code only when the list is ordered by code.
                            if (String.Compare(item.CompteCode, ancienItemCourant.CompteCode, StringComparison.Ordinal) > 0)
                            {
                                itemListe = item;
                                break;
                            }
                        }
                    }

                    if (itemListe != null)
                    {
                        CurrentItem.Comptes.MoveCurrentTo(itemListe);
                    }
                    else
                    {
                        CurrentItem.Comptes.MoveCurrentToFirst();
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// <para>Affiche les commentaires des comptes.</para>
        /// </summary>
        [DependOn("CurrentItem.Comptes.CurrentPosition")]
        public ViewCommand AfficherCommentairesCommand { get { return GetValue<ViewCommand>(AfficherCommentairesCommandProperty); } }
        /// <summary>
        /// Enabled only on a selected line that is not a subtotal. A null EstLigneSousTotal counts
        /// as not a subtotal. The DependOn on CurrentPosition re-queries this whenever the
        /// selection moves.
        /// </summary>
        static void AfficherCommentairesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem.Comptes.CurrentItem != null && !(e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal ?? false);
        }

        static void AfficherCommentairesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // The module does not display comments itself; it raises
            // OnAfficherCommentairesCommandExecute with a null sender, and nothing happens when no
            // handler is attached.
            if (e.EntityView.OnAfficherCommentairesCommandExecute != null)
            {
                e.EntityView.OnAfficherCommentairesCommandExecute(null, new EventArgs());
            }
        }

        public event EventHandler OnAfficherCommentairesCommandExecute;

        public ViewCommand AppliquerFiltreSecondaireCommand { get { return GetValue<ViewCommand>(AppliquerFiltreSecondaireCommandProperty); } }
        /// <summary>
        /// The secondary filter is applied only if SauvegardeCommentaireSiModification returns
        /// true. A false result leaves the current lines unchanged.
        /// </summary>
        static void AppliquerFiltreSecondaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {
                e.EntityView.MiseAJourFiltreSecondaire();
            }
        }

        /// <summary>
        /// Sets EstVisibleFiltreSecondaire on every non-null account line through
        /// SetValueWithoutEdit. When ModeFiltreCptAuxDetaille is Tous, Auxiliaire accounts are
        /// always hidden. Every other line is decided by FiltrageLigneAcceptee.
        /// </summary>
        private void Filtrer()
        {
            // Iterates over an array copy of the lines, so writing the flags cannot disturb the
            // enumeration of the collection.
            var listeCpt = CurrentItem.Comptes.ToArray();
            int nbrItems = listeCpt.Length;
            CompteConsultationBalanceUIView cpt = null;

            // Find returns null when no element matches. The flag is therefore true as soon as one
            // work period in the filter is PeriodeVariable.
            bool possedeLaPeriode13 = Filtres.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PeriodeVariable) != null;

            for (int i = 0; i < nbrItems; ++i)
            {
                cpt = listeCpt[i];
                if (cpt != null)
                {
                    if (cpt.CompteType == TypeCompte.Auxiliaire &&
                        Filtres.ModeFiltreCptAuxDetaille == ModeDetailCompte.Tous)
                    {
                        cpt.SetValueWithoutEdit(CompteConsultationBalanceUIView.EstVisibleFiltreSecondaireProperty, false);
                        // Skips FiltrageLigneAcceptee for these lines, since their visibility is
                        // already fixed to false.
                        continue;
                    }
                    cpt.SetValueWithoutEdit(CompteConsultationBalanceUIView.EstVisibleFiltreSecondaireProperty, FiltrageLigneAcceptee(cpt, possedeLaPeriode13));
                }
            }
        }


        /// <summary>
        /// Déclenche l'impression du datagrid.
        /// </summary>
        public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;

        /// <summary>
        /// Commande passée au view model pour que le module déclenche l'impression du grid
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                // Created lazily on first access; every later get returns the same instance.
                if (_imprimerCommand == null)
                {
                    _imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationBalanceModule), ImprimerCommand_Execute);
                }
                return _imprimerCommand;
            }
        }

        /// <summary>
        /// Exécute la commande "Imprimer"
        /// </summary>
        /// <param name="parameter">Le paramètre de la commande</param>
        private void ImprimerCommand_Execute(object parameter)
        {
            // With no subscriber nothing is printed. A subscriber receives empty args and must set
            // DataGrid; printing runs only if it did.
            if (ImprimerEvent != null)
            {
                var e = new ImprimerGridEventArgs();
                ImprimerEvent(this, e);
                if (e.DataGrid != null)
                {
                    ImprimerDataGrid(e.DataGrid);
                }
            }
        }

        #region Navigation

        public ViewCommand OuvrirAutreGLCommand { get { return GetValue<ViewCommand>(OuvrirAutreGLCommandProperty); } }
        /// <summary>
        /// Depends only on the general ledger consultation right, not on the selected line, because
        /// it opens a ledger without any account context.
        /// </summary>
        static void OuvrirAutreGLCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre);
        }

        static void OuvrirAutreGLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // Any modified comment is saved first. A new ConsultationGLFormProxy is created and
            // shown without a context each time.
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {
                new ConsultationGLFormProxy().Show();
            }
        }

        [DependOn("CurrentItem.Comptes.CurrentPosition")]
        public ViewCommand OuvrirGLCommand { get { return GetValue<ViewCommand>(OuvrirGLCommandProperty); } }
        /// <summary>
        /// Requires a selected line that is not a subtotal, with null EstLigneSousTotal treated as
        /// false, as well as the general ledger consultation right.
        /// </summary>
        static void OuvrirGLCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem.Comptes.CurrentItem != null && !(e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal ?? false) && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre);
        }

        static void OuvrirGLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // The right is checked again at execution, so the ledger is not opened even when
            // Execute is reached without CanExecute.
            if( ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
            {
                if (e.EntityView.SauvegardeCommentaireSiModification())
                {
                    // Unlike OuvrirAutreGL, this shows the shared UIFormProxy instance and passes
                    // the context built by ObtenirContexteOuvrirGL for the selected account.
                    UIFormProxy<ConsultationGLFormProxy>.Instance.Show(e.EntityView.ObtenirContexteOuvrirGL());
                }
            }
        }

        #endregion
        #endregion
    }
}
