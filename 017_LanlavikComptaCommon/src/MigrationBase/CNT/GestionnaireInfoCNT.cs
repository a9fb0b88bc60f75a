using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.MigrationBase.CNT
{
    /// <summary>
    /// Implémentation de <see cref="IGestionnaireInfoCNT"/>
    /// </summary>
    public class GestionnaireInfoCNT : IGestionnaireInfoCNT
    {
        /// <summary>
        /// The service is resolved once, when the instance is built, and every method delegates to
        /// it.
        /// </summary>
        private readonly IMoulinetteService _moulinetteService = ServiceProviderHelper<IMoulinetteService>.Instance;

        /// <summary>
        /// Enregistre la date de dernière vérification de moulinette CNT en base.
        /// </summary>
        /// <param name="date">La date à persister.</param>
        /// <returns>Résutat vide indiquant un succès, ou contenant une erreur dans le cas contraire.</returns>
        public BusinessResult EnregistrerDateDerniereVerificationCNT(DateTime date)
        {
            return _moulinetteService.EnregistrerDateDerniereVerificationCNT(date);
        }

        /// <summary>
        /// Lit la date de dernière vérification de moulinette CNT en base.
        /// </summary>
        /// <returns>Un résultat indiquant un succès et contenant la date, ou un résultat indiquant un échec.</returns>
        public BusinessResult<DateTime?> ObtenirDateDerniereVerificationCNT()
        {
            return _moulinetteService.ObtenirDateDerniereVerificationCNT();
        }

        /// <summary>
        /// Vérifie si la BD contient au moins un projet CNT.
        /// </summary>
        /// <returns>Un résultat indiquant un succès et contenant un booléen à <see langword="true"/> si au moins un projet CNT est présent, <see langword="false"/> sinon ;
        ///          ou un résultat indiquant un échec.</returns>
        public BusinessResult<bool> VerifierPresenceCNT()
        {
            return _moulinetteService.VerifierPresenceCNT();
        }
    }
}
