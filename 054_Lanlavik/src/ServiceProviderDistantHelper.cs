/*
 * Builds a ServiceProvider aimed at a remote server and uses it to read which application versions
 * run on that machine. ObtenirServiceProviderDistant copies the caller's context with a new
 * dataset label and an empty database name. It also registers SurchargeAddresseServeur, whose
 * ClientConfigurationConfigLoading handler rewrites the machine address of each deployment group
 * it receives, and the version when one is given. RenseignerDictionnaireApplicationVersionDistant
 * queries the remote application directory through that provider, disposes it, and appends the
 * versions it finds to the caller's dictionary.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Description;
using Lanlavik.Data;
using Lanlavik.Configuration;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Cartography;
using System.ServiceModel;
using System.Linq;

namespace Lanlavik
{
    public static class ServiceProviderDistantHelper
    {
        /// <summary>
        /// Only keys already in dicoRadicalAppli are filled. The caller's lists are appended to in
        /// place, and a null value is replaced by a new list. Example: with {"AppA": null} and
        /// hosts AppA 2.1, AppA 2.2 and AppB 1.0 on the target machine, AppA ends with
        /// ["2.1","2.2"] and AppB is ignored. Provider failures are merged into the returned
        /// result, and a CommunicationException from the directory call is added as an error
        /// instead of being thrown.
        /// </summary>
        public static BusinessResult RenseignerDictionnaireApplicationVersionDistant(ContextBase contexte, string adresseCible, string etiquetteBdd, string clientConfiguration, Dictionary<string, List<string>> dicoRadicalAppli)
        {
            BusinessResult result = new BusinessResult();
            var businessResult = ObtenirServiceProviderDistant(contexte, adresseCible, etiquetteBdd, clientConfiguration);
            result.Merge(businessResult);
            if (businessResult.IsSuccess && businessResult.Value != null)
            {
                // The provider is disposed first and its ClientContext after it, because nested
                // usings unwind in reverse order.
                using (businessResult.Value.ClientContext)
                using (businessResult.Value)
                {
                    var appDirserv = businessResult.Value.GetService<Lanlavik.ServiceModel.ApplicationDirectory.IApplicationDirectoryServiceV1>();
                    try
                    { 
                    var cartoResult = appDirserv.GetFullCartography();
                    if (cartoResult.IsSuccess && cartoResult.Value != null && cartoResult.Value.Postes != null)
                    {
                        // The machine is matched on MachineAddress against adresseCible, ignoring
                        // case. The first entry that also has ApplicationHosts is used; when none
                        // matches, the dictionary is left unchanged.
                        var posteAdressecible = cartoResult.Value.Postes
                                                .FirstOrDefault(p => string.Equals(p.MachineAddress, adresseCible, StringComparison.OrdinalIgnoreCase)
                                                && p.ApplicationHosts != null);
                        if (posteAdressecible != null)
                        {
                            List<string> lVersion = null;
                            foreach (ApplicationHostV1 appHost in posteAdressecible.ApplicationHosts)
                            {
                                if (dicoRadicalAppli.ContainsKey(appHost.ApplicationName))
                                {
                                    // After ContainsKey the lookup succeeds, so a new list is
                                    // created only for a null value.
                                    if (!dicoRadicalAppli.TryGetValue(appHost.ApplicationName, out lVersion) || lVersion == null)
                                    {
                                        lVersion = new List<string>();
                                    }
                                    lVersion.Add(appHost.ApplicationVersion);
                                    dicoRadicalAppli[appHost.ApplicationName] = lVersion;
                                }
                            }
                        }
                    }
                    }
                    catch (CommunicationException ex)
                    {
                        result.AddError(BusinessErrorKinds.DeploymentRef.DeploymentRefBase, ex.Message);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Never reports a failure itself: the result carries a new provider, and exceptions from
        /// construction or configuration loading propagate to the caller.
        /// </summary>
        public static BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtenirServiceProviderDistant(ContextBase contexte, string adresseServeur, string etiquetteBdd, string clientConfiguration, string versionCible)
        {
            BusinessResult<Lanlavik.ServiceModel.ServiceProvider> resultat = new BusinessResult<Lanlavik.ServiceModel.ServiceProvider>();
            Lanlavik.Progiciel.ServiceModel.ClientContext clientContext = new Lanlavik.Progiciel.ServiceModel.ClientContext();
            clientContext.CopyFrom(contexte);
            // The copied context keeps the caller's settings but takes etiquetteBdd as its dataset
            // label and loses its database name. A blank clientConfiguration falls back to the
            // default consume configuration name from SetupParameters.
            clientContext.DataSetLabel = etiquetteBdd;
            //Vider la base 
            clientContext.DataBaseName = string.Empty;
            //Configuration du client utiilise pour consommer le service distant 
            //(ici on utilise la conf par defaut) 
            string defaultConfiguration = clientConfiguration.IsNullOrEmpty() ? SetupParameters.Default.Service.DefaultConsumeConfigurationName : clientConfiguration;

            resultat.Value = new Lanlavik.ServiceModel.ServiceProvider(defaultConfiguration, Lanlavik.ServiceModel.Configuration.ConfigurationType.Local, clientContext, false);

            // The address override is registered before LoadDefaultConfig, so events raised while
            // that configuration loads reach it.
            Lanlavik.ServiceModel.IServiceProviderManagementEvents evenements = new SurchargeAddresseServeur(adresseServeur, versionCible);
            resultat.Value.RegisterManagementEvents(evenements);

            resultat.Value.LoadDefaultConfig(true);

            return resultat;
        }
        public static BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtenirServiceProviderDistant(ContextBase contexte, string adresseServeur, string etiquetteBdd, string clientConfiguration)
        {
            // An empty version leaves each deployment group's configured version unchanged.
            return ObtenirServiceProviderDistant(contexte, adresseServeur, etiquetteBdd, clientConfiguration, string.Empty);
        }
        /// <summary>
        /// Gère un client Wcf pour tous les contacts et toutes les operations
        /// </summary>
        private class SurchargeAddresseServeur : Lanlavik.ServiceModel.IServiceProviderManagementWcfEvents
        {
            /// <summary>
            /// An empty _contractName matches every contract, which is what the two-argument
            /// constructor produces.
            /// </summary>
            readonly string _contractName;
            readonly string _address;
            readonly string _version;

            public SurchargeAddresseServeur(string contractName, string address, string version)
            {
                _contractName = contractName;
                _address = address;
                _version = version;               
            }

            public SurchargeAddresseServeur(string address, string version)
                : this(string.Empty, address, version)
            {
            }

            /// <summary>
            /// For each group, every contract equal to _contractName (ignoring case), or every
            /// contract when _contractName is empty, sets the group's MachineAddress to _address.
            /// It also sets Version to _version unless that is blank. A group with several matches
            /// gets the same values again, and a group with no matching contract is left as it is.
            /// A null sequence is ignored.
            /// </summary>
            public void ClientConfigurationConfigLoading(IEnumerable<DeploymentGroupConfig> deploymentGroupConfiguration)
            {
                if (deploymentGroupConfiguration == null)
                    return;

                foreach (var depGroupModif in deploymentGroupConfiguration)
                {
                    foreach (string contractName in depGroupModif.Contracts)
                    {
                        if (string.IsNullOrEmpty(_contractName) || string.Equals(contractName, _contractName, StringComparison.OrdinalIgnoreCase))
                        {
                            depGroupModif.MachineAddress = _address;
                            if (!string.IsNullOrWhiteSpace(_version))
                            {
                                depGroupModif.Version = _version;
                            }
                        }
                    }
                }
            }

            public void UnhandledServiceException(Lanlavik.ServiceModel.UnhandledServiceException ex)
            {
            }
        }
    }
}
