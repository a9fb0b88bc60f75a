/*
 * Looks up the distributor for the current client folder by sending an application name and the
 * client id to the distributor service. The application name depends on whether the installed
 * licence includes the piece-entry module. A service success that carries no distributor is
 * reported as an incorrect-data error instead of being returned with a null value.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Rights;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.Distributeur
{
    using Distributeur = Lanlavik.CFGIP.General.Tiers.Distributeur;

    /// <summary>
    /// Implémentation du fournisseur de distributeur
    /// </summary>
    public class FournisseurDistributeur : IFournisseurDistributeur
    {
        /// <summary>
        /// Nom de l'application GC
        /// </summary>
        private const string _applicationGC = "IS-GC";

        /// <summary>
        /// Permet d'obtenir un distributeur par le nom de l'application
        /// </summary>
        /// <returns>Retourne le distributeur</returns>
        public BusinessResult<Distributeur> DonnerDistributeur()
        {
            BusinessResult<Distributeur> resultat = new BusinessResult<Distributeur>();

            string infoDossier = ClientContext.Current.ClientId;

            string nomApplication = DonnerNomApplication();

            // The client id from the current context identifies the folder and is sent together
            // with the chosen application name.
            BusinessResult<Distributeur> resultatServiceProvider = ServiceProviderHelper<IDistributeurService>.Instance.DonnerDistributeur(nomApplication, infoDossier);
            resultat.Merge(resultatServiceProvider);

            // Merging first carries any service errors into the result, and in that case the value
            // check below is skipped.
            if (resultat.IsSuccess)
            {
                // A successful call can still return no distributor, so this case gets its own
                // error.
                if (resultatServiceProvider.Value == null)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.Distributeur.DistributeurErreur.DistributeurInformationVide");
                }
                else
                {
                    resultat.Value = resultatServiceProvider.Value;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet d'obtenir un nom d'application
        /// </summary>
        /// <returns>Retourne le nom de l'application</returns>
        private static string DonnerNomApplication()
        {
            // Without the piece-entry module in the installed licence, the fixed GC name is used.
            // Otherwise the deployed application name from the configuration is used.
            if (!DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.SaisiePiece))
            {
                return _applicationGC;
            }
            else
            {
                return ConfigDeployment.ApplicationInformations.ApplicationName;
            }
        }
    }
}
