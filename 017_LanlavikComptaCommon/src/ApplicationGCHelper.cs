using System;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.ServicesApplication;
using Lanlavik.Data;
using Lanlavik.GC.External.Common;
using Lanlavik.ServiceModel;
using ClientContext = Lanlavik.Progiciel.ServiceModel.ClientContext;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Classe contenant les services liés à la gestion AffaireIndividuelle et EspaceCollaboratif
    /// </summary>
    public static class ApplicationGCHelper
    {
        #region EstIndivBaseGC

        /// <summary>
        /// Indique là où la base de données courante est une base de données gestion comptable :
        /// - paramYEAR.GC -> return true
        /// - paramYEAR.GC.DOSSIER -> return false
        /// - paramYEAR.GC.DOSSIER.YEAR ->  return true
        /// </summary>
        /// <returns></returns>
        public static bool EstIndivBaseGC()
        {

            // Outside AF mode the base can never be an individual GC base, so the license and name
            // checks are not reached.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AF)
            {
                return false;
            }

            // In FAH mode there is no database name to inspect, so the answer is fixed to true
            // before the name test.
            if (ApplicationHelper.EstModeFAH)
            {
                return true;
            }

            // Only the ".GC" suffix is checked here, so "paramYEAR.GC.DOSSIER.YEAR" yields false
            // on this path despite the summary.
            return EstBaseGC();
        }

        /// <summary>
        /// Indique si on est dans une base de gestion comptable paramYEAR.GC
        /// ! si on est dans un dossier paramYEAR.GC.DOSSIER.YEAR (c'est pas pour ces derniers qu'on doit utiliser cette méthode)
        /// </summary>
        /// <returns></returns>
        public static bool EstBaseGC()
        {
            // The context is cloned so the name is read from a snapshot rather than the live
            // shared context.
            ClientContext clientContext = ClientContext.Current.Clone();
            // Null database name gives false; the suffix test ignores case, so "x.gc" and "x.GC"
            // both match.
            return clientContext.DataBaseName != null && clientContext.DataBaseName.EndsWith(".GC", StringComparison.CurrentCultureIgnoreCase);//reste un peu risqué comme méthode
        }

        /// <summary>
        /// Indique, via le service de migration de la gestion comptable, si la base doit être moulinée
        /// </summary>
        /// <returns></returns>
        public static BusinessResult<bool> DoitMoulinerGC()
        {
            // A failed or empty service answer is mapped to the DonneeIntrouvable error kind.
            return BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<IMigrationBaseServiceV1>().DoitMoulinerGC(ExternalServicesHelper.ExternalContextV1), BusinessErrorKindsCompta.Common.DonneeIntrouvable);
        }

        /// <summary>
        /// Vérifie si on est en mode gestion comptable auxiliaire.
        /// </summary>
        /// <returns></returns>
        public static BusinessResult<bool> EstLicenceGCAuxiliaire()
        {
            var result = new BusinessResult<bool>();

            // Outside AF mode the service is not called at all and the result carries only the
            // DonneeIncorrecte error.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AF)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "Doit etre en contexte GC");
            }

            if (result.IsSuccess)
            {
                SimpleBusinessResultV2<InformationLicenceV1> informationLicence = ServiceProvider.Instance.GetService<ILicenceServiceV1>().ObtenirInfosLicence(ExternalServicesHelper.ExternalContextV1);
                // The service result is merged first so that Value is read only when the call and
                // its data succeeded.
                result.Merge(BusinessResultHelper.CreateFrom(informationLicence, BusinessErrorKindsCompta.Common.DonneeIntrouvable));
                if (result.IsSuccess)
                {
                    result.Value = informationLicence.Value.EstLicenceGCAuxiliaire;
                }
            }

            return result;
        }

        /// <summary>
        /// Obtient l'activité de la licence de gestion comptable.
        /// </summary>
        /// <returns></returns>
        public static BusinessResult<string> ObtenirLicenceActiviteGC()
        {
            // Unlike the auxiliary check, no mode guard applies here, so the service is called in
            // every mode.
            var result = new BusinessResult<string>();

            SimpleBusinessResultV2<InformationLicenceV1> informationLicence = ServiceProvider.Instance.GetService<ILicenceServiceV1>().ObtenirInfosLicence(ExternalServicesHelper.ExternalContextV1);
            result.Merge(BusinessResultHelper.CreateFrom(informationLicence, BusinessErrorKindsCompta.Common.DonneeIntrouvable));
            if (result.IsSuccess)
            {
                result.Value = informationLicence.Value.Activite;
            }

            return result;
        }

        #endregion

    }
}
