using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.Distributeur
{
    /// <summary>
    /// Factory pour l'obtention et la manager des fournisseurs de distributeur
    /// </summary>
    public static class DistributeurFactory
    {
        /// <summary>
        /// Permet de vérifier si l'on doit utiliser le FournisseurDistributeur ou le FournisseurDistributeurDefaut
        /// </summary>
        /// <returns>Vrai ou faux selon le résultat de la vérification</returns>
        public static IFournisseurDistributeur DonnerFournisseurDistributeur()
        {
            // Both conditions must hold to query the distributor service. Any other case,
            // including an employee machine on that platform, gets the default provider and makes
            // no service call.
            if (ApplicationHelper.EstTortaliaLive() && !ApplicationHelper.TryIsEmployeeMachine())
            {
                // This provider resolves the distributor remotely from the client id and
                // application name.
                return new FournisseurDistributeur();
            }
            else
            {
                // The default provider always answers with a distributor flagged as the platform's
                // own, without any lookup.
                return new FournisseurDistributeurDefaut();
            }
        }
    }
}
