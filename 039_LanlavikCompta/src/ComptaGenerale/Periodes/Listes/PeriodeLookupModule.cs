/*
 * Lists the dossier's periods, both situations and exercice periods, as PeriodeLookupUI rows for
 * selection. LoadEntities reads every period for the filter's DossierId, keeps situations and/or
 * the other periods according to EstSituation and EstPeriode, and for each asks the exercice
 * provider for the exercice matching the period's end date, which supplies the row's start date
 * and code; KeyToEntity rebuilds a single row the same way. When the items list view is created,
 * the handler registered in the constructor sorts it and places the current item on the period
 * ending at the dossier's default exercice end date. ViewToText renders either the end date alone
 * or a start-to-end range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    /// <summary>
    /// Lookup des périodes des dossiers (Périodes et Situations).
    /// </summary>
    public class PeriodeLookupModule : UICustomLookupModule<PeriodeLookupModule, PeriodeLookupUI, PeriodeLookupUIView, Guid, FiltrePeriodeLookupUI>
    {
        /// <summary>
        /// Propriété dépendance du titre de la liste.
        /// </summary>
        public static readonly ViewBase<UILookupModuleEntity<PeriodeLookupUI, FiltrePeriodeLookupUI>>.ViewValueProperty<PeriodeLookupModule, string> TitreListeProperty =
            new ViewBase<UILookupModuleEntity<PeriodeLookupUI, FiltrePeriodeLookupUI>>.ViewValueProperty<PeriodeLookupModule, string>("TitreListe");

        /// <summary>
        /// Titre de la liste.
        /// </summary>
        public string TitreListe
        {
            // Set by LoadEntities; when no period is loaded it keeps whatever value it already
            // had.
            get { return GetValue<string>(TitreListeProperty); }
            set { SetValue(TitreListeProperty, value); }
        }

        /// <summary>
        /// Dossier dont les périodes sont à afficher.
        /// </summary>
        private ContextDossierCourant DossierCourant
        {
            get
            {
                // Resolved on each access; DefinirFocus reads the default end date and the current
                // dossier's id from it.
                return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        /// <summary>
        /// Fournisseur de données pour les exercices, périodes.
        /// </summary>
        private PeriodeDataProvider PeriodeDataProvider
        {
            get { return InstanceFor<PeriodeDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider.Description); }
        }

        public PeriodeLookupModule()
        {
            // Registers the handler that sorts and positions each items list view as it is
            // created.
            ItemsProperty.Created += ItemsProperty_Created;
        }

        private void ItemsProperty_Created(object sender, ListPropertyEventArgs<PeriodeLookupUIView> e)
        {
            if (e.ListView != null)
            {
                // Rows are grouped by TypePeriode ascending, and within a type the latest DateFin
                // comes first; LoadEntities itself adds rows in load order, so the ordering comes
                // from here.
                e.ListView.SortDescriptions.Add(new SortDescription(PeriodeLookupUIView.TypePeriodeProperty.Name, ListSortDirection.Ascending));
                e.ListView.SortDescriptions.Add(new SortDescription(PeriodeLookupUIView.DateFinProperty.Name, ListSortDirection.Descending));

                // Runs only after both sort descriptions have been added.
                DefinirFocus(e.ListView);
            }
        }

        private void DefinirFocus(ListView<PeriodeLookupUIView> listePeriode)
        {
            // Stays true, so the first item gets the focus, when the load fails, no period has
            // that end date, or the period found is not among the listed rows.
            bool definirFocusPremierElement = true;

            DateTime dateDeFin = DossierCourant.DateFinExerciceParDefaut;
            // Uses the current context dossier's id, not the filter's DossierId, together with the
            // default exercice end date to find the period to preselect.
            BusinessResult<Periode> brPeriode = PeriodeDataProvider.ChargerPeriodeParDtFin(DossierCourant.DossierCourant.Id, dateDeFin);

            if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
            {
                // Matched by id with GuidHelper.IsEqual; a period that the filter flags left out
                // of the list is not found here.
                PeriodeLookupUIView periodeTrouvee = listePeriode.FirstOrDefault(p => GuidHelper.IsEqual(p.PeriodeId, brPeriode.Value.Id));
                if (periodeTrouvee != null)
                {
                    listePeriode.MoveCurrentTo(periodeTrouvee);
                    definirFocusPremierElement = false;
                }
            }

            if (definirFocusPremierElement)
            {
                listePeriode.MoveCurrentToFirst();
            }
        }

        protected override IEnumerable<PeriodeLookupUI> LoadEntities()
        {
            // Returned empty when the load fails or the dossier has no period.
            List<PeriodeLookupUI> lstPeriodeLookupUI = new List<PeriodeLookupUI>();

            BusinessResult<List<Periode>> brPeriodes = PeriodeDataProvider.ChargerListePeriode(Entity.Params.DossierId);

            if (CheckBusinessResult(brPeriodes) && brPeriodes.Value.Count > 0)
            {
                // Built once with only the dossier id and reused for every exercice lookup below.
                FiltreExercice nouveauFiltreExercice = new FiltreExercice() { DossierId = Entity.Params.DossierId };

                // The two flags are independent: with both set, situations are added first and
                // then the other periods, giving every period of the dossier.
                if (Entity.Params.EstSituation)
                {
                    var periodes = brPeriodes.Value.Where(x => x.EstSituation);
                    foreach (Periode periodeLu in periodes)
                    {
                        // One provider call per period; a period whose call fails or yields no
                        // exercice is left out of the list.
                        BusinessResult<Exercice> brExercice =
                            InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(nouveauFiltreExercice, periodeLu.DtFin);

                        if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                        {
                            // The row's start date is the exercice's DtDeb, not a date of the
                            // period; its end date is the period's own DtFin.
                            lstPeriodeLookupUI.Add(ObtenirPeriodeLookupUIAPartirPeriode(periodeLu, brExercice.Value.DtDeb, brExercice.Value.CodeAlpha));
                        }
                    }
                }
                if (Entity.Params.EstPeriode)
                {
                    foreach (Periode periodeLu in brPeriodes.Value.Where(x => x.EstSituation == false).ToList())
                    {
                        BusinessResult<Exercice> brExercice =
                            InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(nouveauFiltreExercice, periodeLu.DtFin);

                        if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                        {
                            lstPeriodeLookupUI.Add(ObtenirPeriodeLookupUIAPartirPeriode(periodeLu, brExercice.Value.DtDeb, brExercice.Value.CodeAlpha));
                        }
                    }
                }

                // Both flags give ListePeriodes, situations alone give ListeSituations, and every
                // other case, including neither flag set, gives ListeExercices.
                if (Entity.Params.EstPeriode && Entity.Params.EstSituation)
                {
                    TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.PeriodeLookupKind.ListePeriodes");
                }
                else if (Entity.Params.EstSituation)
                {
                    TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.PeriodeLookupKind.ListeSituations");
                }
                else
                {
                    TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.PeriodeLookupKind.ListeExercices");
                }
            }

            return lstPeriodeLookupUI;
        }

        protected override PeriodeLookupUI KeyToEntity(Guid key)
        {
            // Builds one row as LoadEntities does, but without the EstSituation and EstPeriode
            // checks, so any period of the dossier can be resolved; null comes back if the period
            // or its exercice cannot be loaded.
            BusinessResult<Periode> brPeriode = this.PeriodeDataProvider.ChargerPeriodeParId(Entity.Params.DossierId, key);
            if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
            {
                FiltreExercice nouveauFiltreExercice = new FiltreExercice() { DossierId = Entity.Params.DossierId };
                BusinessResult<Exercice> brExercice =
                    this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(nouveauFiltreExercice, brPeriode.Value.DtFin);

                if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                {
                    return ObtenirPeriodeLookupUIAPartirPeriode(brPeriode.Value, brExercice.Value.DtDeb, brExercice.Value.CodeAlpha);
                }
            }

            return null;
        }

        /// <summary>
        /// A null, empty or whitespace-only Libelle is replaced by the exercice label built from
        /// the code; TypePeriode follows EstSituation, and EstClos is true only for the Close
        /// state.
        /// </summary>
        private static PeriodeLookupUI ObtenirPeriodeLookupUIAPartirPeriode(Periode periode, DateTime dateDebut, string exoCodeAlpha)
        {
            return new PeriodeLookupUI
            {
                PeriodeId = periode.Id,
                DateDebut = dateDebut,
                DateFin = periode.DtFin,
                TypePeriode = (periode.EstSituation ? EnumTypePeriode.Situation : EnumTypePeriode.Exercice),
                Libelle = !string.IsNullOrWhiteSpace(periode.Libelle) ?
                          periode.Libelle :
                          ExerciceRules.ObtenirLibellePeriodeExercice(exoCodeAlpha),
                EstClos = periode.EtatPeriodeId == EtatPeriode.Close,
            };
        }

        protected override string ViewToText(PeriodeLookupUIView view)
        {
            // With EstAffichageDateDebutEtFin set, the PeriodeDuAu resource formats the two short
            // dates, the first being the exercice start; otherwise only the end date is shown.
            if (Entity.Params.EstAffichageDateDebutEtFin)
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.PeriodeLookupKind.PeriodeDuAu",
                    view.Entity.DateDebut.ToShortDateString(), view.Entity.DateFin.ToShortDateString());
            }

            return view.Entity.DateFin.ToShortDateString();
        }
    }
}
