/*
 * Lists the work-program version associations available for the accounting file under revision.
 * LoadEntities chains lookups: current dossier id, then the period named by
 * Params.Entity.PeriodeId, its exercice, a filter built from that exercice and the CFGIP dossier,
 * and the perimeter of the client domain. The provider is then asked for versions valid at the
 * period's end date. KeyToEntity reuses that full load to find one item, ViewToText builds the
 * displayed label, and the list view gets its sort order when the items list is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
    /// <summary>
    /// Classe d'ouverture d'une modale de choix d'un programme de travail en fonction du dossier comptable en révision
    /// </summary>
    public class VersionProgTravailLookupModule : UICustomLookupModule<VersionProgTravailLookupModule, VersionPrgTrvAsso, VersionPrgTrvAssoView, Guid, VersionPrgTrvLookupAssoFilter>, IFournisseurUtilisateur
    {

        #region Providers
        /// <summary>
        /// Each read goes back through InstanceFor with the provider's Description; LoadEntities
        /// uses it to fetch the version list.
        /// </summary>
        public VersionProgTrvAssoProvider VersionPrgTrvAssoProvider
        {
            get { return InstanceFor<VersionProgTrvAssoProvider>(VersionProgTrvAssoProvider.Description); }
        }

        public ExerciceDataProvider ExerciceProvider
        {
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }
         #endregion 

        #region Constructeur  /destructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public VersionProgTravailLookupModule()
        {
            // Subscribing here, before any list exists, ensures the sort setup runs when the items
            // list view is later created.
            ItemsProperty.Created += this.ItemsProperty_Created;
        }
        #endregion

        #region Méthodes
        private void ItemsProperty_Created(object sender, ListPropertyEventArgs<VersionPrgTrvAssoView> e)
        {
            // The event can carry no list view, in which case no sort is applied.
            if (e.ListView != null)
            {
                // Sort keys apply in insertion order: program code ascending, then status label
                // descending as text, then version number descending, so within one program and
                // status the highest version comes first.
                e.ListView.SortDescriptions.Add(new SortDescription(VersionPrgTrvAssoView.ProgTrvCodeProperty.Name, ListSortDirection.Ascending));
                e.ListView.SortDescriptions.Add(new SortDescription(VersionPrgTrvAssoView.VersionStatutLibelleProperty.Name, ListSortDirection.Descending));
                e.ListView.SortDescriptions.Add(new SortDescription(VersionPrgTrvAssoView.VersionNoProperty.Name, ListSortDirection.Descending));
            }
        }

        /// <summary>
        /// Runs the whole LoadEntities chain on every call and returns the first entity whose Id
        /// matches, or null when none matches or the load failed and gave an empty list.
        /// </summary>
        protected override VersionPrgTrvAsso KeyToEntity(Guid key)
        {
            return this.LoadEntities().FirstOrDefault(x => x.Id.IsEqual(key));
        }

        protected override IEnumerable<VersionPrgTrvAsso> LoadEntities()
        {

            Guid dossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            
            BusinessResult<Periode> resultPeriode = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(dossierId, this.Params.Entity.PeriodeId);
            // A failed or null period skips everything below and ends at the empty list.
            if (this.CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
            {
                BusinessResult<Exercice> resultExercice = this.ExerciceProvider.ChargerExercice(dossierId, resultPeriode.Value.ExerciceId);
                if (this.CheckBusinessResult(resultExercice))
                {
                    // The filter receives whether the application runs in Prestataire mode, the
                    // loaded exercice, the lazily loaded CFGIP dossier (which may still be null)
                    // and the dossier id.
                    FiltreEvolueComptaUIParam filtre = new FiltreEvolueComptaUIParam(this, ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire, false, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture.E, resultExercice.Value, this.DossierCFGIP, dossierId);

                    //On récupère l'id du périmetre
                    Guid perimetreId = Guid.Empty;

                    var resultPerimetre = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);
                    this.CheckBusinessResult(resultPerimetre);
                    // A failed or empty perimeter lookup is reported but not fatal: perimetreId
                    // stays Guid.Empty and the version list is still requested with it.
                    if(resultPerimetre.IsSuccess && resultPerimetre.Value != null)
                    {
                        perimetreId = resultPerimetre.Value.Id;
                    }

                    // Récupérer une liste de programme de travail en fonction de la période sélectionnée dans les filtres
                    BusinessResult<List<VersionPrgTrvAsso>> resultProgrammeTravail = VersionPrgTrvAssoProvider.ObtenirListeVersionProgTrvAsso(resultPeriode.Value.DtFin, filtre, perimetreId);
                    if (this.CheckBusinessResult(resultProgrammeTravail))
                    {
                        return resultProgrammeTravail.Value;
                    }
                }
            }
            // Every failed step lands here, so callers get an empty list rather than null.
            return new List<VersionPrgTrvAsso>();
        }

        private Lanlavik.CFGIP.General.Tiers.Dossier _dossierCFGIP;
        private Lanlavik.CFGIP.General.Tiers.Dossier DossierCFGIP
        {
            get
            {
                // The value is cached only once assigned; while it stays null, for example when
                // the dossier has no DossierEntreprise, each access repeats the dossier and
                // service calls.
                if (this._dossierCFGIP == null)
                {
                    Guid dossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                    BusinessResult<Compta.ComptaGenerale.Administrations.Dossiers.Dossier> resultCourant =
                        this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);

                    if (this.CheckBusinessResult(resultCourant) && resultCourant.Value != null && resultCourant.Value.DossierEntreprise != null)
                    {
                        BusinessResult result;


                        // The service result comes back through the out parameter and is checked
                        // after the assignment, so the field holds whatever LireDossier returned
                        // even when that check reports a failure.
                        this._dossierCFGIP = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDossier(
                              resultCourant.Value.DossierEntreprise.EntrepriseId, out result);
                        this.CheckBusinessResult(result);
                    }
                }
                return this._dossierCFGIP;
            }
        }

        /// <summary>
        /// Builds "libellé-version-date"; for example libellé "Revue", version 3 and a version date
        /// give "Revue-3-" followed by that date in the current culture's short date format.
        /// </summary>
        protected override string ViewToText(VersionPrgTrvAssoView view)
        {
            StringBuilder libelleRetour = new StringBuilder();
            libelleRetour.Append(view.Entity.ProgTrvLibelle);
            libelleRetour.Append("-");
            libelleRetour.Append(view.Entity.VersionNo);
            libelleRetour.Append("-");
            libelleRetour.Append(view.Entity.VersionDate.ToShortDateString());
            return libelleRetour.ToString();
        }

        #endregion

        #region "IFournisseurUtilisateur"
        /// <summary>
        /// The codeUtilisateur argument is not used; the id always comes from the lookup
        /// parameters' IdUtilisateur.
        /// </summary>
        public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
        {
            return new BusinessResult<Guid?>() { Value = this.Params.Entity.IdUtilisateur };
        }
        #endregion
    }
}
