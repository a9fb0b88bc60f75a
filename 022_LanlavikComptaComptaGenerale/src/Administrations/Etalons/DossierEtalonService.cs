using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Service des dossiers étalons instancié par les services externes : chaque opération est passée au service
    /// <see cref="IDossierEtalonService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class DossierEtalonService
    {
        /// <summary>
        /// Service des dossiers étalons du contexte courant.
        /// </summary>
        private static IDossierEtalonService Service
        {
            get { return ServiceProviderHelper<IDossierEtalonService>.Instance; }
        }

        /// <summary>
        /// Charger un dossier étalon à partir de son identifiant et de son domaine.
        /// </summary>
        public BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId, int domaineId)
        {
            return Service.ChargerDossierEtalon(dossierEtalonId, domaineId);
        }

        /// <summary>
        /// Charger les liens d'un dossier avec ses dossiers étalons.
        /// </summary>
        public BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalon(Guid dossierId)
        {
            return Service.ChargerListeLienDossierEtalon(dossierId);
        }

        /// <summary>
        /// Charger les liens d'un dossier avec ses dossiers étalons pour un rôle.
        /// </summary>
        public BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalonParRole(Guid dossierId, RoleEtalon role)
        {
            return Service.ChargerListeLienDossierEtalonParRole(dossierId, role);
        }
    }
}
