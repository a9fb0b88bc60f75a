using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module du lookup liste de version
    /// </summary>
    public class VersionParametrageLookupModule : UICustomLookupModule<VersionParametrageLookupModule, UIVersion, Guid, ParamVersionElementVersionne>
    {
        #region Variable privée

        /// <summary>
        /// Liste des versions
        /// </summary>
        private IEnumerable<UIVersion> _listeVersion = null;

        #endregion Variable privée

        #region Méthode public

        /// <summary>
        /// Convertir une entité en clef
        /// </summary>
        /// <param name="entity">Entité à convertir</param>
        /// <returns>Clef</returns>
        protected override Guid EntityToKey(UIVersion entity)
        {
            return base.EntityToKey(entity);
        }

        /// <summary>
        /// Convertir une clef en entité
        /// </summary>
        /// <param name="key">Clef à convertir</param>
        /// <returns>Entité</returns>
        protected override UIVersion KeyToEntity(Guid key)
        {
            UIVersion result = null;

            //On récupère la version en cours
            VersionParametrageDataProvider provider = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription);
            BusinessResult<VersionParametrage> resultProvider = provider.ObtenirVersion(key);

            // Returns null when the lookup fails or no version exists for the key.
            if (CheckBusinessResult(resultProvider) && resultProvider.Value != null)
            {
                // Builds the short or the long label, following LibelleCourt.
                result = VersionToUIVersion(resultProvider.Value, Params.Entity.LibelleCourt);
            }

            return result;
        }

        /// <summary>
        /// Chargement de la liste des versions
        /// </summary>
        /// <returns>Retourne la liste des versions</returns>
        protected override IEnumerable<UIVersion> LoadEntities()
        {
            BusinessResult<List<VersionParametrage>> result = null;
            // The service is asked for one element's versions only when both the id and the type
            // are set. Otherwise ObtenirToutesLesVersions chooses between the active versions and
            // all versions.
            if (Params.Entity.ElementVersionneId.HasValue && Params.Entity.TypeElement.HasValue)
            {
                result = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeVersionPourElementVersionnee(Params.Entity.ElementVersionneId.Value,
                   Params.Entity.TypeElement.Value, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);

                // When none of the element's versions is in working status, the current
                // administration version is appended so the list still offers one. This happens
                // before filtering, so the filters below can still remove it.
                if (result != null && result.IsSuccess && !result.Value.Any(v => v.Statut == EnumStatutVersion.EnCours))
                {
                    VersionParametrageDataProvider provider = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription);
                    BusinessResult<VersionParametrage> versionEnCourantResult = provider.ObtenirVersion(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.VersionAdministrationId);

                    if (CheckBusinessResult(versionEnCourantResult))
                    {
                        result.Value.Add(versionEnCourantResult.Value);
                    }
                }
            }
            else
            {
                //Si l'utilisateur le souhaite on liste sinon on affiche la/les version(s) de travail
                if (!Params.Entity.ObtenirToutesLesVersions)
                {
                    VersionParametrageDataProvider provider = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription);
                    result = provider.ObtenirListeVersionActive();
                }
                else
                {
                    VersionParametrageDataProvider provider = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription);
                    result = provider.ObtenirListeVersion();
                }
            }

            if (result != null && CheckBusinessResult(result))
            {
                // Only a successful result replaces _listeVersion. On failure the previous list is
                // returned, which is null on the first load.
                _listeVersion = FiltrerListeVersion(result.Value);
            }

            return _listeVersion;
        }

        /// <summary>
        /// Filtrer la liste des versions
        /// </summary>
        /// <param name="listeVersion">Liste des versions à filtrer</param>
        /// <returns>Retourne la liste des versions filtrée</returns>
        private IEnumerable<UIVersion> FiltrerListeVersion(IEnumerable<VersionParametrage> listeVersion)
        {
            // The filters add up one after another. A null or empty id, or a missing value, skips
            // that filter.
            if (!GuidHelper.IsNullOrEmpty(Params.Entity.EnteteVersionParametrageId))
            {
                listeVersion = from v in listeVersion
                               where GuidHelper.IsEqual(v.EnteteVersionParametrageId, Params.Entity.EnteteVersionParametrageId.Value)
                               select v;
            }

            if (Params.Entity.StatutVersion.HasValue)
            {
                listeVersion = from v in listeVersion
                               where v.Statut == Params.Entity.StatutVersion.Value
                               select v;
            }

            if (!GuidHelper.IsNullOrEmpty(Params.Entity.PerimetreId))
            {
                listeVersion = from v in listeVersion
                               where GuidHelper.IsEqual(v.PerimetreId, Params.Entity.PerimetreId.Value)
                               select v;
            }

            if (Params.Entity.TypeVersion.HasValue)
            {
                listeVersion = from v in listeVersion
                               where v.TypeVersion == Params.Entity.TypeVersion.Value
                               select v;
            }

            // Versions are grouped by header id, newest creation date first within each header.
            // The query is deferred, so the filters and one header lookup per version run again
            // every time the result is enumerated.
            IEnumerable<UIVersion> listeUIVersion = (from v in listeVersion
                                                     orderby v.EnteteVersionParametrageId, 
                                                     v.DateCreation descending
                                                     select VersionToUIVersion(v, Params.Entity.LibelleCourt));

            return listeUIVersion;
        }

        /// <summary>
        /// Convertir en une chaine de caractère l'entité à afficher
        /// </summary>
        /// <param name="view">Entité à convertir</param>
        /// <returns>Retourne la chaine de caractère</returns>
        protected override string ViewToText(EntityViewBase<UIVersion> view)
        {
            if (view != null)
            {
                return view.Entity.Libelle;
            }

            return null;
        }

        /// <summary>
        /// Convertir une version en UI version
        /// </summary>
        /// <param name="version">Version que l'on souhaite convertir</param>
        /// <param name="libelleCourt">True si on charge le libellé court ou false pour le libellé long</param>
        /// <returns>Retourne la version convertit en UIVersion</returns>
        private UIVersion VersionToUIVersion(VersionParametrage version, bool libelleCourt)
        {
            UIVersion _version = new UIVersion()
            {
                Id = version.Id,
                Libelle = ObtenirLibelleVersion(version, libelleCourt),
                NumeroIntermediaire = version.NumeroIntermediaire,
                NumeroMajeur = version.NumeroMajeur,
                NumeroRevision = version.NumeroRevision,
                PerimetreId = version.PerimetreId,
                Statut = version.Statut
            };

            return _version;
        }

        /// <summary>
        /// Obtenir le libellé d'une version en fonction du libellé type
        /// </summary>
        /// <param name="version">Version récupérée</param>
        /// <param name="libelleCourt">True si on charge le libellé court sinon false</param>
        /// <returns>Retourne le libellé de la version</returns>
        private string ObtenirLibelleVersion(VersionParametrage version, bool libelleCourt)
        {
            EnteteVersionParametrageDataProvider provider = InstanceFor<EnteteVersionParametrageDataProvider>(EnteteVersionParametrageDataProvider.DataProviderDescription);
            BusinessResult<EnteteVersionParametrage> result = provider.ObtenirEnteteVersionParametrage(version.EnteteVersionParametrageId);

            if (CheckBusinessResult(result))
            {
                // The label is null when the version header cannot be read.
                return VersionParametrageRules.ObtenirVersionEnChaine(version, result.Value, libelleCourt);
            }

            return null;
        }

        #endregion Méthode public
    }
}
