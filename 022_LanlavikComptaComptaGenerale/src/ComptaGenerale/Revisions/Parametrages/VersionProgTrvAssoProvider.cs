using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages
{
    public class VersionProgTrvAssoProvider : BusinessDataProviderBase
    {
        #region Variables

        /// <summary>
        /// Liste des versions de program de travail associables pour une période donnée
        /// </summary>
        private Cache<Guid, VersionPrgTrvAsso> VersionPrgTrvCache { get => InstanceFor<Cache<Guid, VersionPrgTrvAsso>>(VersionPrgTrvCacheDescription); }

        #endregion
        #region Définition composant

        /// <summary>
        /// Définition du provider
        /// </summary>
        public static BusinessDataProviderDescription<VersionProgTrvAssoProvider> Description => _description;

        private static BusinessDataProviderDescription<VersionProgTrvAssoProvider> _description = new BusinessDataProviderDescription<VersionProgTrvAssoProvider>(ObjectScope.Context);

        /// <summary>
        /// Déclaration du cache 
        /// </summary>
        private static CacheDescription<Guid, VersionPrgTrvAsso> VersionPrgTrvCacheDescription = new CacheDescription<Guid, VersionPrgTrvAsso>(ObjectScope.Context);

        #endregion

        #region Méthodes publiques de lecture
        /// <summary>
        /// Permet d'obtenir la liste des programmes associés au dossier donné
        /// </summary>
        /// <param name="dossierId">Le dossier donnée</param>
        /// <param name="param">Paramètres de l'utilisateur connecté</param>
        /// <returns>La liste des programmes associés au dossier donné</returns>
        public BusinessResult<List<VersionPrgTrvAsso>> ObtenirListeVersionProgTrvAsso(DateTime dateFinPeriode, FiltreEvolueComptaUIParam param, Guid utilisateurPerimetreId)
        {
            BusinessResult<List<VersionPrgTrvAsso>> result = new BusinessResult<List<VersionPrgTrvAsso>>();

            if (VersionPrgTrvCache.State != CacheState.Loaded)
            {
                bool estDossierTest = false;
                BusinessResult<Dossier> brDossier = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(param.DossierId);
                result.Merge(brDossier);

                if (result.IsSuccess && brDossier.Value != null)
                    if (brDossier.Value.EstEntreprise)
                        estDossierTest = brDossier.Value.DossierEntreprise.EstDossierDeTest ?? false;

                BusinessResult<List<VersionPrgTrvAsso>> brAssoEntier = ServiceProviderHelper<IRevisionService>.Instance.ChargerProgTrvAssociables(estDossierTest, utilisateurPerimetreId);
                result.Merge(brAssoEntier);
                if (result.IsSuccess && brAssoEntier.Value != null)
                {
                    result.Value = brAssoEntier.Value;
                    VersionPrgTrvCache.Add(result.Value);
                    VersionPrgTrvCache.State = CacheState.Loaded;
                }
            }
            else
            {
                result = new BusinessResult<List<VersionPrgTrvAsso>>();
                result.Value = VersionPrgTrvCache.Values.ToList();
            }

            if (result.IsSuccess && result.Value != null)
            {
                var assosFiltrees = new List<VersionPrgTrvAsso>();
                foreach (var asso in result.Value)
                {
                    // cloture
                    if (asso.DtDebutCloture != null && !asso.DtDebutCloture.Value.IsLessThanOrEqualTo(dateFinPeriode)) continue;
                    if (asso.DtFinCloture != null && !asso.DtFinCloture.Value.IsGreaterThanOrEqualTo(dateFinPeriode)) continue;

                    // il y a une condition d'affichage
                    if (asso.ConditionAffichageCaracteristiques.PossedeAssistant)
                    {
                        var filtreResult = FiltreEvolueComptaUIHelper.EstFiltreVerifie(asso.ConditionAffichageCaracteristiques, this, param, false, null);
                        result.Merge(filtreResult);

                        if (!filtreResult.IsSuccess)
                            break;

                        if (filtreResult.Value)
                            assosFiltrees.Add(asso);
                    }
                    else
                        assosFiltrees.Add(asso);
                }

                result.Value = assosFiltrees;
            }

            return result;
        }

        /// <summary>
        /// Permet d'obtenir la version de programme associée dont la clé technique est fournie
        /// </summary>
        /// <param name="id">Clé technique de la version de programme</param>
        /// <param name="param">Paramètres de l'utilisateur connecté</param>
        /// <returns>Un résultat d'opération métier</returns>
        public BusinessResult<VersionPrgTrvAsso> ObtenirVerPrgTrvAssoParId(Guid id, DateTime dateFinPeriode, FiltreEvolueComptaUIParam param, Guid utilisateurCourantPerimetreId)
        {
            BusinessResult<VersionPrgTrvAsso> result = new BusinessResult<VersionPrgTrvAsso>();

            if (VersionPrgTrvCache.State != CacheState.Loaded)
            {
                BusinessResult<List<VersionPrgTrvAsso>> brVerPrgsAsso = ObtenirListeVersionProgTrvAsso(dateFinPeriode, param, utilisateurCourantPerimetreId);

                ///Remplissage du cache avec les enregistrements encapsulés dans la réponse
                result.Merge(brVerPrgsAsso);
            }

            if (result.IsSuccess)
            {
                VersionPrgTrvAsso versionPrgTrvAsso = null;
                _ = VersionPrgTrvCache.TryGetByTechnicalKey(id, out versionPrgTrvAsso);

                result.Value = versionPrgTrvAsso;
            }

            return result;
        }

        /// <summary>
        /// Retourne le programme de travail associé au dossier
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns>Le programme de travail associé au dossier</returns>
        public static BusinessResult<VersionPrgTrvAsso> ObtenirVerPrgTrvAssocie(Guid dossierId, Guid periodeId)
        {
            BusinessResult<VersionPrgTrvAsso> result = ServiceProviderHelper<IRevisionService>.Instance.ChargerVersionPrgTrvAssocie(dossierId, periodeId);

            return result;
        }

        /// <summary>
        /// Permet de charger les conteneur contenant les informations pré-calculées de progrmamme de travail.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier comptable</param>
        /// <param name="periodeId">Identifiant de la période comptable</param>
        /// <returns></returns>
        public static BusinessResult<ProgTrvPerio> ChargerProgTrvPerio(Guid dossierId, Guid periodeId)
        {
            BusinessResult<ProgTrvPerio> result = new BusinessResult<ProgTrvPerio>();

            ProgTrvPerioStreamParameters parameter = new ProgTrvPerioStreamParameters()
            {
                DossierId = dossierId,
                PeriodeId = periodeId,
                NiveauContenu = NiveauContenuFeuilTrvDossier.Base
            };

            IRevisionStreamingService service = ServiceProviderHelper<IRevisionStreamingService>.Instance;
            try
            {
                using (StreamResponse responseStream = service.ChargerProgTrvPerio(parameter))
                {
                    result.Merge(responseStream.Br);

                    if (result.IsSuccess)
                    {
                        DataContractSerializer ser = new DataContractSerializer(typeof(ProgTrvPerioStreamReponse));
                        ProgTrvPerioStreamReponse obj = (ProgTrvPerioStreamReponse)ser.ReadObject(responseStream.Stream);

                        result.Value = obj.ProgTrvPerio;
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }

            return result;
        }

        /// <summary>
        /// Permet de retourner la version du program de travail associée par défaut à un dossier
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns>Version du program de travail associée par défaut au dossier</returns>
        public static BusinessResult<Guid?> ObtenirVerPrgTrvAssDefaut(int domaineId, Guid dossierId, Guid periodeId, bool estDossierDeTest)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            if (!estDossierDeTest)
                return ServiceProviderHelper<IRevisionService>.Instance.ChargerVersionPrgTrvDefaut(domaineId, dossierId, periodeId);

            return result;
        }

        /// <summary>
        /// Vérifie l'actif de la procédure de travail associé au dossier
        /// </summary>
        /// <param name="dossierId">Le dossier comptable</param>
        /// <returns>Le Retour Indique l'actif ou non de la procédure 
        /// <para>True : Procédure actif</para>
        /// <para>False : Procédure non actif</para>
        /// </returns>
        public static BusinessResult<bool> VerifierProgTrvActif(Guid dossierId, Guid periodeId)
        {
            return ServiceProviderHelper<IRevisionService>.Instance.VerifierProgTrvActif(dossierId, periodeId);
        }

        /// <summary>
        /// Détermine si l'association liée contient une supervisa branche coté serveur
        /// </summary>
        /// <param name="dossierId">Le dossier concerné</param>
        /// <param name="periodeId">La période concernée</param>
        /// <returns>Si oui ou non l'association contient une supervisa de branche</returns>
        public static BusinessResult<bool> ObtenirIndicateurSupervisaBranche(Guid dossierId, Guid periodeId)
        {
            return ServiceProviderHelper<IRevisionService>.Instance.AssoContientSupervisa(dossierId, periodeId);
        }
        #endregion
    }
}
