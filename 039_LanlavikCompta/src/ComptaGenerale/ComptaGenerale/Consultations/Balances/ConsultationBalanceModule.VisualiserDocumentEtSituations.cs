/*
 * Handles two things for the balance consultation screen: opening or attaching the document tied
 * to the selected account line, and filling in the period state the screen relies on. The document
 * command's CanExecute and Execute handlers call VisualiserDocument. That method gets a period id
 * from DonnerPeriodeId, preferring DernierFiltreApplique over the current Filtres, and passes the
 * lazily cached GED location to the viewer. ValoriserProprietePeriode picks the exercise or
 * situation branch from Filtres, then refreshes the end date and the situation icons. The other
 * methods set result labels, variation styles, sort order and revision data from the filters and
 * the loaded balance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Progiciel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>   
    /// Gère une vue de type module structuré
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
        IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        #region [Additions]

        /// <summary>
        /// Détermine si l'association de documents est autorisée 
        /// </summary>
        [DependOn("EstExerciceComplet")]
        [DependOn("DernierFiltreApplique.PeriodeSituationId")]
        [DependOn("Filtres.PeriodeSituationId")]
        public RightType DroitAssociationDoc
        {
            get
            {
                // Update is granted as soon as one of three things holds: the consultation covers
                // a full exercise, the last applied filter carries a situation period, or the
                // current filters carry one. With no full exercise, no applied filter yet and an
                // empty Filtres.PeriodeSituationId, the value is ReadOnly. The DependOn attributes
                // list these same inputs so the right is re-evaluated when they change.
                if (EstExerciceComplet ||
                    (DernierFiltreApplique != null && !DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty()) ||
                    !Filtres.PeriodeSituationId.IsNullOrEmpty())
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        #region Commandes

        /// <summary>
        /// Définit la commande visualiser document.
        /// </summary>
        [DependOn("CurrentItem.Comptes.CurrentPosition")]
        public ViewCommand VisualiserDocumentCommand
        {
            get
            {
                return GetValue(VisualiserDocumentCommandProperty);
            }
        }
        /// <summary>
        /// Détermine si la fonction visualiser document peut s'exécuter.
        /// </summary>
        /// <param name="sender">Paramètre utilisé par l'evènement : non renseigné</param>
        /// <param name="e">Paramètre utilisé par l'evènement : contient les arguments nécessaires à l'exécution du code.</param>
        private static void VisualiserDocumentCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            // Three conditions are needed: a current account row, a row that is not a subtotal
            // line, and EstPossibleManipulerDocumentCompte. A null EstLigneSousTotal reads as
            // false through GetValueOrDefault, so such a row counts as an ordinary account.
            e.CanExecute = e.EntityView.CurrentItem.Comptes.CurrentItem != null && !e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault() && e.EntityView.EstPossibleManipulerDocumentCompte;
        }

        /// <summary>
        /// Fonction visualiser document
        /// </summary>
        /// <param name="sender">Paramètre utilisé par l'evènement : non renseigné</param>
        /// <param name="e">Paramètre utilisé par l'evènement : contient les arguments nécessaires à l'exécution du code.</param>
        private static void VisualiserDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // The static handler only forwards to the instance method, which repeats its own
            // guards before doing anything.
            e.EntityView.VisualiserDocument();
        }

        private void VisualiserDocument()
        {
            // Does nothing unless the account list exists, has elements and has a current row.
            if (CurrentItem.Comptes != null && CurrentItem.Comptes.HasElement() && CurrentItem.Comptes.CurrentItem != null)
            {
                // DonnerPeriodeId returns Guid.Empty when no period could be resolved, so the next
                // check turns that case into a silent no-op.
                Guid? periodeId = DonnerPeriodeId();
                if (!GuidHelper.IsNullOrEmpty(periodeId))
                {
                    // When PossedeIsarevise is true and the current account has no associated
                    // document (false or null), the call goes to AssocierDocument instead of
                    // opening a viewer. In every other case the existing document is displayed.
                    if (PossedeIsarevise == true && CurrentItem.Comptes.CurrentItem.PossedeDocumentAssocie != true)
                    {
                        AssocierDocument();
                    }
                    else
                    {
                        // The last argument reads cheminGedComptaGene, whose getter may run the
                        // exercise and GED-location loads on first access.
                        GEDHelper.VisualiserDocument(EntreeComptaUIContext.GetContext(this).DossierId, CurrentItem.Comptes.CurrentItem.CompteId, periodeId.Value, TypeAssociationDocument.Compte,
                                                     GEDModuleAppelant.Balances, false, cheminGedComptaGene);
                    }
                }
            }
        }


        /// <summary>
        /// Both outer branches apply the same rules. The last applied filter wins when one exists,
        /// and the current Filtres are used only before any filter has been applied. A failed
        /// business result or a null period both leave Guid.Empty, which the caller treats as "no
        /// period".
        /// </summary>
        private Guid DonnerPeriodeId()
        {
            Guid periodeId = Guid.Empty;
            if (DernierFiltreApplique != null)
            {
                // Without a situation period, the period is looked up from the end date of the
                // consultation, excluding situation periods. If the end date is null, the else
                // branch reads PeriodeSituationId.Value when a situation period is set, and
                // otherwise leaves Guid.Empty.
                if (DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty() == true && DernierFiltreApplique.DtConsultationFin != null)
                {
                    var resultatPeriode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituationParDate(EntreeComptaUIContext.GetContext(this).DossierId, DernierFiltreApplique.DtConsultationFin.Value);
                    // Keeps Guid.Empty when the lookup reports an error or finds no period for
                    // that date.
                    if (CheckBusinessResult(resultatPeriode) && resultatPeriode.Value != null)
                    {
                        periodeId = resultatPeriode.Value.Id;
                    }
                }
                else if (!DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty())
                {
                    periodeId = DernierFiltreApplique.PeriodeSituationId.Value;
                }
            }
            else
            {
                // Same resolution as above, applied to the filters currently being edited.
                if (Filtres.PeriodeSituationId.IsNullOrEmpty() == true && Filtres.DtConsultationFin != null)
                {
                    var resultatPeriode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituationParDate(EntreeComptaUIContext.GetContext(this).DossierId, Filtres.DtConsultationFin.Value);
                    if (CheckBusinessResult(resultatPeriode) && resultatPeriode.Value != null)
                    {
                        periodeId = resultatPeriode.Value.Id;
                    }
                }
                else if (!Filtres.PeriodeSituationId.IsNullOrEmpty())
                {
                    periodeId = Filtres.PeriodeSituationId.Value;
                }
            }

            return periodeId;
        }

        /// <summary>
        /// Loaded once and then cached. If the exercise or the GED location fails to load, the
        /// field stays null and the next access tries again. Once the field is set, it is returned
        /// without reloading, even if the filter dates change, until _cheminGedComptaGene is set
        /// back to null.
        /// </summary>
        private InfosEmplacementDocumentsGed cheminGedComptaGene
        {
            get
            {
                if (_cheminGedComptaGene == null)
                {
                    // The exercise is looked up from the end date of the last applied filter, or
                    // of the current filters when none has been applied. A null end date becomes
                    // default(DateTime) through GetValueOrDefault.
                    var resultatExercice = ExerciceDataProvider.ChargerExerciceParDate(EntreeComptaUIContext.GetContext(this).DossierId, DernierFiltreApplique != null ? DernierFiltreApplique.DtConsultationFin.GetValueOrDefault() : Filtres.DtConsultationFin.GetValueOrDefault());
                    if (CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                    {
                        var resultatCheminGedComptaGene = GEDHelper.ObtenirEmplacementDocumentsGed(resultatExercice.Value.Id);
                        if (CheckBusinessResult(resultatCheminGedComptaGene))
                        {
                            _cheminGedComptaGene = resultatCheminGedComptaGene.Value;
                        }
                    }
                }

                return _cheminGedComptaGene;
            }
        }

        #endregion
        #endregion
        #region [UI]

        #region [Propriétés persistées]

        private bool estCheminGedAActualiser { get; set; }

        #endregion

        #region Icones

        /// <summary>
        /// Obtient ou définit l'icone de précision situation dans le module
        /// </summary>
        public string IconeSituation
        {
            get
            {
                // Holds a resource key name rather than an image. ValoriserIconeSituation sets it,
                // and an empty string means no situation icon for that column.
                return GetValue(IconeSituationProperty);
            }
            set
            {
                SetValue(IconeSituationProperty, value);
            }
        }

        /// <summary>
        /// Gérer l'icone de précision situation P+1 dans le module
        /// </summary>
        public string IconeSituationPPlus1
        {
            get
            {
                return GetValue(IconeSituationPPlus1Property);
            }
            set
            {
                SetValue(IconeSituationPPlus1Property, value);
            }
        }

        /// <summary>
        /// Gérer l'icone de précision situation P-1 dans le module
        /// </summary>
        public string IconeSituationPMoins1
        {
            get
            {
                return GetValue(IconeSituationPMoins1Property);
            }
            set
            {
                SetValue(IconeSituationPMoins1Property, value);
            }
        }

        /// <summary>
        /// Gérer l'icone de précision situation P-2 dans le module
        /// </summary>
        public string IconeSituationPMoins2
        {
            get
            {
                return GetValue(IconeSituationPMoins2Property);
            }
            set
            {
                SetValue(IconeSituationPMoins2Property, value);
            }
        }

        /// <summary>
        /// Gérer l'icone de précision situation P-3 dans le module
        /// </summary>
        public string IconeSituationPMoins3
        {
            get
            {
                return GetValue(IconeSituationPMoins3Property);
            }
            set
            {
                SetValue(IconeSituationPMoins3Property, value);
            }
        }

        /// <summary>
        /// Gérer l'icone de précision situation P-4 dans le module
        /// </summary>
        public string IconeSituationPMoins4
        {
            get
            {
                return GetValue(IconeSituationPMoins4Property);
            }
            set
            {
                SetValue(IconeSituationPMoins4Property, value);
            }
        }

        /// <summary>
        /// Gérer l'icone de précision situation P-5 dans le module
        /// </summary>
        public string IconeSituationPMoins5
        {
            get
            {
                return GetValue(IconeSituationPMoins5Property);
            }
            set
            {
                SetValue(IconeSituationPMoins5Property, value);
            }
        }

        #endregion

        #region [Affectations]
        /// <summary>
        /// All seven icons are cleared first, so a period that has left the working list, or lost
        /// its id, no longer shows an icon. For example, with P and PMoins1 carrying ids and
        /// PMoins2 without one, only IconeSituation and IconeSituationPMoins1 receive the key.
        /// </summary>
        private void ValoriserIconeSituation()
        {
            IconeSituation = System.String.Empty;
            IconeSituationPMoins1 = System.String.Empty;
            IconeSituationPMoins2 = System.String.Empty;
            IconeSituationPMoins3 = System.String.Empty;
            IconeSituationPMoins4 = System.String.Empty;
            IconeSituationPMoins5 = System.String.Empty;
            IconeSituationPPlus1 = System.String.Empty;
            foreach (var periode in Filtres.ListePeriodeTravail)
            {
                // Working periods with no PeriodeId get no icon, and types without a case in the
                // switch are ignored.
                if (periode.PeriodeId != null)
                {
                    switch (periode.TypePeriodeTravail)
                    {
                        case TypePeriodeTravail.P:
                            IconeSituation = "IconeStockageEcrituresSituations";
                            break;
                        case TypePeriodeTravail.PMoins1:
                            IconeSituationPMoins1 = "IconeStockageEcrituresSituations";
                            break;
                        case TypePeriodeTravail.PMoins2:
                            IconeSituationPMoins2 = "IconeStockageEcrituresSituations";
                            break;
                        case TypePeriodeTravail.PMoins3:
                            IconeSituationPMoins3 = "IconeStockageEcrituresSituations";
                            break;
                        case TypePeriodeTravail.PMoins4:
                            IconeSituationPMoins4 = "IconeStockageEcrituresSituations";
                            break;
                        case TypePeriodeTravail.PMoins5:
                            IconeSituationPMoins5 = "IconeStockageEcrituresSituations";
                            break;
                        case TypePeriodeTravail.PPlus1:
                            IconeSituationPPlus1 = "IconeStockageEcrituresSituations";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Valorise la période considérée
        /// </summary>
        private void ValoriserProprietePeriode()
        {
            // The branch depends only on whether a situation period is set on the current filters.
            // The end date and the icons are refreshed afterwards in both cases.
            if (Filtres.PeriodeSituationId.IsNullOrEmpty())
            {
                ValoriserPeriodeExercice();
            }
            else
            {
                ValoriserPeriodeSituation();
            }
            ValoriserDateFinPeriode();
            ValoriserIconeSituation();
        }

        /// <summary>
        /// Valorise la période d'exercice suivant le filtre considéré
        /// </summary>
        private void ValoriserPeriodeExercice()
        {
            // Without an end date nothing is recomputed, so EstExerciceComplet,
            // EstPeriodeSurPlusieursExercices, IdPeriodeP and EstPeriodeClose keep their previous
            // values.
            if (Filtres.DtConsultationFin != null)
            {
                FiltreExercice fltrExercice = new FiltreExercice()
                {
                    DossierId = EntreeComptaUIContext.GetContext(this).DossierId
                };
                // The exercise is the one loaded for the consultation end date, and it becomes the
                // reference for the comparisons below.
                var brExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(fltrExercice, Filtres.DtConsultationFin.Value);
                if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                {
                    // The comparison is on the date part only, and both bounds must match. A
                    // consultation that starts on the exercise start but ends before the exercise
                    // end therefore gives false.
                    if (
                        DateHelper.IsEqualTo(Filtres.DtConsultationDebut, brExercice.Value.DtDeb,
                                             DateComparisonType.DateOnly)
                        && DateHelper.IsEqualTo(Filtres.DtConsultationFin, brExercice.Value.DtFin,
                                                DateComparisonType.DateOnly))
                    {
                        EstExerciceComplet = true;
                    }
                    else
                    {
                        EstExerciceComplet = false;
                    }
                    // The consultation counts as spanning several exercises if it starts before
                    // the exercise start or ends after the exercise end.
                    if (DateHelper.IsLessThan(Filtres.DtConsultationDebut, brExercice.Value.DtDeb,
                                                                DateComparisonType.DateOnly) ||
                    DateHelper.IsGreaterThan(Filtres.DtConsultationFin, brExercice.Value.DtFin,
                                                DateComparisonType.DateOnly))
                    {
                        EstPeriodeSurPlusieursExercices = true;
                    }
                    else
                    {
                        EstPeriodeSurPlusieursExercices = false;
                    }
                    // Loads the non-situation period of the exercise and merges its result into
                    // brExercice. IdPeriodeP and EstPeriodeClose change only when the period load
                    // passes CheckBusinessResult.
                    var brPeriode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(fltrExercice.DossierId, brExercice.Value.Id);
                    brExercice.Merge(brPeriode);
                    if (CheckBusinessResult(brPeriode))
                    {
                        IdPeriodeP = brPeriode.Value.Id;
                        // EtatPeriodeId is converted to Int16 using the current culture, then
                        // mapped to EtatPeriode, and only EtatPeriode.Close counts as closed.
                        EstPeriodeClose = EnumHelper.GetValueOfEnum<EtatPeriode>(Convert.ToInt16(brPeriode.Value.EtatPeriodeId,
                                                                            CultureInfo.CurrentCulture)) == EtatPeriode.Close;
                    }
                }
            }
        }

        /// <summary>
        /// Valorise la période de situation suivant le filtre considéré
        /// </summary>
        private void ValoriserPeriodeSituation()
        {
            // Reads the module's own PeriodeSituationId, not Filtres.PeriodeSituationId.
            // EstPeriodeClose is set from the situation period before its exercise is loaded.
            var brPeriode = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, this.PeriodeSituationId);
            if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
            {
                EstPeriodeClose = EnumHelper.GetValueOfEnum<EtatPeriode>(Convert.ToInt16(brPeriode.Value.EtatPeriodeId,
                                                                                CultureInfo.CurrentCulture)) == EtatPeriode.Close;
                var brExercice = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId, brPeriode.Value.ExerciceId);
                brPeriode.Merge(brExercice);
                // The exercise result has been merged into brPeriode, so checking brPeriode again
                // also covers a failed exercise load. EstExerciceComplet is then left unchanged.
                if (CheckBusinessResult(brPeriode) && brExercice.Value != null)
                {
                    if (Filtres.DtConsultationFin != null && Filtres.DtConsultationDebut != null)
                    {
                        // For a situation, "complete" means the consultation starts on the
                        // exercise start and ends on the situation period's end, not on the
                        // exercise end. Unlike ValoriserPeriodeExercice, this uses plain DateTime
                        // equality, so time parts take part in the comparison.
                        EstExerciceComplet = Filtres.DtConsultationDebut.GetValueOrDefault() == brExercice.Value.DtDeb &&
                                             Filtres.DtConsultationFin.GetValueOrDefault() == brPeriode.Value.DtFin;
                    }
                    else
                    {
                        // A missing start or end date always gives false. This branch leaves
                        // EstPeriodeSurPlusieursExercices and IdPeriodeP untouched.
                        EstExerciceComplet = false;
                    }
                }
            }
        }

        /// <summary>
        /// Valorise la propriété permettant de savoir si une revision est rattachée
        /// </summary>
        private void ValoriserInfoVisaPeriode()
        {
            // Looks for a period whose end date matches the consultation end, with null mapped to
            // default(DateTime). If none is found or the load fails, PossedeVisaIsarevise keeps
            // its previous value.
            var brPer = PeriodeDataProvider.ChargerPeriodeParDtFin(EntreeComptaUIContext.GetContext(this).DossierId, Filtres.DtConsultationFin.GetValueOrDefault());
            if (CheckBusinessResult(brPer) && brPer.Value != null)
            {
                PossedeVisaIsarevise = PeriodeRules.EstPeriodeVise(brPer.Value);
            }
        }

        /// <summary>
        /// Méthode permettant de gérer les switchs d'affichage au chargement 
        /// </summary>
        private void FinChargementConsultationBalance(ParamCalculBalance paramCalculBalance)
        {
            // Each style compares two adjacent columns: P with P+1, P with P-1, and P-1 with P-2.
            VariationPPPlus1Style = ConsultationBalanceUIRules.DetermineVariationFontStyle(paramCalculBalance.Filtres.PeriodeP, paramCalculBalance.Filtres.PeriodePPlus1);
            VariationPPMoins1Style = ConsultationBalanceUIRules.DetermineVariationFontStyle(paramCalculBalance.Filtres.PeriodeP, paramCalculBalance.Filtres.PeriodePMoins1);
            VariationPMoins1PMoins2Style = ConsultationBalanceUIRules.DetermineVariationFontStyle(paramCalculBalance.Filtres.PeriodePMoins1, paramCalculBalance.Filtres.PeriodePMoins2);

            // When subtotals are included and the filter was not applied by a calling screen,
            // CompteCode ascending is forced as the only sort key, unless it is already the first
            // key. DeferRefresh groups the Clear and the Add into a single view refresh.
            if (!EstAppliquerFiltreAppelant && Filtres.EstInclusSousTotaux)
            {
                if (!CurrentItem.Comptes.SortDescriptions.HasElement() || !String.Equals(CurrentItem.Comptes.SortDescriptions[0].PropertyName, "CompteCode", System.StringComparison.Ordinal))
                {
                    using (CurrentItem.Comptes.DeferRefresh())
                    {
                        CurrentItem.Comptes.SortDescriptions.Clear();
                        CurrentItem.Comptes.SortDescriptions.Add(new System.ComponentModel.SortDescription { PropertyName = "CompteCode", Direction = System.ComponentModel.ListSortDirection.Ascending });
                    }
                }
            }

            // The format state is refreshed only when the context-initialisation state is inactive
            // and AppliquerVisibiliteColonnes returns true. Because of the short-circuit,
            // AppliquerVisibiliteColonnes is not called at all while that state is active.
            if (!States.IsActive(EtatInitialiserContexteFormatState) && AppliquerVisibiliteColonnes())
            {
                UIFormMetier.FormatStateManager.RefreshFormatState(FormatStateRefreshLevel.RefreshWithOutReLoadFormat);
            }

            // The secondary filter is updated after sorting and column visibility have been
            // applied.
            MiseAJourFiltreSecondaire();
        }

        /// <summary>
        /// Valorise les données en rapport avec le résultat comptable/fiscal
        /// </summary>
        private void InitialiserDonneesResultat()
        {
            // On tab index 3, the two result slots both hold period P: fiscal in the first and
            // gestion in the second, with fixed labels. The slot stays visible and the method
            // returns early. Null results show as 0.
            if (OngletSelectionneIndex == 3)
            {
                ResultatP = CurrentItem.Resultats.ResultatFiscalP ?? 0;
                ResultatPMoins1 = CurrentItem.Resultats.ResultatGestionP ?? 0;
                LibelleResultatP = ObtenirResource("ResultatFiscal");
                LibelleResultatPMoins1 = ObtenirResource("ResultatGestion");
                VisibiliteResultatPMoins1 = Visibility.Visible;
                return;
            }
            // On other tabs, the filter's fiscal/gestion mode selects which pair of P and P-1
            // results is shown, with null values shown as 0.
            if (Filtres.ModeFiscalGestion == ModeFiscalGestion.Fiscal)
            {
                ResultatP = CurrentItem.Resultats.ResultatFiscalP ?? 0;
                ResultatPMoins1 = CurrentItem.Resultats.ResultatFiscalPMoins1 ?? 0;
            }
            else
            {
                ResultatP = CurrentItem.Resultats.ResultatGestionP ?? 0;
                ResultatPMoins1 = CurrentItem.Resultats.ResultatGestionPMoins1 ?? 0;
            }

            string libelleResultat = ObtenirResource("Resultat");
            // The "Resultat" resource is used as a composite format string and receives the period
            // end date as argument {0}. The same template serves both P and P-1 with their own
            // dates.
            LibelleResultatP = string.Format(CultureInfo.InvariantCulture, libelleResultat, DateFinPeriodeP);
            LibelleResultatPMoins1 = string.Format(CultureInfo.InvariantCulture, libelleResultat, DateFinPeriodePMoins1);

            // The P-1 result is shown only when the P-1 working period has an active end date, and
            // is collapsed otherwise.
            if (Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins1).HasValue)
            {
                VisibiliteResultatPMoins1 = Visibility.Visible;
            }
            else
            {
                VisibiliteResultatPMoins1 = Visibility.Collapsed;
            }


        }

        #endregion

        #endregion

        /// <summary>
        /// Stays null until ValoriserInfoRevisionSiNecessaire loads it successfully, and keeps the
        /// last loaded value afterwards.
        /// </summary>
        public InfoRevisionPourBalance InfoRevision { get; set; }

        /// <summary>
        /// Lit les informations bellatro revision pour la balance
        /// </summary>
        private void ValoriserInfoRevisionSiNecessaire()
        {
            // Revision data is loaded only for the revision window or a post-closure balance. On
            // success EstLookupARecharger is set, and a failed or empty load leaves InfoRevision
            // as it was.
            if (TypeFenetreBal == TypeFenetreBal.BalanceRevision || Filtres.TypeBalance == TypeBalance.PostClotures)
            {
                var brInfoRevPourBalance = Lanlavik.ServiceModel.ServiceProviderHelper<IRevisionService>.Instance.ChargerInfoRevisionPourBalance(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, PeriodeId);
                if (CheckBusinessResult(brInfoRevPourBalance) && brInfoRevPourBalance.Value != null)
                {
                    InfoRevision = brInfoRevPourBalance.Value;
                    EstLookupARecharger = true;
                }
            }

            // This condition is wider than the one above because it adds Variable balances. A
            // Variable balance outside the revision window therefore gets the interval navigation
            // list and a lookup reset with new IntervLookupParams, but no revision data load.
            if (TypeFenetreBal == TypeFenetreBal.BalanceRevision || Filtres.TypeBalance == TypeBalance.PostClotures || Filtres.TypeBalance == TypeBalance.Variable)
            {
                ChargerListeIntervCptPourNavigation();
                InitialiserFiltreLookupInterv(new IntervLookupParams());
            }

        }
    }

}
