/*
 * Holds the bindable state of the loan consultation screen: how the visa is shown, tab access
 * rights, grid selection modes, the label for the count of displayed loans, and the selected
 * fiscal year with its period. Stored values go through GetValue/SetValue on registered
 * properties. Computed properties carry DependOn attributes so that a change to a source property
 * also refreshes them. Every read of ExerciceSelection first recomputes the selection from the
 * non-archived fiscal years and the global filter dates, and reassigns it through its own setter.
 * PeriodeSelection, the fiscal-year rights and ObtenirDateFinExercice are all built on that
 * selection and call the data providers when they need more.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.Controls.Primitives;
using Microsoft.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Exceptions;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        #region Autres propriétés

        /// <summary>
        /// Full opacity while the visa is not placed or is placed, and 0.30 once it has been
        /// withdrawn, so a withdrawn visa shows dimmed. Any other enum value throws EnumException.
        /// </summary>
        [DependOn("VisaModule.TypePose")]
        public double OpacityVisaModuleImage
        {
            get
            {
                switch (VisaModule.TypePose)
                {
                    case EnumTypeVisa.NonPose:
                        return 1d;

                    case EnumTypeVisa.Pose:
                        return 1d;

                    case EnumTypeVisa.Retire:
                        return 0.30d;

                    default:
                        throw new EnumException(VisaModule.TypePose);
                }
            }
        }

        /// <summary>
        /// No tooltip (null) when no visa is placed. Pose fills the "VisaPose" resource with the
        /// collaborator code and the placement date. Retire fills "VisaRetrait" with the withdrawal
        /// code and date first, then the original placement code and date, so that resource's
        /// placeholders must follow this order.
        /// </summary>
        [DependOn("VisaModule.TypePose")]
        public string ToolTipPoseDeposeVisaModule
        {
            get
            {
                switch (VisaModule.TypePose)
                {
                    case Common.EnumTypeVisa.NonPose:
                        return null;
                    case Common.EnumTypeVisa.Pose:
                        return String.Format(CultureInfo.CurrentCulture, GetResource("VisaPose"), VisaModule.CodeCollaborateurPose, VisaModule.DatePose.ToString());
                    case Common.EnumTypeVisa.Retire:
                        return String.Format(CultureInfo.CurrentCulture, GetResource("VisaRetrait"), VisaModule.CodeCollaborateurRetrait, VisaModule.DateRetrait.ToString(), VisaModule.CodeCollaborateurPose, VisaModule.DatePose.ToString());
                    default:
                        throw new Lanlavik.Exceptions.EnumException(VisaModule.TypePose);
                }
            }
        }

        /// <summary>
        /// A null comment and an empty comment both give null, so an empty comment is handled the
        /// same as having no comment.
        /// </summary>
        [DependOn("VisaModule.Commentaire")]
        public string ToolTipCommentaireVisaModule
        {
            get
            {
                if (!String.IsNullOrEmpty(VisaModule.Commentaire))
                {
                    return VisaModule.Commentaire;
                }
                return null;
            }
        }

        /// <summary>
        /// Passes the backing field, not the lazy property, so releasing never creates a sender. If
        /// none was ever created, the helper receives null.
        /// </summary>
        public void LibererVisualiseurGED()
        {
            GEDHelper.LibererVisualiseurGED(_serviceGEDInteropVisu);
        }

        /// <summary>
        /// The sender is created on the first read, and later reads return that same instance until
        /// the field is replaced.
        /// </summary>
        public GedInteropServiceSender ServiceGEDInteropVisu
        {
            get
            {
                if (_serviceGEDInteropVisu == null)
                {
                    _serviceGEDInteropVisu = new GedInteropServiceSender();
                }
                return _serviceGEDInteropVisu;
            }
        }
        #endregion

        #region Propriétés propres

        /// <summary>
        /// Read-only accessor over a registered property; the screen reads and mutates the returned
        /// view but cannot replace it through here.
        /// </summary>
        public FiltresGlobauxConsultationVisuelView FiltresGlobaux
        {
            get { return GetValue(FiltresGlobauxProperty); }
        }

        public VisaModuleEmpruntConsultationVisuelView VisaModule
        {
            get { return GetValue(VisaModuleProperty); }
        }

        public ListView<EmpruntConsultationVisuelView> Emprunts
        {
            get { return GetValue(EmpruntsProperty); }
        }

        public ListView<RadicalConsultationVisuelView> Radicaux
        {
            get { return GetValue(RadicauxProperty); }
        }

        public ListView<SituationConsultationVisuelView> Situations
        {
            get { return GetValue(SituationsProperty); }
        }

        public ListView<InfoChargeClotureEmpruntView> Charges
        {
            get { return GetValue(ChargesProperty); }
        }

        public ListView<CompteChargeEmpruntConsultationVisuelView> CompteCharges
        {
            get { return GetValue(CompteChargesProperty); }
        }

        public int IndexSituationCourante
        {
            get { return GetValue(IndexSituationCouranteProperty); }
            // The value is stored first and then read back. That stored index is pushed to every
            // loan and radical currently in the lists, so their per-situation data follows the new
            // selection. Items added to the lists later do not get it from this setter.
            set
            {
                //Modification de l'index sélectionnée, on modifie les listviews contenants les données du dossier
                SetValue(IndexSituationCouranteProperty, value);
                foreach (EmpruntConsultationVisuelView emprunt in Emprunts)
                {
                    emprunt.IndexSituationCourante = IndexSituationCourante;
                }

                foreach (RadicalConsultationVisuelView radical in Radicaux)
                {
                    radical.IndexSituationCourante = IndexSituationCourante;
                }
            }
        }

        public string GrilleEmprunts_Titre
        {
            get { return GetValue(GrilleEmprunts_TitreProperty); }
            set { SetValue(GrilleEmprunts_TitreProperty, value); }
        }

        /// <summary>
        /// Chooses the label from the filtered count: 0 gives "AucunEmpruntAffiche", 1 gives
        /// "UnEmpruntAffiche", and 5 gives "5 " followed by "XEmpruntAffiche", with the number
        /// formatted in the current culture.
        /// </summary>
        [DependOn("Emprunts.FilteredCount")]
        public string NombreEmpruntsAffichesLibelle
        {
            get
            {
                int CompteVisible = Emprunts.FilteredCount;
                CultureInfo cultureCourante = CultureInfo.CurrentCulture;

                switch (CompteVisible)
                {
                    case 0:
                        return GetResource("AucunEmpruntAffiche");
                    case 1:
                        return GetResource("UnEmpruntAffiche");
                    default:
                        return Emprunts.FilteredCount.ToString(cultureCourante) + " " + GetResource("XEmpruntAffiche");
                }

            }
            set { SetValue(NombreEmpruntsAffichesLibelleProperty, value); }
        }

        public RightType ModeSaisiOngletListeDesEmprunts
        {
            get { return GetValue(ModeSaisiOngletListeDesEmpruntsProperty); }
            set { SetValue(ModeSaisiOngletListeDesEmpruntsProperty, value); }

        }

        public RightType ModeSaisiOngletListeDesEmpruntsKRestantDuSaisi
        {
            get { return GetValue(ModeSaisiOngletListeDesEmpruntsKRestantDuSaisiProperty); }
            set { SetValue(ModeSaisiOngletListeDesEmpruntsKRestantDuSaisiProperty, value); }

        }

        public RightType ModeSaisOngletRemboursement
        {
            get { return GetValue(ModeSaisOngletRemboursementProperty); }
            set { SetValue(ModeSaisOngletRemboursementProperty, value); }

        }

        /// <summary>
        /// The global filters become editable only when both the loan list tab and the closing
        /// operations tab are ReadOnly. For example, list Update and closing ReadOnly gives
        /// ReadOnly filters, so the filters stay locked while either tab allows input.
        /// </summary>
        [DependOn("ModeSaisiOngletListeDesEmprunts")]
        [DependOn("ModeSaisiOngletOperationsCloture")]
        public RightType AccessibiliteFiltresGlobaux
        {
            get
            {
                if (this.ModeSaisiOngletListeDesEmprunts == RightType.ReadOnly && this.ModeSaisiOngletOperationsCloture == RightType.ReadOnly)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        public RightType ModeSaisiOngletOperationsCloture
        {
            get { return GetValue(ModeSaisiOngletOperationsClotureProperty); }
            set { SetValue(ModeSaisiOngletOperationsClotureProperty, value); }
        }

        public RightType GrilleEmprunts_RightType
        {
            get
            {
                return GetValue(GrilleEmprunts_RightTypeProperty);
            }
            set
            {
                SetValue(GrilleEmprunts_RightTypeProperty, value);
            }
        }

        public int OngletCourant_Index
        {
            get
            {
                return GetValue(OngletCourant_IndexProperty);
            }
            // -1 is ignored, so the last real tab index and its enum copy are kept. The cast means
            // the enum values have to match the tab order. The enum is set before the stored
            // index, so it is already current when the index change is announced.
            set
            {
                if (value != -1)
                {
                    OngletCourant_EnumIndex = (EnumConsultationEmpruntsOngletCourant)value;
                    SetValue(OngletCourant_IndexProperty, value);
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification; in this code it is only written by the
        /// OngletCourant_Index setter.
        /// </summary>
        public EnumConsultationEmpruntsOngletCourant OngletCourant_EnumIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Simple field wrapper that raises no notification, so bindings on it do not refresh when
        /// it changes.
        /// </summary>
        public int IndexOngletSauvegarde
        {
            get
            {
                return _indexOngletSauvegarde;
            }
            set
            {
                _indexOngletSauvegarde = value;
            }
        }

        public bool EstPeriodeFiltreExercice
        {
            get
            {
                return _EstPeriodeFiltreExercice;
            }

            // Raises the notification on every set, even when the value is unchanged.
            // EstExerciceSelectionne depends on this name, so this is what refreshes the
            // fiscal-year rights chain.
            set
            {
                _EstPeriodeFiltreExercice = value;
                RaisePropertyChanged("EstPeriodeFiltreExercice");
            }
        }

        public Exercice ExerciceSelection
        {
            // Every read reloads the fiscal years and may reassign the selection. A read can
            // therefore raise PropertyChanged and can throw if loading fails.
            get
            {
                ActualiserExerciceSelection();
                return _exerciceSelection;
            }

            set
            {
                // Only a different reference counts as a change. Null means the filters were
                // reset, which also clears EstPeriodeFiltreExercice.
                if (_exerciceSelection != value)
                {
                    _exerciceSelection = value;
                    this.RaisePropertyChanged("ExerciceSelection");

                    //Si je selectionne une période OK sinon j'ai cliqué sur raz filtres
                    EstPeriodeFiltreExercice = (value != null);
                }
            }
        }

        public Lanlavik.Compta.ComptaGenerale.Periodes.Periode PeriodeSelection
        {
            // Loads the period of the selected fiscal year, outside any situation, on every read.
            // It returns null when no fiscal year is selected or when CheckBusinessResult rejects
            // the result.
            get
            {
                Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode = null;
                Exercice exerciceSelectionne = ExerciceSelection;
                if (exerciceSelectionne != null)
                {
                    var resultatPeriode =
                        Adaptateur.PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(
                            UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            exerciceSelectionne.Id);
                    if (CheckBusinessResult(resultatPeriode))
                    {
                        periode = resultatPeriode.Value;
                    }
                }
                return periode;
            }
        }

        public Guid DossierId
        {
            // Read from the default context on each access rather than kept here.
            get
            {
                return UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            }
        }

        /// <summary>
        /// Retourne la date de fin de l'exercice sélectionné, à défaut celle de l'exercice contenant la date de fin du filtre global ou du dernier exercice ouvert
        /// </summary>
        private DateTime? ObtenirDateFinExercice()
        {
            DateTime? dateFinExercice = null;
            // The selected fiscal year wins. Reading ExerciceSelection here reloads the fiscal
            // years again.
            if (ExerciceSelection != null)
            {
                dateFinExercice = ExerciceSelection.DtFin;
            }
            else
            {
                // With no selection, the fiscal year containing the global filter end date is
                // looked up. Violations from that lookup are collected in resultat and thrown at
                // the end of the method.
                BusinessResult resultat = new BusinessResult();
                var filtre = new FiltreExercice();
                filtre.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                BusinessResult<Exercice> resultatExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, this.FiltresGlobaux.DateFin);
                resultat.Merge(resultatExercice);
                if (resultat.IsSuccess)
                {
                    if (resultatExercice.Value != null)
                    {
                        dateFinExercice = resultatExercice.Value.DtFin;
                    }
                    else
                    {
                        // When no fiscal year contains the filter end date, the last open fiscal
                        // year is used. This fallback is judged by CheckBusinessResult and is not
                        // merged into resultat, so a failure here leaves the date null.
                        BusinessResult<Exercice> resultatDernierExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                        resultatExercice.Merge(resultatDernierExercice);
                        if (CheckBusinessResult(resultatExercice) && resultatDernierExercice.Value != null)
                        {
                            dateFinExercice = resultatDernierExercice.Value.DtFin;
                        }
                    }
                }
                if (resultat.HasViolations())
                {
                    ThrowBusinessResult(resultat);
                }
            }
            return dateFinExercice;
        }

        private void ActualiserExerciceSelection()
        {
            // Loads the non-archived fiscal years. DeterminerExerciceSelection then picks one from
            // the situation date and the global filter range, and the setter applies it.
            BusinessResult<List<Exercice>> exercicesResult = Adaptateur.ExerciceDataProvider.ObtenirListeExerciceHorsArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if (exercicesResult.IsSuccess)
            {
                ExerciceSelection = ConsultationModuleRules.DeterminerExerciceSelection(exercicesResult.Value,
                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation,
                    FiltresGlobaux.DateDebut,
                    FiltresGlobaux.DateFin);
            }
            // Called whether or not the load succeeded. On failure the previous selection is left
            // as it was and the failure is reported here.
            this.ThrowBusinessResult(exercicesResult);
        }

        /// <summary>
        /// True only when a fiscal year is selected and ExerciceRules does not consider it closed
        /// or archived. It also depends on the year's state id, so a state change refreshes it.
        /// </summary>
        [DependOn("EstExerciceSelectionne")]
        [DependOn("ExerciceSelection.EtatExerciceId")]
        public bool EstExerciceActif
        {
            get
            {
                return this.EstExerciceSelectionne && !ExerciceRules.EstExerciceClosOuArchive(this.ExerciceSelection);
            }
        }

        [DependOn("EstPeriodeFiltreExercice")]
        public bool EstExerciceSelectionne
        {
            get
            {
                return this.ExerciceSelection != null;
            }
        }

        /// <summary>
        /// True only when the global filter dates equal the fiscal year's start and end, compared
        /// through DateHelper.IsEqualTo. The first check short-circuits, so a null selection is
        /// never dereferenced.
        /// </summary>
        [DependOn("EstExerciceSelectionne")]
        public bool IsExerciceSelectionneStricte
        {
            get
            {
                return this.EstExerciceSelectionne
                        && DateHelper.IsEqualTo(FiltresGlobaux.DateDebut, this.ExerciceSelection.DtDeb)
                        && DateHelper.IsEqualTo(this.FiltresGlobaux.DateFin, this.ExerciceSelection.DtFin);
            }
        }

        /// <summary>
        /// Starts from the fiscal-year right. If that right is visible and the
        /// company-category-only flag is exactly true, the synthesis tab is hidden. For example, an
        /// Update right with the flag true gives Hidden; with the flag false or unset, the tab
        /// stays Update.
        /// </summary>
        [DependOn("RightTypeExerciceSelectionne")]
        [DependOn("CategorieEntrepriseUniquementSelectionnee")]
        public RightType RightTypeOngletSyntheseCapital
        {
            get
            {
                RightType rightType = this.RightTypeExerciceSelectionne;
                if (rightType != RightType.Hidden && this.CategorieEntrepriseUniquementSelectionnee == true)
                {
                    return RightType.Hidden;
                }
                return rightType;
            }
        }

        /// <summary>
        /// Hidden when no fiscal year is selected, otherwise always Update, whatever the other tab
        /// rights are.
        /// </summary>
        [DependOn("EstExerciceSelectionne")]
        public RightType RightTypeExerciceSelectionne
        {
            get
            {
                if (this.EstExerciceSelectionne == false)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Single selection whenever the closing tab is not ReadOnly, including Hidden. Extended
        /// multi-selection is allowed only in read-only mode.
        /// </summary>
        [DependOn("ModeSaisiOngletOperationsCloture")]
        public DataGridSelectionMode DataGridSelectionModeOngletCloture
        {
            get
            {
                if (this.ModeSaisiOngletOperationsCloture != RightType.ReadOnly)
                {
                    return DataGridSelectionMode.Single;
                }
                return DataGridSelectionMode.Extended;
            }
        }

        /// <summary>
        /// Same rule as the closing tab, applied to the loan list tab's right.
        /// </summary>
        [DependOn("ModeSaisiOngletListeDesEmprunts")]
        public DataGridSelectionMode DataGridSelectionModeOngletListe
        {
            get
            {
                if (this.ModeSaisiOngletListeDesEmprunts != RightType.ReadOnly)
                {
                    return DataGridSelectionMode.Single;
                }
                return DataGridSelectionMode.Extended;
            }
        }

        /// <summary>
        /// Resolved through InstanceFor with the default description on each access; no reference
        /// is kept in this class.
        /// </summary>
        public ConsultationEmpruntAdaptateur Adaptateur { get { return this.InstanceFor<ConsultationEmpruntAdaptateur>(Lanlavik.Compta.Common.Adaptateur<ConsultationEmpruntAdaptateur>.DefaultDescription); } }
        #endregion
    }
}
