/*
 * Answers commands sent from the native side about accounting periods. CallFromNativeWorld matches
 * e.Command, ignoring case, against five command names and calls a private handler for each match.
 * Each handler builds a BusinessResult holding an interop object, and the result is serialized
 * into e.Result only when loading succeeds. Every handler reads the current file from
 * ContextDossierCourant and gets its data providers from one lazily created ObjectContext, so all
 * calls on an instance share that context. The two situation-list commands go through
 * OuvrirListeSituation, which opens a lookup dialog and then fills in dates from the chosen period
 * and its fiscal year.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
    /// <summary>
    /// Flux sortant d'edition sur les Periodes
    /// </summary>
    public class PeriodeEditionInteropServiceReceiver : CONativeObjectBase, ISelectionPeriodeTravail
    {
        #region Members

        /// <summary>
        /// Starts as null and is created on first read of ObjetContexte; the providers and the
        /// current-file context are all resolved from this one instance.
        /// </summary>
        private ObjectContext _objetContexte;
        /// <summary>
        /// The command names are compared with e.Command in CallFromNativeWorld; a command that
        /// matches none of them leaves both e.BusinessResult and e.Result unset.
        /// </summary>
        private const string _commandeObtenirPeriodesTravailPourEdition = "ObtenirPeriodesTravailPourEdition";
        private const string _commandeOuvrirListeSituation = "OuvrirListeSituation";
        private const string _commandeOuvrirListeSituationAna = "OuvrirListeSituationAna";
        private const string _commandeObtenirListeSituAvecBalAna = "ObtenirListeSituAvecBalAna";
        private const string _commandeObtenirPeriodeSituationSiExiste = "ObtenirPeriodeSituationSiExiste";
        #endregion Members

        #region Properties

        /// <summary>
        /// Contexte d'objet
        /// </summary>
        private ObjectContext ObjetContexte
        {
            get
            {
                // The context is built with a null argument on first access and then reused, so
                // providers resolved through it share the same context for the life of this
                // receiver.
                if (_objetContexte == null)
                    _objetContexte = new ObjectContext(null);
                return (_objetContexte);
            }
        }


        /// <summary>
        /// Dataprovider des Periodes de Travail
        /// </summary>
        private PeriodeTravailDataProvider PeriodeTravailDataProvider
        {
            // Resolved from the shared context by the provider's Description key on each access
            // rather than stored in a field.
            get { return (ObjetContexte.InstanceFor<PeriodeTravailDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravailDataProvider.Description)); }
        }

        /// <summary>
        /// Dataprovider des Periodes
        /// </summary>
        private PeriodeDataProvider PeriodeDataProvider
        {
            // Used for loading a period by id or by end date.
            get { return (ObjetContexte.InstanceFor<PeriodeDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider.Description)); }
        }

        /// <summary>
        /// Dataprovider des exercices
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider
        {
            // Used to load one fiscal year, the list of fiscal years, or the first open one.
            get { return (ObjetContexte.InstanceFor<ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description)); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Méthode à mettre en place pour faire quelquechose à la reception de l'appel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Evènement</param>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            //ObtenirPeriodesTravailPourEdition
            if (e.Command.Equals(_commandeObtenirPeriodesTravailPourEdition, StringComparison.OrdinalIgnoreCase))
            {
                // Takes no argument; the file comes from the current-file context.
                BusinessResult<PeriodesEditionInterop> resultat = ObtenirPeriodesTravailPourEdition();
                // The BusinessResult is handed back even on failure, so the caller can still read
                // the errors when no serialized value is sent.
                e.BusinessResult = resultat;

                //Si non ok, on ne renvoi pas de résultat
                if (resultat.IsSuccess)
                {
                    // This command uses Serialize, while the list and by-end-date commands below
                    // use SerializeSoap.
                    e.Result = SerializeHelper.Serialize(resultat.Value);
                }
            }
            else if (e.Command.Equals(_commandeOuvrirListeSituation, StringComparison.OrdinalIgnoreCase))
            {
                // The argument may hold the id of a situation to preselect in the lookup; false
                // leaves the analytic filter off.
                BusinessResult<PeriodeEditionInterop> resultat = OuvrirListeSituation(e.Arguments, false);
                e.BusinessResult = resultat;

                if (resultat.IsSuccess)
                {
                    // Value is null when the dialog was not confirmed, so nothing is serialized
                    // even though the call counts as a success.
                    if (resultat.Value != null)
                    {
                        e.Result = SerializeHelper.Serialize(resultat.Value);
                    }
                }
            }
            else if (e.Command.Equals(_commandeOuvrirListeSituationAna, StringComparison.OrdinalIgnoreCase))
            {
                // Same path as the previous command, with the lookup filtered on analytic
                // situations.
                BusinessResult<PeriodeEditionInterop> resultat = OuvrirListeSituation(e.Arguments, true);
                e.BusinessResult = resultat;

                if (resultat.IsSuccess)
                {
                    if (resultat.Value != null)
                    {
                        e.Result = SerializeHelper.Serialize(resultat.Value);
                    }
                }
            }
            else if (e.Command.Equals(_commandeObtenirListeSituAvecBalAna, StringComparison.OrdinalIgnoreCase))
            {
                // Takes no argument; returns the ids of the current file's situations from the
                // period service.
                BusinessResult<ListeSituationsIdInterop> resultat = ObtenirListeSituAvecBalAna();
                e.BusinessResult = resultat;

                if (resultat.IsSuccess)
                {
                    // An empty Items list is still serialized when the service finds no
                    // situations.
                    e.Result = SerializeHelper.SerializeSoap(resultat.Value);
                }
            }
            else if (e.Command.Equals(_commandeObtenirPeriodeSituationSiExiste, StringComparison.OrdinalIgnoreCase))
            {
                // Looks up a situation of the current file whose end date equals the date passed
                // in the arguments.
                Guid dossierId = ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                // DateTime.Parse reads the argument with the current culture and throws if it is
                // null or not a date, so the caller must send a parseable date.
                DateTime dtFin = DateTime.Parse(e.Arguments);

                BusinessResult<Periode> resultat = PeriodeDataProvider.ChargerPeriodeParDtFin(dossierId, dtFin);
                // The chain goes on only when a period with that end date exists and is flagged as
                // a situation; otherwise e.Result stays unset and only the load result is
                // returned.
                if (resultat.IsSuccess && resultat.Value != null && resultat.Value.EstSituation)
                {
                    // The start date sent back is the fiscal year's start, not the period's, so
                    // the fiscal year must be loaded too.
                    BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExercice(dossierId, resultat.Value.ExerciceId);
                    // Merging puts any fiscal-year load error into the same result that is
                    // assigned to e.BusinessResult at the end.
                    resultat.Merge(resultatExercice);

                    if (resultat.IsSuccess)
                    {
                        // The interop object combines the fiscal year's start, the situation's end
                        // date, label and id, and marks the fiscal year open when its state is
                        // Ouvert.
                        PeriodeEditionInterop peri = new PeriodeEditionInterop()
                        {
                            DtDeb = resultatExercice.Value.DtDeb
                            ,DtFin = resultat.Value.DtFin
                            ,Libelle = resultat.Value.Libelle
                            ,IdSituation = resultat.Value.Id.ToString()
                            ,EstExoDtFinOuvert = resultatExercice.Value.EtatExerciceId == EtatExercice.Ouvert
                        };
                        e.Result = SerializeHelper.SerializeSoap(peri);
                    }
                }

                // Assigned after every branch, so it carries the period load and, when it ran, the
                // fiscal-year load.
                e.BusinessResult = resultat;
            }
        }

        /// <summary>
        /// Ouvrir la liste des sitauations 
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="estFiltreSituAna"></param>
        /// <returns></returns>
        private BusinessResult<PeriodeEditionInterop> OuvrirListeSituation(string arguments, bool estFiltreSituAna)
        {
            // Value stays null unless the user confirms the dialog.
            BusinessResult<PeriodeEditionInterop> resultat = new BusinessResult<PeriodeEditionInterop>();

            // The lookup is single-selection, so at most one key comes back.
            LookupHelper lookupHelper = LookupHelper.CreateHelper();
            lookupHelper.KindId = "CO.Periodes.SituationsLookupKind";
            lookupHelper.IsMultiSelection = false;

            // The attached handler runs when the lookup initializes and passes the current file
            // and the analytic flag to the lookup parameters.
            if (estFiltreSituAna)
            {
                SituationsLookupModule.LookupEvents[lookupHelper].Initialize += PeriodeEditionInteropServiceReceiver_Analytique_Initialize;
            }
            else
            {
                SituationsLookupModule.LookupEvents[lookupHelper].Initialize += PeriodeEditionInteropServiceReceiver_Initialize;
            }

            //S'il y a un id de fourni, on le met comme valeur initial à l'ouverture de la lookup
            Guid periodeSelId;
            // The id is preselected only if the argument parses as a Guid and is not empty; an
            // argument such as "abc" opens the lookup with nothing selected.
            if (!String.IsNullOrEmpty(arguments)
                && Guid.TryParse(arguments, out periodeSelId)
                && !GuidHelper.IsNullOrEmpty(periodeSelId))
            {
                lookupHelper.SelectedKeys = new List<Guid>();
                lookupHelper.SelectedKeys.Add(periodeSelId);
            }

            // Any dialog result other than OK returns the result with a null Value.
            if (lookupHelper.ShowDialog() == DialogResult.OK)
            {
                resultat.Value = new PeriodeEditionInterop();
                // Selection is single, so the first key is the chosen situation.
                resultat.Value.IdSituation = ((Guid)lookupHelper.SelectedKeys[0]).ToString();

                Guid dossierCourantId = ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                // The situation is loaded again to get its label and end date, which the lookup
                // does not return here.
                BusinessResult<Periode> resultatChargerPeriode = PeriodeDataProvider.ChargerPeriodeParId(dossierCourantId, (Guid)lookupHelper.SelectedKeys[0]);

                resultat.Merge(resultatChargerPeriode);
                // Tests this load's own result, so an error merged earlier into the overall result
                // does not stop the fields from being filled.
                if (resultatChargerPeriode.IsSuccess)
                {
                    resultat.Value.Libelle = resultatChargerPeriode.Value.Libelle;
                    resultat.Value.DtFin = resultatChargerPeriode.Value.DtFin;

                    BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExercice(dossierCourantId, resultatChargerPeriode.Value.ExerciceId);
                    resultat.Merge(resultatExercice);

                    if (resultatExercice.IsSuccess)
                    {
                        // With this start date, the range sent back runs from the start of the
                        // fiscal year to the situation's end date.
                        resultat.Value.DtDeb = resultatExercice.Value.DtDeb;
                        // Here "open" means the fiscal year is open, as in the by-end-date
                        // command.
                        resultat.Value.EstExoDtFinOuvert = resultatExercice.Value.EtatExerciceId == EtatExercice.Ouvert;
                    }
                }


            }

            return (resultat);
        }

        /// <summary>
        /// Lookup initialization for the non-analytic list; it sets the file and clears the
        /// analytic filter.
        /// </summary>
        private void PeriodeEditionInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<SituationsLookupModuleParams> e)
        {
            e.Params.DossierId = ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.EstFiltreSituAna = false;
        }

        /// <summary>
        /// Lookup initialization for the analytic list; it is identical except that the filter flag
        /// is set.
        /// </summary>
        private void PeriodeEditionInteropServiceReceiver_Analytique_Initialize(object sender, InitializeLookupModuleEventArgs<SituationsLookupModuleParams> e)
        {
            e.Params.DossierId = ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.EstFiltreSituAna = true;
        }

        /// <summary>
        /// Méthode de récupération des périodes de travail pour l'Utilisateur Courant
        /// </summary>
        /// <returns>Entité modèle d'échange</returns>
        private BusinessResult<PeriodesEditionInterop> ObtenirPeriodesTravailPourEdition()
        {
            // Value is created before any loading, so a serializable object exists even when a
            // later load fails.
            BusinessResult<PeriodesEditionInterop> result = new BusinessResult<PeriodesEditionInterop>();
            result.Value = new PeriodesEditionInterop();

            Guid dossierId = ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;

            //On récupère les données
            BusinessResult<List<PeriodeTravail>> resultChargerPeriodeTravail = PeriodeTravailDataProvider.ChargerListePeriodeTravail(dossierId);
            result.Merge(resultChargerPeriodeTravail);

            // When the work periods cannot be loaded or the list is empty, the else branch builds
            // P from a default work period and leaves PMoins1 and PMoins2 unset.
            if (result.IsSuccess && resultChargerPeriodeTravail.Value != null && resultChargerPeriodeTravail.Value.HasElement())
            {
                //P
                PeriodeTravail periodePeriodeTravail = resultChargerPeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P);

                // P is always created in this branch, while PMoins1 and PMoins2 are created only
                // for active entries.
                result.Value.P = new PeriodeEditionInterop();

                //Récupération de la liste des exercices
                FiltreExercice filtre = new FiltreExercice() { DossierId = dossierId };
                // The fiscal-year list is loaded once and reused to compute the open flag of P,
                // PMoins1 and PMoins2 when they are defined by dates.
                BusinessResult<List<Exercice>> resulListeExercice = ExerciceDataProvider.ChargerListeExercice(filtre);
                result.Merge(resulListeExercice);

                //Si la période de travail est définie grâce à des dates :
                if (GuidHelper.IsNullOrEmpty(periodePeriodeTravail.PeriodeId))
                {
                    result.Value.P.DtDeb = periodePeriodeTravail.DateDebut.Value;
                    result.Value.P.DtFin = periodePeriodeTravail.DateFin.Value;
                    // The open flag comes from ExerciceRules, given the fiscal-year list and the
                    // work period's end date.
                    result.Value.P.EstExoDtFinOuvert = ExerciceRules.EstExoADateOuvert(resulListeExercice.Value, periodePeriodeTravail.DateFin.Value);
                }
                //Si la période de travail est définie grâce à une situatiion :
                else
                {
                    // The situation id is set before loading, so it is sent back even if the
                    // period load fails.
                    result.Value.P.IdSituation = periodePeriodeTravail.PeriodeId.ToString();


                    BusinessResult<Periode> resultatChargerPeriode = PeriodeDataProvider.ChargerPeriodeParId(dossierId, (Guid)periodePeriodeTravail.PeriodeId);

                    result.Merge(resultatChargerPeriode);
                    // Tests the merged result, so any earlier failure, such as a failed
                    // fiscal-year list, also skips filling the label and dates.
                    if (result.IsSuccess && resultatChargerPeriode.Value != null)
                    {
                        result.Value.P.Libelle = resultatChargerPeriode.Value.Libelle;
                        result.Value.P.DtFin = resultatChargerPeriode.Value.DtFin;

                        BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExercice(dossierId, resultatChargerPeriode.Value.ExerciceId);
                        result.Merge(resultatExercice);

                        if (result.IsSuccess && resultatExercice.Value != null)
                        {
                            result.Value.P.DtDeb = resultatExercice.Value.DtDeb;
                            result.Value.P.EstExoDtFinOuvert = resultatExercice.Value.EtatExerciceId == EtatExercice.Ouvert;
                        }
                    }
                    else
                    {
                        // When the situation is not loaded, both dates fall back to the current
                        // time so that P still carries dates.
                        result.Value.P.DtDeb = DateTime.Now;
                        result.Value.P.DtFin = DateTime.Now;
                    }
                }


                //PMoins1
                PeriodeTravail periodePeriodeTravailMoins1 = resultChargerPeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins1);
                //On ne met pas la période -1 sur l'entrepot si elle n'est pas définie :
                if (periodePeriodeTravailMoins1 != null && periodePeriodeTravailMoins1.EstActive)
                {
                    // Created only for an active entry; when loads fail in this block, no fallback
                    // dates are set, unlike P.
                    result.Value.PMoins1 = new PeriodeEditionInterop();

                    //Si la période de travail est définie grâce à des dates :
                    if (GuidHelper.IsNullOrEmpty(periodePeriodeTravailMoins1.PeriodeId))
                    {
                        result.Value.PMoins1.DtDeb = periodePeriodeTravailMoins1.DateDebut.Value;
                        result.Value.PMoins1.DtFin = periodePeriodeTravailMoins1.DateFin.Value;
                        result.Value.PMoins1.EstExoDtFinOuvert = ExerciceRules.EstExoADateOuvert(resulListeExercice.Value, periodePeriodeTravailMoins1.DateFin.Value);
                    }
                    //Si la période de travail est définie grâce à une situatiion :
                    else
                    {
                        result.Value.PMoins1.IdSituation = periodePeriodeTravailMoins1.PeriodeId.ToString();

                        BusinessResult<Periode> resultatChargerPeriode = PeriodeDataProvider.ChargerPeriodeParId(dossierId, (Guid)periodePeriodeTravailMoins1.PeriodeId);

                        result.Merge(resultatChargerPeriode);
                        if (result.IsSuccess && resultatChargerPeriode.Value != null)
                        {
                            result.Value.PMoins1.Libelle = resultatChargerPeriode.Value.Libelle;
                            result.Value.PMoins1.DtFin = resultatChargerPeriode.Value.DtFin;

                            BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExercice(dossierId, resultatChargerPeriode.Value.ExerciceId);
                            result.Merge(resultatExercice);

                            if (result.IsSuccess && resultatExercice.Value != null)
                            {
                                result.Value.PMoins1.DtDeb = resultatExercice.Value.DtDeb;
                                result.Value.PMoins1.EstExoDtFinOuvert = resultatExercice.Value.EtatExerciceId == EtatExercice.Ouvert;
                            }
                        }
                    }
                }

                //PMoins2
                PeriodeTravail periodePeriodeTravailMoins2 = resultChargerPeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins2);
                //On ne met pas la période -2 sur l'entrepot si elle n'est pas définie :
                if (periodePeriodeTravailMoins2 != null && periodePeriodeTravailMoins2.EstActive)
                {
                    // Same rules as PMoins1, applied to the work period two steps back.
                    result.Value.PMoins2 = new PeriodeEditionInterop();

                    //Si la période de travail est définie grâce à des dates :
                    if (GuidHelper.IsNullOrEmpty(periodePeriodeTravailMoins2.PeriodeId))
                    {
                        result.Value.PMoins2.DtDeb = periodePeriodeTravailMoins2.DateDebut.Value;
                        result.Value.PMoins2.DtFin = periodePeriodeTravailMoins2.DateFin.Value;
                        result.Value.PMoins2.EstExoDtFinOuvert = ExerciceRules.EstExoADateOuvert(resulListeExercice.Value, periodePeriodeTravailMoins2.DateFin.Value);
                    }
                    //Si la période de travail est définie grâce à une situatiion :
                    else
                    {
                        result.Value.PMoins2.IdSituation = periodePeriodeTravailMoins2.PeriodeId.ToString();

                        BusinessResult<Periode> resultatChargerPeriode = PeriodeDataProvider.ChargerPeriodeParId(dossierId, (Guid)periodePeriodeTravailMoins2.PeriodeId);
                        result.Merge(resultatChargerPeriode);
                        if (result.IsSuccess && resultatChargerPeriode.Value != null)
                        {
                            result.Value.PMoins2.Libelle = resultatChargerPeriode.Value.Libelle;
                            result.Value.PMoins2.DtFin = resultatChargerPeriode.Value.DtFin;

                            BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExercice(dossierId, resultatChargerPeriode.Value.ExerciceId);
                            result.Merge(resultatExercice);

                            if (result.IsSuccess && resultatExercice.Value != null)
                            {
                                result.Value.PMoins2.DtDeb = resultatExercice.Value.DtDeb;
                                result.Value.PMoins2.EstExoDtFinOuvert = resultatExercice.Value.EtatExerciceId == EtatExercice.Ouvert;
                            }
                        }
                    }
                }
            }
            else
            {
                // Fallback used when no work period could be read for the file.
                result.Value.P = new PeriodeEditionInterop();
                // The rules receive the receiver's object context, from which they load the
                // work periods of the file.
                BusinessResult<PeriodeTravail> resultChargerPeriodeTravailDefaut = PeriodeTravailRules.DonnerPeriodeTravailParDefaut(ObjetContexte, dossierId);
                result.Merge(resultChargerPeriodeTravailDefaut);
                // Only the default's dates are copied; no label, situation id or open flag is set
                // on this path.
                if (result.IsSuccess && resultChargerPeriodeTravailDefaut.Value != null)
                {
                    result.Value.P.DtDeb = resultChargerPeriodeTravailDefaut.Value.DateDebut.Value;
                    result.Value.P.DtFin = resultChargerPeriodeTravailDefaut.Value.DateFin.Value;
                }
                else
                {
                    // Same current-time fallback as for a situation that cannot be loaded.
                    result.Value.P.DtDeb = DateTime.Now;
                    result.Value.P.DtFin = DateTime.Now;
                }
            }

            // Errors from all the loads are merged into this one result.
            return result;
        }

        /// <summary>
        /// Récupérer les situations déjà a Billan &amp; Année dans balances analytiques
        /// </summary>
        /// <returns>Retour service</returns>
        private BusinessResult<ListeSituationsIdInterop> ObtenirListeSituAvecBalAna()
        {
            // Items starts empty, so the caller gets an empty list rather than null when nothing
            // is found.
            BusinessResult<ListeSituationsIdInterop> resultat = new BusinessResult<ListeSituationsIdInterop>()
            {
                Value = new ListeSituationsIdInterop() { Items = new List<GuidInterop>() }
            };

            // The service is called with both the domain id and the id of the current file.
            BusinessResult<List<Guid>> resultatService = ServiceProviderHelper<IPeriodeService>.Instance.ChargerListeSituationsBalAna(
                                    this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DomaineId,
                                    this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);

            resultat.Merge(resultatService);

            // Items is filled only when the service succeeded and returned at least one id.
            if (resultat.IsSuccess &&
                !resultatService.Value.IsNullOrEmpty())
            {
                foreach (Guid guid in resultatService.Value)
                {
                    // Each Guid is wrapped in a GuidInterop, in the order the service returned
                    // them.
                    resultat.Value.Items.Add(new GuidInterop() { Valeur = guid });
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet d'avoir le premier exercice ouvert
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Exercice (Si il existe)</returns>
        public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
        {
            // Delegates to the fiscal-year data provider of the shared context and returns its
            // result as is.
            return ExerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
        }

        #endregion Methods
    }
}
