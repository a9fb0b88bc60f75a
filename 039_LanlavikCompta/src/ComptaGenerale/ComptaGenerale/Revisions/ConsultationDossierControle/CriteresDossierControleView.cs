/*
 * Holds the display criteria of the control file, wrapping a CriteresDossierControle entity, and
 * keeps a cached list of working periods next to its bound properties. The list is loaded on its
 * first read from the period data provider for the current dossier. When no period is stored, it
 * falls back to a default period. The Application-type period takes the consultation dates when
 * both are set. The working-period command copies that list and opens a selection dialog. On OK it
 * enters edit mode, replaces the cached list, and recomputes the consultation dates and PeriodeId
 * from the Application period, either through its linked situation period or from its own dates.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Entité associée à la vue de critères d'affichage du dossier de contrôle.
    /// </summary>
    public partial class CriteresDossierControleView : EntityViewBase<CriteresDossierControle>, ISelectionPeriodeTravail
    {
        /// <summary>
        /// Le nombre de modifications de la période de travail
        /// </summary>
        public static readonly ViewBase<CriteresDossierControle>.ViewValueProperty<CriteresDossierControleView, int> NbModifPeriodeTravailProperty =
            new ViewBase<CriteresDossierControle>.ViewValueProperty<CriteresDossierControleView, int>("NbModifPeriodeTravail");

        /// <summary>
        /// Cache behind ListePeriodeTravail; while it is null, the next read of the property loads
        /// it again from the data provider.
        /// </summary>
        private List<PeriodeTravail> _listePeriodeTravail;

        /// <summary>
        /// Le nombre de modifications de la période de travail
        /// </summary>
        public int NbModifPeriodeTravail
        {
            get { return GetValue(NbModifPeriodeTravailProperty); }
            set { SetValue(NbModifPeriodeTravailProperty, value); }
        }

        /// <summary>
        /// La liste des périodes de travail
        /// </summary>
        public List<PeriodeTravail> ListePeriodeTravail
        {
            get
            {
                if (_listePeriodeTravail == null)
                {
                    _listePeriodeTravail = new List<PeriodeTravail>();
                    // Periods are requested for the dossier of the default UI context.
                    BusinessResult<List<PeriodeTravail>> result = Module.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);

                    // If the result fails the check, the list stays empty but non-null, so later
                    // reads return it as is without loading again.
                    if (CheckBusinessResult(result))
                    {
                        if (result.Value != null && result.Value.HasElement())
                        {
                            foreach (PeriodeTravail periodeTravail in result.Value)
                            {
                                PeriodeTravail tempPeriodeTravail;
                                tempPeriodeTravail = new PeriodeTravail();
                                // Each period is deep-copied into a new instance, so the date
                                // override below is made on the copy.
                                CloneableManager.DeepCopy(periodeTravail, tempPeriodeTravail);
                                // Only the Application period takes the consultation range, and
                                // only when both bounds are set; a start date with a null end
                                // keeps the period's own dates.
                                if (tempPeriodeTravail.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.Application)
                                {
                                    if (DtDebutConsultation != null)
                                    {
                                        if (DtFinConsultation != null)
                                        {
                                            tempPeriodeTravail.DateDebut = DtDebutConsultation.Value;
                                            tempPeriodeTravail.DateFin = DtFinConsultation.Value;
                                        }
                                    }
                                }

                                _listePeriodeTravail.Add(tempPeriodeTravail);
                            }
                        }
                        else
                        {
                            // Nothing stored for the dossier: the default period from
                            // PeriodeTravailRules is used, and if that check also fails the list
                            // stays empty.
                            BusinessResult<PeriodeTravail> resultPeriode = PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this.Module, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
                            if (CheckBusinessResult(resultPeriode))
                            {
                                _listePeriodeTravail.Add(resultPeriode.Value);
                            }
                        }
                    }
                }

                return _listePeriodeTravail;
            }
        }

        /// <summary>
        /// Remplacer la liste de sélection
        /// </summary>
        /// <param name="nouvelleSelectionPeriode">La nouvelle sélection de période</param>
        public void RemplacerSelectionPeriodeTravail(List<PeriodeTravail> nouvelleSelectionPeriode)
        {
            // An existing list instance is reused, so anything holding the reference sees the new
            // contents.
            if (_listePeriodeTravail == null)
            {
                _listePeriodeTravail = new List<PeriodeTravail>();
            }
            else
            {
                _listePeriodeTravail.Clear();
            }

            // The given periods are added by reference, not copied.
            _listePeriodeTravail.AddRange(nouvelleSelectionPeriode);
        }

        /// <summary>
        /// Command pour le bouton des périodes de travail
        /// </summary>
        public ViewCommand OuvrirPeriodesTravailCommand
        {
            get { return GetValue(OuvrirPeriodesTravailCommandProperty); }
        }

        public static readonly ViewBase<CriteresDossierControle>.ViewCommandProperty<CriteresDossierControleView> OuvrirPeriodesTravailCommandProperty =
            new ViewBase<CriteresDossierControle>.ViewCommandProperty<CriteresDossierControleView>("OuvrirPeriodesTravailCommand", OuvrirPeriodesTravailCommandProperty_Execute);

        private static void OuvrirPeriodesTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CriteresDossierControleView> e)
        {
            // The dialog edits a separate list, so the cached list keeps its members when the
            // dialog is not confirmed.
            List<PeriodeTravail> listePeriodeTemp = new List<PeriodeTravail>();
            listePeriodeTemp.AddRange(e.EntityView.ListePeriodeTravail);

            if (SelectionPeriodesTravailFormProxy.Instance.OuvrirSelectionPeriodesTravail(listePeriodeTemp) == Windows.DialogResult.OK)
            {
                // BeginEdit is called only outside an edit session, so the property changes below
                // are made within one.
                if (!e.EntityView.IsEditing)
                {
                    e.EntityView.BeginEdit();
                }

                e.EntityView.RemplacerSelectionPeriodeTravail(listePeriodeTemp);
                // The Application-type period of the new selection drives the refresh of dates and
                // periods.
                PeriodeTravail periodeTravailPourRefresh = listePeriodeTemp.Find(p => p.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.Application);
                // With a linked situation period, the dates come from that period and its fiscal
                // year; otherwise they come from the working period itself.
                if (!periodeTravailPourRefresh.PeriodeId.IsNullOrEmpty())
                {
                    e.EntityView.ValoriserDatesDepuisSituation(periodeTravailPourRefresh);
                }
                else
                {
                    // The situation link is cleared because the dates no longer come from a
                    // situation period.
                    if (!e.EntityView.PeriodeSituationId.IsNullOrEmpty())
                    {
                        e.EntityView.PeriodeSituationId = null;
                    }

                    e.EntityView.DtDebutConsultation = periodeTravailPourRefresh.DateDebut.Value;
                    e.EntityView.DtFinConsultation = periodeTravailPourRefresh.DateFin;

                    // PeriodeId is moved to the fiscal-year period outside situations that
                    // contains the end date; with no end date, or a failed or empty lookup, it
                    // keeps its previous value.
                    if (e.EntityView.DtFinConsultation != null)
                    {
                        BusinessResult<Periode> resultPeriode = e.EntityView.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituationParDate(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(e.EntityView.Module).DossierId, e.EntityView.DtFinConsultation.Value);
                        if (e.EntityView.CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
                        {
                            e.EntityView.PeriodeId = resultPeriode.Value.Id;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Sets the criteria from a situation period: the end date is the situation's DtFin, the
        /// start date is the DtDeb of its fiscal year, and PeriodeId is the situation's Id. For
        /// example, a situation ending mid-year in a fiscal year that opens at its first day gives
        /// a range from that first day to mid-year.
        /// </summary>
        private void ValoriserDatesDepuisSituation(PeriodeTravail periodeP)
        {
            // Writes only when the value differs, which avoids a needless property change.
            if (!PeriodeSituationId.IsEqual(periodeP.PeriodeId))
            {
                PeriodeSituationId = periodeP.PeriodeId;
            }

            // PeriodeId.Value assumes the caller passed a period with a situation link, as the
            // command checks beforehand.
            BusinessResult<Periode> resultPeriodeSituation = Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, periodeP.PeriodeId.Value);
            if (CheckBusinessResult(resultPeriodeSituation) && resultPeriodeSituation.Value != null)
            {
                // If the fiscal-year lookup fails, the start date keeps its previous value while
                // the end date and PeriodeId are still updated.
                DtFinConsultation = resultPeriodeSituation.Value.DtFin;
                BusinessResult<Exercice> resultExercice = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, resultPeriodeSituation.Value.ExerciceId);
                if (CheckBusinessResult(resultExercice) && resultExercice.Value != null)
                {
                    DtDebutConsultation = resultExercice.Value.DtDeb;
                }

                PeriodeId = resultPeriodeSituation.Value.Id;
            }
        }

        /// <summary>
        /// Donner le premier exercice ouvert para rapport à la date du jour, sinon null
        /// </summary>
        /// <param name="dossierId">Le dossier Id</param>
        /// <returns>Premier exercice ouvert, sinon null</returns>
        public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
        {
            // Returns the provider result unchanged; per the summary, its value is null when no
            // fiscal year is open.
            return Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossierId);
        }
    }
}
