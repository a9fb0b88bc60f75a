using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Performances;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Lanlavik.ServiceModel.Streaming;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// DataProvider des consultations de mouvements
    /// Gère les différents DataStores de la vue de consultations et met à leur disposition les méthodes utilisées par les différentes vues utilisateurs
    /// </summary>
    public class ConsultationMvtDataProvider : BusinessDataProviderBase
    {
        #region Properties

        /// <summary>
        /// Gets the object getter and constructor description.
        /// </summary>
        public static BusinessDataProviderDescription<ConsultationMvtDataProvider> Description => _description;

        /// <summary>
        /// Global scope: one description shared by the whole application, matching the global scope
        /// of the entry cache.
        /// </summary>
        private static BusinessDataProviderDescription<ConsultationMvtDataProvider> _description = new BusinessDataProviderDescription<ConsultationMvtDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Le cache des écritures de mouvement
        /// </summary>
        public Cache<Guid, EcritureConsultationMvtUI> CacheEcriture => InstanceFor(_ecritureCacheDescription);

        #endregion

        #region Methods

        /// <summary>
        /// Récupère les données d'une écriture dans le cache
        /// </summary>
        /// <param name="ecritureId"></param>
        public EcritureConsultationMvtUI GetEcriture(Guid ecritureId)
        {
            EcritureConsultationMvtUI ecritureUI;
            // A missing key yields null rather than an exception; callers must handle null for
            // entries never added to the cache.
            if (!CacheEcriture.TryGetByTechnicalKey(ecritureId, out ecritureUI))
            {
                ecritureUI = null;
            }

            return ecritureUI;
        }

        /// <summary>
        /// Récupère les données d'une liste d'ecriture a partir de leur id dans le cache
        /// </summary>
        /// <param name="listeEcritureId"></param>
        /// <returns></returns>
        public IEnumerable<EcritureConsultationMvtUI> GetEcritures(IEnumerable<Guid> listeEcritureId)
        {
            IEnumerable<EcritureConsultationMvtUI> listeEcritureUI;
            IEnumerable<Guid> listeEcritureIdNonTrouve;
            // Ids not found in the cache are dropped silently; the returned sequence can be
            // shorter than the ids given and holds only cached entries.
            CacheEcriture.GetByTechnicalKeys(listeEcritureId, out listeEcritureUI, out listeEcritureIdNonTrouve);

            return listeEcritureUI;
        }

        /// <summary>
        /// Charger le flux d'une liste de mouvement
        /// </summary>
        private static ConsultationMvtResultat ChargerFluxListeMvt(FiltreConsultationMvt filtre)
        {
            ConsultationMvtResultat consultationMvtResultat;
            var service = ServiceProviderHelper<IConsultationMvtStreamingService>.Instance;

            // Both branches call the service and check the result in the same order; the measured
            // branch only adds timing around them, so any change to one path must be made in the
            // other.
            if (Performance.Default.Modules.MesurerGL.Value)
            {
                var chrono = new Stopwatch();
                chrono.Start();
                consultationMvtResultat = service.ChargerConsultationMvts(filtre);
                // The null check runs before the chrono is stopped, so a null result throws and no
                // measurement is dispatched for that call.
                CheckFluxListeMvt(consultationMvtResultat);
                PerformanceHelper.StopperChronoEtDispatcherAffichageResultatMesure("ChargerFluxListeMvt", chrono);
            }
            else
            {
                consultationMvtResultat = service.ChargerConsultationMvts(filtre);
                CheckFluxListeMvt(consultationMvtResultat);
            }

            return consultationMvtResultat;
        }

        /// <summary>
        /// Throws when the streaming service returns no result, so callers can read Br and Stream
        /// without checking for null.
        /// </summary>
        private static void CheckFluxListeMvt(ConsultationMvtResultat consultationMvtResultat)
        {
            if (consultationMvtResultat == null)
            {
                throw new ArgumentNullException(nameof(consultationMvtResultat), nameof(ConsultationMvtDataProvider) + "." + nameof(ChargerFluxListeMvt) + " cannot send null reference");
            }
        }

        /// <summary>
        /// Charge la liste des écritures demandée
        /// </summary>
        /// <param name="filtre">Filtre de la consultation</param>
        /// <returns></returns>
        public static BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvt(FiltreConsultationMvt filtre, IConsultationMvtUIIntegration piloteIntegration, TypeChargementConsultationMvt typeChargement)
        {
            BusinessResult<List<LigneConsultationMvtUI>> resultat = null;

            // The result is disposed when this block ends, so its Stream must be fully read by the
            // transformation inside the block; it is not read again after return.
            using (ConsultationMvtResultat consultationMvtResultat = ChargerFluxListeMvt(filtre))
            {
                if (consultationMvtResultat.Br.IsSuccess)
                {
                    try
                    {
                        resultat = ConsultationMvtUITransformation.ConsultationMvtVersLigneConsultationMvtUI(filtre.DossierId, consultationMvtResultat.Stream, piloteIntegration, typeChargement);
                    }
                    catch (OutOfMemoryException)
                    {
                        // Callers always get a non-null Value, even on failure, so they can bind
                        // or enumerate the list without a null check.
                        resultat = new BusinessResult<List<LigneConsultationMvtUI>> { Value = new List<LigneConsultationMvtUI>() };
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriForm.DonneesTropVolumineuses", CultureInfo.CurrentUICulture));
                    }
                }
                else
                {
                    // On a service failure the stream is not read; the service's errors are copied
                    // into an empty result so the screen shows them the same way as a local error.
                    resultat = new BusinessResult<List<LigneConsultationMvtUI>> { Value = new List<LigneConsultationMvtUI>() };
                    resultat.Merge(consultationMvtResultat.Br);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Ajoute une écriture au cache.
        /// </summary>
        /// <param name="ecriture"></param>
        public void AjouterEcriture(EcritureConsultationMvtUI ecriture)
        {
            // Adding an id already present is ignored, so the first cached instance is kept and
            // later copies with the same id do not replace it.
            if (!CacheEcriture.ContainsByTechnicalKey(ecriture.Id))
            {
                CacheEcriture.Add(ecriture);
            }
        }

        /// <summary>
        /// Met à jour la date de dernière modification d'une écriture
        /// </summary>
        /// <param name="ecritureId">l'id de l'écriture en cache</param>
        /// <param name="dateDernierModif">la date de dernière modification de l'écriture</param>
        public void ActualiserDtDerniereModif(Guid ecritureId, DateTime dateDernierModif)
        {
            EcritureConsultationMvtUI ecriture;
            // Unknown ids are ignored; only an entry already in the cache is updated, in place, so
            // every holder of that cached instance sees the new date.
            if (CacheEcriture.TryGetByTechnicalKey(ecritureId, out ecriture))
            {
                ecriture.DateModification = dateDernierModif;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Le cache des écritures de mouvement
        /// </summary>
        private static CacheDescription<Guid, EcritureConsultationMvtUI> _ecritureCacheDescription = new CacheDescription<Guid, EcritureConsultationMvtUI>(ObjectScope.Application);

        #endregion
    }
}
