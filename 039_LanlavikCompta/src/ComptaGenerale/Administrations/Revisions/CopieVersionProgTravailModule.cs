/*
 * Drives the dialog that copies a work-programme version into a new version. InitialiserContexte
 * loads the version numbers already used and starts editing a fresh entity. Choosing a source
 * version proposes a destination number and records the source domain, and the read-only labels
 * and the prefix are recomputed from the same source id. Validation checks the destination number
 * against the source. The save handler builds an InfoCopieVersionProgTravail, calls the copy
 * service and keeps the new version id for the form. The view events are static, so only the most
 * recently constructed module receives them.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    public class CopieVersionProgTravailModule : UIItemModule<CopieVersionProgTravailUI, CopieVersionProgTravail.CopieVersionProgTravailUIView>
    {

        #region Constructeur

        /// <summary>
        /// Module whose handlers currently sit on the static view and lookup events. Each new
        /// module replaces it, so an earlier dialog's module stops reacting to later edits.
        /// </summary>
        private static CopieVersionProgTravailModule instanceAbonnee;

        /// <summary>
        /// Validating, VersionSrceIdProperty.Changed and the version lookup's Initialize are attached through static members,
        /// so the handlers of the previously created module are detached before this one attaches its own.
        /// </summary>
        public CopieVersionProgTravailModule()
        {
            if (instanceAbonnee != null)
            {
                CopieVersionProgTravail.CopieVersionProgTravailUIView.CopieVersionProgTravailUIViewInstance.Validating -= instanceAbonnee.CopieVersionProgTravailUIViewInstance_Validating;
                CopieVersionProgTravail.CopieVersionProgTravailUIView.VersionSrceIdProperty.Changed -= instanceAbonnee.VersionSrceIdPropertyChanged;
                VersionLookupModule.LookupEvents[CopieVersionProgTravail.CopieVersionProgTravailUIView.VersionSrceIdProperty].Initialize -= instanceAbonnee.CopieVersionProgTravailModule_Initialize;
            }
            instanceAbonnee = this;
            CopieVersionProgTravail.CopieVersionProgTravailUIView.CopieVersionProgTravailUIViewInstance.Validating += CopieVersionProgTravailUIViewInstance_Validating;
            CopieVersionProgTravail.CopieVersionProgTravailUIView.VersionSrceIdProperty.Changed += VersionSrceIdPropertyChanged;
            VersionLookupModule.LookupEvents[CopieVersionProgTravail.CopieVersionProgTravailUIView.VersionSrceIdProperty].Initialize += CopieVersionProgTravailModule_Initialize;
            // Unlike the three subscriptions above, this one is not detached when a later module
            // is constructed.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Must run before the dialog is shown, because every computed property and handler below
        /// reads CurrentItem.ContexteCopieVersion, which is only set here.
        /// </summary>
        public void InitialiserContexte(ContexteCopieVersionProgTravailUI contexte)
        {
            var service = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeNumeroVersion(contexte.ProgTravailId,
                                                                                         contexte.DomaineIdProgTravail);
            // If the load fails, listeNumerosExistants keeps its previous value (null for a new
            // module) and initialisation carries on.
            if (CheckBusinessResult(service))
            {
                listeNumerosExistants = service.Value;
            }
            
            // A new Key on each call, so every opening edits a distinct entity.
            CurrentEntity = new CopieVersionProgTravailUI { Key = Guid.NewGuid() };

            CurrentItem.BeginEdit();

            // The context is assigned before VersionSrceId because the VersionSrceId Changed
            // handler and the DependOn properties read ContexteCopieVersion; the reverse order
            // would leave them reading a null context.
            CurrentItem.ContexteCopieVersion = contexte;
            CurrentItem.VersionSrceId = contexte.VersionSrceId;
        }
        #endregion

        #region Proprietes publiques

        /// <summary>
        /// Recomputed whenever CurrentItem.VersionSrceId changes. A failed lookup is reported
        /// through CheckBusinessResult and yields an empty label.
        /// </summary>
        [DependOn("CurrentItem.VersionSrceId")] 
        public string LibStatutVersionSrce
        {
            get
            {
                if (CurrentItem != null)
                {
                    var result = InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerLibelleStatutVersionParId(CurrentItem.VersionSrceId,
                                                                                                                                              CurrentItem.ContexteCopieVersion.ProgTravailId,
                                                                                                                                              CurrentItem.ContexteCopieVersion.DomaineIdProgTravail);
                    CheckBusinessResult(result);
                    if (result.IsSuccess)
                    {
                        return result.Value;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gives the source version number followed by a dash, but only when the source belongs to
        /// a perimeter other than the current domain's. For example, Numero 3 from another
        /// perimeter gives "3-", and from the user's own perimeter gives an empty string. An empty
        /// string also covers a missing CurrentItem, a failed lookup, a null version, or no
        /// perimeter found.
        /// </summary>
        [DependOn("CurrentItem.VersionSrceId")] 
        public string PrefixeNoVersionDest
        {
            get
            {
                if (CurrentItem == null)
                    {
                        return string.Empty;
                    }
                    var result = InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerVersionParId(CurrentItem.VersionSrceId,
                                                                                                                                             CurrentItem.ContexteCopieVersion.ProgTravailId,
                                                                                                                                             CurrentItem.ContexteCopieVersion.DomaineIdProgTravail);
                    CheckBusinessResult(result);
                    if (result.IsSuccess && result.Value != null)
                    {
                        var res = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                        CheckBusinessResult(res);
                        if (res.IsSuccess && res.Value != null && !GuidHelper.IsEqual(res.Value.Id, result.Value.PerimetreId))
                        {
                            return string.Format(CultureInfo.CurrentUICulture, "{0}-", result.Value.Numero);
                        }
                    }

                    return string.Empty;
            }
        }

        /// <summary>
        /// Same pattern as LibStatutVersionSrce: looked up from the source id within the context's
        /// programme and domain, and empty on failure or without a CurrentItem.
        /// </summary>
        [DependOn("CurrentItem.VersionSrceId")]
        public string LibPerimetreVersionSrce
        {
            get
            {
                if (CurrentItem != null)
                {
                    var result = InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerLibellePerimetreVersionParId(CurrentItem.VersionSrceId,
                                                                                                                                                      CurrentItem.ContexteCopieVersion.ProgTravailId,
                                                                                                                                                      CurrentItem.ContexteCopieVersion.DomaineIdProgTravail);
                    CheckBusinessResult(result);
                    if (result.IsSuccess)
                    {
                        return result.Value;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Constant label: the destination is always displayed with the Developpement status,
        /// whatever the source status is.
        /// </summary>
        public string StatutVersionDest
        {
            get { return Lanlavik.Data.EnumHelper.GetResourceString(StatutVersionProgTravail.Developpement); }
        }

        /// <summary>
        /// Assigned only after a successful copy; otherwise it keeps its default Guid.Empty, which
        /// is what the form returns.
        /// </summary>
        public Guid NouvelleVersionCreeeId { get; set; }

        /// <summary>
        /// Version numbers already used in the programme, passed to ObtenirNumeroVersionParDefaut
        /// each time a source version is chosen.
        /// </summary>
        private List<string> listeNumerosExistants { get; set; }

        /// <summary>
        /// Retourne l'identifiant du périmètre de l'utilisateur en cours
        /// </summary>
        public Guid UtilisateurPerimetreId
        {
            get
            {
                // Queried afresh on every read, including during save and lookup initialisation.
                // Returns Guid.Empty when the call fails or finds no perimeter.
                var res = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                CheckBusinessResult(res);
                if (res.IsSuccess && res.Value != null)
                    return res.Value.Id;

                return Guid.Empty;
            }
        }

        #endregion

        #region EventsHandler

        /// <summary>
        /// Fires on every VersionSrceId change, including the assignment in InitialiserContexte. It
        /// proposes NoVersionDest from the source number, the source perimeter, the user's
        /// perimeter and the existing numbers. It also stores the source version's domain, which
        /// the save sends as DomaineIdVersionSrce. If the lookup fails or finds nothing, both
        /// values are left unchanged.
        /// </summary>
        public void VersionSrceIdPropertyChanged(object sender, UpdatablePropertyChangedEventArgs<CopieVersionProgTravailUI, CopieVersionProgTravail.CopieVersionProgTravailUIView, Guid> e)
        {
            var service = InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerVersionParId(CurrentItem.VersionSrceId,
                                                                                                                                          CurrentItem.ContexteCopieVersion.ProgTravailId,
                                                                                                                                          CurrentItem.ContexteCopieVersion.DomaineIdProgTravail); 

            if (CheckBusinessResult(service) && service.Value != null)
            {
                CurrentItem.NoVersionDest = ProgTravailRules.ObtenirNumeroVersionParDefaut(service.Value.Numero, service.Value.PerimetreId, UtilisateurPerimetreId, listeNumerosExistants);

                CurrentItem.ContexteCopieVersion.DomaineIdVersionSrce = service.Value.DomaineId;
            }
        }

        /// <summary>
        /// Runs when the entity is validated. It checks this module's CurrentItem destination
        /// number against the source id and reports the outcome through the validating view.
        /// </summary>
        void CopieVersionProgTravailUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CopieVersionProgTravailUI, CopieVersionProgTravail.CopieVersionProgTravailUIView> e)
        {
            var resultsurl = ProgTravailRules.ControlerVersionCopiee(CurrentItem.NoVersionDest, CurrentItem.VersionSrceId);

            e.EntityView.CheckBusinessResult(resultsurl);
        }

        void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // The wait status covers the prefix lookup and the copy service call, and is switched
            // off at the end of the handler.
            Wait.EnableWaitStatus();

            var numeroDestination = CurrentItem.NoVersionDest;
            // When the source comes from another perimeter, the typed number and the prefix are
            // combined, so the number sent to the service is built from both. PrefixeNoVersionDest
            // runs its lookups again on each read.
            if (!string.IsNullOrEmpty(PrefixeNoVersionDest))
            {
                numeroDestination = ProgTravailRules.ObtenirNumeroVersionParConcatenation(PrefixeNoVersionDest, CurrentItem.NoVersionDest);
            }
            // The destination is placed in the caller's programme, the current domain and the
            // user's perimeter. Its id is generated here, so it is known before the service
            // answers.
            var infoCopieVersion = new InfoCopieVersionProgTravail
            {
                DomaineIdVersionSrce = CurrentItem.ContexteCopieVersion.DomaineIdVersionSrce,
                NoVersionDest = numeroDestination,
                ProgrammeDomaineIdVersionDest = ClientContext.Current.DomainId,
                ProgrammeIdVersionDest = CurrentItem.ContexteCopieVersion.ProgTravailId,
                PerimetreIdVersionDest = UtilisateurPerimetreId,
                VersionDestId = Guid.NewGuid(),
                VersionSrceId = CurrentItem.VersionSrceId,
            };

            var service = ServiceProviderHelper<IParamProgTravailService>.Instance.CopierProgTravailVersion(infoCopieVersion);
            if (CheckBusinessResult(service))
            {
                // The client-generated VersionDestId, not a value from the service result, becomes
                // the id the form returns.
                NouvelleVersionCreeeId = infoCopieVersion.VersionDestId;
            }

            Wait.DisableWaitStatus();
        }

        void CopieVersionProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<VersionACopierLookupParam> e)
        {
            // Fills the version lookup's parameters from the copy context and the user's
            // perimeter, so the lookup query receives the programme, its perimeter and domain, and
            // the user's perimeter.
            e.Params.ProgTravailPerimetreId = CurrentItem.ContexteCopieVersion.PerimetreIdProgTravail;
            e.Params.UtilisateurCourantPerimetreId = UtilisateurPerimetreId;
            e.Params.ProgTravailId = CurrentItem.ContexteCopieVersion.ProgTravailId;
            e.Params.ProgTravailDomaineId = CurrentItem.ContexteCopieVersion.DomaineIdProgTravail;
        }

        #endregion
    }
}
