using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    /// <summary>
    /// Service de l'auditeur client instancié par les services externes : chaque opération est passée au service
    /// <see cref="IAuditeurClientService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class AuditeurClientService
    {
        /// <summary>
        /// Service de l'auditeur client du contexte courant.
        /// </summary>
        private static IAuditeurClientService Service
        {
            get { return ServiceProviderHelper<IAuditeurClientService>.Instance; }
        }

        /// <summary>
        /// Charger les données d'audit des sociétés (individuelles ou non).
        /// </summary>
        public BusinessResult<List<Audite>> ChargerDonneesAuditeur(bool estIndiv)
        {
            return Service.ChargerDonneesAuditeur(estIndiv);
        }

        /// <summary>
        /// Envoyer les données d'audit des sociétés.
        /// </summary>
        public BusinessResult EnvoyerDonneesAuditeur(List<Audite> lstAudite)
        {
            return Service.EnvoyerDonneesAuditeur(lstAudite);
        }
    }
}
