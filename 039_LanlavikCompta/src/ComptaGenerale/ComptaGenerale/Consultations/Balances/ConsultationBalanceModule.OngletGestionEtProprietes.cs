/*
 * Builds the default column layout for the balance grid's management tab, applies the user's
 * column sort onto a saved layout, and exposes the bindable state the view reads: multi-selection
 * flags, period end dates, visa, comment and supervision rights, and period tooltips. Stored
 * properties go through GetValue and SetValue with their matching ...Property keys. Computed
 * properties rebuild their value on every read and name, in DependOn attributes, the property
 * paths they are derived from. The right-related getters pass the period flags (close, complete,
 * situation, Prest) to RevisionsRules. Order matters: DroitSupervision reads EstMultiSelection,
 * which only the VisibiliteLigneTotalSelection getter writes, so supervision is only current once
 * that visibility has been read.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using DossierDP = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
	/// Entrée de la gestion des consultations
	/// </summary>
	public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalance.ConsultationBalanceUIView,
		CriteresConsultationBalanceUI, ConsultationBalance.CriteresConsultationBalanceUIView>,
        Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationBal>, Periodes.PeriodesTravail.ISelectionPeriodeTravail, Transverses.Vues.IVueModule, LibrairiesTechniques.Notifications.INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        #region Méthodes
        /// <summary>
        /// Creates a new MainFormatState in _formatStateOngletGestion on each call, replacing any
        /// previous one. It holds a single grid element named NomFormatStateComptes. Each Add takes
        /// a column name, a visibility and a width. By default the fixed account column, the label
        /// and the six fiscal, management and gap columns are shown, and all other columns start as
        /// Privee.
        /// </summary>
        private void CreerFormatStateOngletGestion()
        {
            _formatStateOngletGestion = new MainFormatState();
            _formatStateOngletGestion.FormatStates = new List<FormatStateElementBase>();

            ExtendedDataGridFormatState extendedDataGridFormatState = new ExtendedDataGridFormatState
            {
                Name = NomFormatStateComptes,
                ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>()
            };
            // Account and amount widths come from application resources and are parsed as integers
            // with the invariant culture. FindResource throws if a key is absent, and int.Parse
            // throws if the resource text is not a whole number, for example "120.5".
            int xKeyDataGridLengthCompte = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthCompte").ToString(), System.Globalization.CultureInfo.InvariantCulture);
            int xKeyDataGridLengthMontant = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthMontant").ToString(), System.Globalization.CultureInfo.InvariantCulture);
            // The visa columns come in three pairs: a narrow 25-wide marker column followed by a
            // 75-wide column for the person who signed. All six start hidden as Privee.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVisaColla", EnumVisibiliteColonne.Privee, 25);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCollaVisaColla", EnumVisibiliteColonne.Privee, 75);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVisaClient", EnumVisibiliteColonne.Privee, 25);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCollaVisaClient", EnumVisibiliteColonne.Privee, 75);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVisaSuperviseur", EnumVisibiliteColonne.Privee, 25);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCollaVisaSuperviseur", EnumVisibiliteColonne.Privee, 75);
            // xColonneCompte is the only Fixe column. The alpha code and centralising columns
            // reuse the same resource width so the three line up.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCompte", EnumVisibiliteColonne.Fixe, xKeyDataGridLengthCompte);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCodeAlpha", EnumVisibiliteColonne.Privee, xKeyDataGridLengthCompte);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCentralisateur", EnumVisibiliteColonne.Privee, xKeyDataGridLengthCompte);
            // The label is the only column with a literal width beyond the marker and comment
            // columns, and is visible by default.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneLibelle", EnumVisibiliteColonne.Visible, 200);
            // Amount columns for period P: opening balances, movements, cumulated totals and
            // balances, all at the shared amount width.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneANDebitP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneANCreditP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneANSoldeP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneMvtsDebitP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneMvtsCreditP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulDebitP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulCreditP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeDebitP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeCreditP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            // The same cumulated and balance columns are repeated for P+1 and P-1. Only a balance
            // column exists for P-2 through P-5.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulDebitPPlus1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulCreditPPlus1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeDebitPPlus1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeCreditPPlus1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldePPlus1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulDebitPMoins1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulCreditPMoins1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeDebitPMoins1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeCreditPMoins1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldePMoins1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldePMoins2", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldePMoins3", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldePMoins4", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldePMoins5", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            // Two sets of quantity, unit and average price columns, numbered 1 and 2.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneQuantite1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneUnite1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonnePrixMoyen1", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneQuantite2", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneUnite2", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonnePrixMoyen2", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);

            // Variation columns come in pairs: an absolute value (Val) and a percentage (Prc) for
            // P+1 against P, P against P-1, and P-1 against P-2.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVarPPlus1PVal", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVarPPlus1PPrc", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVarPPMoins1Val", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVarPPMoins1Prc", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVarPMoins1PMoins2Val", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneVarPMoins1PMoins2Prc", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);

            // Fiscal and management columns for P. Only the balance columns, their P-1
            // counterparts and the two gap columns start Visible, which gives the tab its default
            // six amount columns.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulDebitFiscalP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulCreditFiscalP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeFiscalP", EnumVisibiliteColonne.Visible, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeFiscalPMoins1", EnumVisibiliteColonne.Visible, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulDebitGestionP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCumulCreditGestionP", EnumVisibiliteColonne.Privee, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeGestionP", EnumVisibiliteColonne.Visible, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneSoldeGestionPMoins1", EnumVisibiliteColonne.Visible, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneEcartFiscalGestionP", EnumVisibiliteColonne.Visible, xKeyDataGridLengthMontant);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneEcartFiscalGestionPMoins1", EnumVisibiliteColonne.Visible, xKeyDataGridLengthMontant);

            // Attached-document and comment-count markers use the narrow 25 width. The comment
            // text itself gets 200, the same as the label.
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneDocumentAssocie", EnumVisibiliteColonne.Privee,25);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCommentaires", EnumVisibiliteColonne.Privee,25);
            extendedDataGridFormatState.ColumnFormatStates.Add("xColonneCommentaire", EnumVisibiliteColonne.Privee,200);

            // The grid element is added only after all its columns are filled, so the main state
            // never holds a partially built element.
            _formatStateOngletGestion.FormatStates.Add(extendedDataGridFormatState);
        }

        /// <summary>
        /// Trier le formatState en fonction des colonnes triées par l utilisateur
        /// </summary>
        /// <param name="formatStateATrier"></param>
        public void TrierFormatState(MainFormatState formatStateATrier)
        {
            // si on a des colonnes triées par l utilisateur
            if (_listeColonneTri.Count > 0)
            {
                // recuperé l element de formatState qui s'occupe du tri des comptes
                ExtendedDataGridFormatState elem2 = VueHelper.ExtraireElement(formatStateATrier, NomFormatStateComptes) as ExtendedDataGridFormatState;

                // The as cast yields null when the layout has no element named
                // NomFormatStateComptes or the element is of another type. In either case the
                // layout is left unchanged. The same holds when _listeColonneTri is empty, so a
                // sort stored in the file is then kept as it is.
                if (elem2 != null)
                {
                    // PERMET DE RECUPERE LA liste venat du formatState( du fichier xml) qui contient la colonne a trier
                    foreach (ExtendedDataGridColumnFormatState item in elem2.ColumnFormatStates)
                    {
                        // Each column of the layout is matched by a linear search through
                        // _listeColonneTri, so the cost grows with the number of columns times the
                        // number of sorted columns.
                        ExtendedDataGridColumnFormatState item1 = _listeColonneTri.Find(delegate(ExtendedDataGridColumnFormatState o)
                        {
                            // string.Equals on two strings compares ordinally and is
                            // case-sensitive, so the column names must match exactly.
                            return string.Equals(o.Name, item.Name);
                        });
                        // PERMET DE LE POUPULER avec les info de notre liste de formatState personnalisée
                        if (item1 != null)
                        {
                            // The order and direction come from the user's list. For example, if
                            // _listeColonneTri holds xColonneLibelle with SortOrder 1, the
                            // layout's xColonneLibelle receives order 1 and that entry's
                            // direction.
                            item.SortOrder = item1.SortOrder;
                            item.SortDirection = item1.SortDirection;
                        }
                        else
                        {
                            // Columns absent from the user's list are reset to no sort. Any sort
                            // previously saved in the layout for them is cleared, so the result
                            // reflects only the user's current sort.
                            item.SortOrder = 0;
                            item.SortDirection = null;
                        }
                    }
                }
            }
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Indique qu'il y a une multi-selection
        /// </summary>
        public bool EstMultiSelection
        {
            // Written by the VisibiliteLigneTotalSelection getter and read by DroitSupervision.
            get { return this.GetValue<bool>(EstMultiSelectionProperty); }
            set { this.SetValue<bool>(EstMultiSelectionProperty, value); }
        }

        /// <summary>
        /// Indique si la vue affiche la ligne des totaux des comptes sélectionés
        /// </summary>
        [DependOn("CurrentItem.Comptes.SelectionState")]
        public System.Windows.Visibility VisibiliteLigneTotalSelection
        {
            // This getter has side effects. Besides returning a visibility, it writes
            // EstMultiSelection and, outside multi-selection, also resets the current account's
            // comment flag.
            get
            {
                // si le datagride n'est pas en multi-selection
                if (this.CurrentItem.Comptes.SelectionState != ListSelectionState.Multiple)
                {
                    // on declare que ce n est pas une multi-selection
                    this.EstMultiSelection = false;
                    // The grid can have no current account, for example when it is empty. The
                    // comment flag is then left alone rather than dereferencing null.
                    if (this.CurrentItem.Comptes.CurrentItem != null)
                    {
                        // Only the false case is pushed to the current account's comments. The
                        // Multiple branch below leaves that account's flag unchanged.
                        this.CurrentItem.Comptes.CurrentItem.CommentairesCompte.EstMultiSelection = false;
                    }
                    return System.Windows.Visibility.Collapsed;
                }
                else
                {
                    // Only ListSelectionState.Multiple counts as multi-selection. A
                    // single selection and an empty selection both fall in the branch above.
                    this.EstMultiSelection = true;
                    return System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Indique si la vue affiche la ligne des totaux des comptes
        /// </summary>
        [DependOn("VisibiliteLigneTotalSelection")]
        public System.Windows.Visibility VisibiliteLigneTotalGeneral
        {
            // Counts SelectedItems rather than reading SelectionState. For example, 2 selected
            // accounts give Collapsed, while 0 or 1 give Visible, so the general total hides when
            // the selection total can show.
            get
            {
                // si on est en selection multiple
                // On afficher pas la ligne totale
                if (this.CurrentItem.Comptes.SelectedItems.Count > 1)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                else
                {
                    return System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Date fin de la période courante
        /// </summary>
        public string DateFinPeriodeP
        {
            // End dates are kept as strings rather than DateTime values, so any formatting has
            // already been applied before they are set.
            get { return this.GetValue<string>(DateFinPeriodePProperty); }
            set { this.SetValue<string>(DateFinPeriodePProperty, value); }
        }

        /// <summary>
        /// Date fin de la prériode courante +1
        /// </summary>
        public string DateFinPeriodePPlus1
        {
            get { return this.GetValue<string>(DateFinPeriodePPlus1Property); }
            set { this.SetValue<string>(DateFinPeriodePPlus1Property, value); }
        }

        /// <summary>
        /// date fin de la période courante -1
        /// </summary>
        public string DateFinPeriodePMoins1
        {
            get { return this.GetValue<string>(DateFinPeriodePMoins1Property); }
            set { this.SetValue<string>(DateFinPeriodePMoins1Property, value); }
        }

        /// <summary>
        /// date fin de la période courante - 2
        /// </summary>
        public string DateFinPeriodePMoins2
        {
            get { return this.GetValue<string>(DateFinPeriodePMoins2Property); }
            set { this.SetValue<string>(DateFinPeriodePMoins2Property, value); }
        }

        /// <summary>
        /// date fin de la période courante -3
        /// </summary>
        public string DateFinPeriodePMoins3
        {
            get { return this.GetValue<string>(DateFinPeriodePMoins3Property); }
            set { this.SetValue<string>(DateFinPeriodePMoins3Property, value); }
        }

        /// <summary>
        /// date fin de la période courante - 4
        /// </summary>
        public string DateFinPeriodePMoins4
        {
            get { return this.GetValue<string>(DateFinPeriodePMoins4Property); }
            set { this.SetValue<string>(DateFinPeriodePMoins4Property, value); }
        }

        /// <summary>
        /// date fin de la période courante -5
        /// </summary>
        public string DateFinPeriodePMoins5
        {
            get { return this.GetValue<string>(DateFinPeriodePMoins5Property); }
            set { this.SetValue<string>(DateFinPeriodePMoins5Property, value); }
        }

        /// <summary>
        /// Disponibilité du bouton Visa
        /// </summary>
        [DependOn("DisponibiliteVisaColla")]
        [DependOn("DisponibiliteVisaClient")]
        [DependOn("CurrentItem.Comptes.CurrentPosition")]
        [DependOn("CurrentItem.Comptes.CurrentItem.EtatSupervisa")]
        public RightType DisponibiliteVisa
        {
            // The first check returns Hidden when there is no current item, no account list or no
            // current account. Because && binds tighter than ||, the last clause reads as (current
            // account present and EstPrest and its EtatSupervisa is Vise). A supervised account in
            // Prest mode is therefore also Hidden.
            get
            {
                if (this.CurrentItem == null || this.CurrentItem.Comptes == null || this.CurrentItem.Comptes.CurrentItem == null || this.CurrentItem.Comptes.CurrentItem != null && this.EstPrest && this.CurrentItem.Comptes.CurrentItem.EtatSupervisa.Equals(Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa.Vise))
                {
                    return RightType.Hidden;
                }

                // RevisionsRules.DroitVisaRules combines EstPrest with the client and collaborator
                // rights from the two properties below, which are recomputed on this read.
                return RevisionsRules.DroitVisaRules(this.EstPrest, this.DisponibiliteVisaClient, this.DisponibiliteVisaColla);
            }
        }

        /// <summary>
        /// Disponibilité du visa client
        /// </summary>
        [DependOn("Filtres.PeriodeSituationId")]
        [DependOn("EstSituationClose")]
        [DependOn("EstExerciceComplet")]
        [DependOn("EstPeriodeClose")]
        [DependOn("EstPrest")]
        public RightType DisponibiliteVisaClient
        {
            get
            {
                // Seven inputs are passed, in this order: the Isarevise possession flags, the
                // situation period id from Filtres, the situation, completeness and period-close
                // flags, and EstPrest.
                return RevisionsRules.DroitVisaClientRules(this.PossedeIsarevise, this.PossedeVisaIsarevise, this.Filtres.PeriodeSituationId, this.EstSituationClose, this.EstExerciceComplet, this.EstPeriodeClose, this.EstPrest);
            }
        }

        /// <summary>
        /// Disponibilité du visa collaborateur
        /// </summary>
        [DependOn("PossedeVisaIsarevise")]
        [DependOn("Filtres.PeriodeSituationId")]
        [DependOn("EstSituationClose")]
        [DependOn("EstExerciceComplet")]
        [DependOn("EstPeriodeClose")]
        public RightType DisponibiliteVisaColla
        {
            get
            {
                // Takes the same inputs as the client right except EstPrest. Its result also
                // decides DroitSupervision through the Update check.
                return RevisionsRules.DroitVisaCollaRules(this.PossedeIsarevise, this.PossedeVisaIsarevise, this.Filtres.PeriodeSituationId, this.EstSituationClose, this.EstExerciceComplet, this.EstPeriodeClose);
            }
        }

        /// <summary>
        /// Droit sur le bouton commentaire
        /// </summary>
        [DependOn("PossedeVisaIsarevise")]
        [DependOn("CurrentItem.DroitCommentaire")]
        public RightType DroitCommentaireCompte
        {
            get
            {
                // Hidden when PossedeVisaIsarevise is set or the current item's comment right is
                // Hidden or None. Any other value of DroitCommentaire gives Update.
                if (this.PossedeVisaIsarevise || this.CurrentItem.DroitCommentaire == RightType.Hidden || this.CurrentItem.DroitCommentaire == RightType.None)
                {
                    return RightType.Hidden;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// indique si un le droit de supervision est disponible
        /// </summary>
        [DependOn("DisponibiliteVisaColla")]
        [DependOn("EstMultiSelection")]
        public bool DroitSupervision
        {
            get
            {
                // Multi-selection short-circuits to false before any right is checked. This relies
                // on EstMultiSelection having been refreshed by the VisibiliteLigneTotalSelection
                // getter.
                if (this.EstMultiSelection == true)
                {
                    return false;
                }
                // All three conditions are required: Isarevise, the supervision right, and a
                // collaborator visa right that is exactly Update. For example, a collaborator
                // right of Hidden gives false even with both flags set.
                if (this.PossedeIsarevise && this.PossedeDroitSupervision && this.DisponibiliteVisaColla.Equals(RightType.Update))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Indique si l'on est autorise à afficher la balance
        /// </summary>
        public bool EstAutoriseConsultBal
        {
            get { return this.GetValue<bool>(EstAutoriseConsultBalProperty); }
            set { this.SetValue<bool>(EstAutoriseConsultBalProperty, value); }
        }

        /// <summary>
        /// Indique si les critères du commentaire sont disponible
        /// </summary>
        public bool EstCriteresCommentaireDisponible
        {
            get { return this.GetValue<bool>(EstCriteresCommentaireDisponibleProperty); }
            set { this.SetValue<bool>(EstCriteresCommentaireDisponibleProperty, value); }
        }

        /// <summary>
        /// Indique si la période courante saisie ou calculée est close
        /// </summary>
        public bool EstPeriodeClose
        {
            // EstPeriodeClose, EstExerciceComplet and EstSituationClose are inputs that
            // DisponibiliteVisaClient and DisponibiliteVisaColla name in their DependOn
            // attributes.
            get { return this.GetValue<bool>(EstPeriodeCloseProperty); }
            set { this.SetValue<bool>(EstPeriodeCloseProperty, value); }
        }

        /// <summary>
        /// Indique si la période courante saisie ou calculée est complete
        /// </summary>
        public bool EstExerciceComplet
        {
            get { return this.GetValue<bool>(EstExerciceCompletProperty); }
            set { this.SetValue<bool>(EstExerciceCompletProperty, value); }
        }

        /// <summary>
        /// Indique si les dates saisies sont sur plusieurs exercices
        /// </summary>
        public bool EstPeriodeSurPlusieursExercices
        {
            get { return this.GetValue<bool>(EstPeriodeSurPlusieursExercicesProperty); }
            set { this.SetValue<bool>(EstPeriodeSurPlusieursExercicesProperty, value); }
        }

        /// <summary>
        /// Indique si l'on est en Prest famille
        /// </summary>
        public bool EstPrest
        {
            // EstPrest feeds DisponibiliteVisa directly and through DisponibiliteVisaClient. When
            // true, an account already supervised as Vise hides the visa button.
            get { return this.GetValue<bool>(EstPrestProperty); }
            set { this.SetValue<bool>(EstPrestProperty, value); }
        }

        /// <summary>
        /// Indique si la période courante est une situation close
        /// </summary>
        public bool EstSituationClose
        {
            get { return this.GetValue<bool>(EstSituationCloseProperty); }
            set { this.SetValue<bool>(EstSituationCloseProperty, value); }
        }

        /// <summary>
        /// Indique si l'on est autorise à afficher un rendu de superviseur
        /// </summary>
        public bool EstSupervision
        {
            get { return this.GetValue<bool>(EstSupervisionProperty); }
            set { this.SetValue<bool>(EstSupervisionProperty, value); }
        }

        /// <summary>
        /// Identifiant de la période précedente
        /// </summary>
        public Guid IdPeriodeP
        {
            get { return this.GetValue<Guid>(IdPeriodePProperty); }
            set { this.SetValue<Guid>(IdPeriodePProperty, value); }
        }

        /// <summary>
        /// Identifiant période courante
        /// </summary>
        public Guid PeriodeId
        {
            get { return this.GetValue<Guid>(PeriodeIdProperty); }
            set { this.SetValue<Guid>(PeriodeIdProperty, value); }
        }

        /// <summary>
        /// Two cases depend on whether the working period carries an id. Without one, the text is
        /// built from the period's own start and end dates. With one, the period is loaded for the
        /// context's dossier and only its end date DtFin is shown. DateDebut.Value and
        /// DateFin.Value throw InvalidOperationException if those dates are null.
        /// </summary>
        private string InfobullePeriode(PeriodeTravail periode)
        {
            if (GuidHelper.IsNullOrEmpty(periode.PeriodeId))
            {
                // The composite format uses the invariant culture, while each date uses
                // CurrentCulture with a fixed dd/MM/yyyy pattern. In that pattern "/" is the
                // culture's date separator, so a culture whose separator is "." shows dots.
                return string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    ObtenirResource("InfobullePeriode"),
                    EnumHelper.GetResourceString<TypePeriodeTravail>(periode.TypePeriodeTravail),
                    periode.DateDebut.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture),
                    periode.DateFin.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
            }
            else
            {
                // gestion des situations quand le periode travail est interne au systeme
                var resultPeriode = this.PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, periode.PeriodeId.Value);
                // When the load fails, CheckBusinessResult returns false and the method falls
                // through to an empty tooltip instead of throwing.
                if (CheckBusinessResult(resultPeriode))
                {
                    return string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ObtenirResource("InfobullePeriodeSituation"),
                        EnumHelper.GetResourceString<TypePeriodeTravail>(periode.TypePeriodeTravail),
                        resultPeriode.Value.DtFin.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same two branches as the overload above, but the dates shown come from the
        /// arguments. In the situation branch the loaded period only serves as a success check:
        /// dateFin is displayed, not the loaded DtFin.
        /// </summary>
        private string InfobullePeriode(PeriodeTravail periode, DateTime dateDeb, DateTime dateFin)
        {
            if (GuidHelper.IsNullOrEmpty(periode.PeriodeId))
            {
                return string.Format(
                      System.Globalization.CultureInfo.InvariantCulture,
                      ObtenirResource("InfobullePeriode"),
                      EnumHelper.GetResourceString<TypePeriodeTravail>(periode.TypePeriodeTravail),
                      dateDeb.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture),
                      dateFin.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
            }
            else
            {
                // gestion des situations quand le periode travail est interne au systeme
                var resultPeriode = this.PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, periode.PeriodeId.Value);
                if (CheckBusinessResult(resultPeriode))
                {
                    return string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ObtenirResource("InfobullePeriodeSituation"),
                        EnumHelper.GetResourceString<TypePeriodeTravail>(periode.TypePeriodeTravail),
                        dateFin.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
                }
            }
            // Reached only when a period with an id fails to load. A period without an id always
            // returns from the first branch.
            return string.Empty;
        }

        /// <summary>
        /// Infobulle de la date fin de la période courante
        /// </summary>
        public string InfobulleDateFinPeriodeP
        {
            // Unlike the computed rights above, this is a stored value read back through GetValue,
            // so it changes only when something sets it.
            get { return this.GetValue<string>(InfobulleDateFinPeriodePProperty); }
            set { this.SetValue<string>(InfobulleDateFinPeriodePProperty, value); }
        }
        #endregion
    }
}
