/*
 * Provides the maintaining third party (TiersMainteneur) for the current client through a provider
 * that TiersMainteneurFactory picks. The factory returns the remote provider only when
 * EstTortaliaLive is true and TryIsEmployeeMachine is false. In every other case it returns a
 * default provider that answers locally with EstTiersMainteneurLanlavik set. The remote provider
 * sends ITiersMainteneurService three things: an application name chosen from the licence, the
 * assembly version and the client id. It treats an empty answer list as an error.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using System;

using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    #region IFournisseurTiersMainteneur

    public interface IFournisseurTiersMainteneur
    {
        BusinessResult<TiersMainteneur> DonnerTiersMainteneur();
    }

    #endregion

    #region FournisseurTiersMainteneur

    public class FournisseurTiersMainteneur : IFournisseurTiersMainteneur
    {
        private const string _applicationGC = "IS-GC";
        
        /// <summary>
        /// Value is set only when the service call succeeds and ListeTiersMainteneurs holds at
        /// least one entry. A null or empty list adds a DonneeIncorrecte error and leaves Value
        /// unset. Service errors reach the caller through Merge.
        /// </summary>
        public BusinessResult<TiersMainteneur> DonnerTiersMainteneur()
        {
            BusinessResult<TiersMainteneur> businessResult = new BusinessResult<TiersMainteneur>();

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            string clientId = ClientContext.Current.ClientId;
            var application = DonnerNomApplication();

            BusinessResult<TiersMainteneur> resultat = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.ITiersMainteneurService>.Instance.DonnerTiersMainteneur(application, version.ToString(2), clientId);
            businessResult.Merge(resultat);
            if (businessResult.IsSuccess)
            {
                if (EnumerableHelper.IsNullOrEmpty(resultat.Value.ListeTiersMainteneurs))
                {
                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersMainteneurErreur.TiersMainteneurInformationVide");
                }
                else
                {
                    businessResult.Value = resultat.Value;
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Returns the constant "IS-GC" when the SaisiePiece licence module is not active, and the
        /// deployed application name otherwise. The service therefore receives a different
        /// application identity depending on the licence.
        /// </summary>
        private static string DonnerNomApplication()
        {
            if (!DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.SaisiePiece))
                return _applicationGC;

            return ConfigDeployment.ApplicationInformations.ApplicationName;
        }
    }
    #endregion

    #region FournisseurTiersMainteneurDefaut

    internal class FournisseurTiersMainteneurDefaut : IFournisseurTiersMainteneur
    {
        public BusinessResult<TiersMainteneur> DonnerTiersMainteneur()
        {
            // Makes no service call. It always returns a result whose Value has
            // EstTiersMainteneurLanlavik set and no error added here.
            return new BusinessResult<TiersMainteneur> { Value = new TiersMainteneur { EstTiersMainteneurLanlavik = true } };
        }
    }

    #endregion

    public static class TiersMainteneurFactory
    {
        #region Création du Fournisseur

        /// <summary>
        /// Fabrique les fournisseurs
        /// </summary>
        public static IFournisseurTiersMainteneur DonnerFournisseurTiersMainteneur()
        {
            // Both conditions must hold to use the remote provider. A machine for which
            // TryIsEmployeeMachine returns true always gets the default provider.
            if (ApplicationHelper.EstTortaliaLive() && !ApplicationHelper.TryIsEmployeeMachine())
            {
                return new FournisseurTiersMainteneur();
            }

            return new FournisseurTiersMainteneurDefaut();
        }

        #endregion
    }
}
