using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.InternalProtection;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Licence
{
    /// <summary>
    /// Fournit des fonctions helpers pour les licences partenaires.
    /// </summary>
    public static class PartnersLicencesHelper
    {
        #region Methods
        /// <summary>
        /// Met a jour la base de donnees d'ISAlicences avec les licences partenaires si elles sont apres la derniere license mise
        /// a jour.
        /// </summary>
        /// <param name="providerClientId">Id du client coté fournisseur pour lequels les licences partenaires seront tente d'etre mis a joure.</param>
        /// <param name="applicationName">Application pour laquelle les licences partenaires seront mise a jour.</param>
        /// <param name="domainId">Domaine.</param>
        /// <param name="br">Contient le resultat de la mis a jour.</param>
        public static void Update(string providerClientId, string applicationName, int domainId, out BusinessResult br)
        {
            // groupLength is passed by ref to GetProviderPartnersLicences, which may replace this
            // default of 1 with the batch size to download per call.
            br = new BusinessResult();
            int groupLength = 1; // Nombre de licence a retourner a la fois.

            BusinessResult getBr = null;
            var updatableLicenceIdCollection = PurchasedLicenceProvider.GetProviderPartnersLicences(
                providerClientId,
                applicationName,
                domainId,
                MustConnectDirectly(),
                PurchasedLicenceServiceHelper.GetProviderPartnersLicencesDirectly,
                PurchasedLicenceServiceHelper.GetProviderPartnersLicencesThroughServiceLayer,
                ref groupLength,
                ref getBr);
            // getBr is dereferenced below without a null check, so the provider is expected to
            // always assign it.
            br.Merge(getBr);

            BusinessResult serviceBr = null;
            if (getBr.IsSuccess)
            {
                // Each batch takes the first groupLength ids; the loop ends only when the
                // collection is emptied by the removals below.
                List<int> idsNeedsToBeDownloaded = updatableLicenceIdCollection.Take(groupLength).ToList();
                while (idsNeedsToBeDownloaded.Count > 0)
                {
                    var parms = new Collection<int>();
                    foreach (int id in idsNeedsToBeDownloaded)
                    {
                        // Removing each id before the download means a failed batch is not
                        // retried, which keeps the loop from spinning on the same ids.
                        updatableLicenceIdCollection.Remove(id);
                        parms.Add(id);
                    }

                    // on va recuperer la licence correspondant au paramètre encrypté. On va l'envoyer pour récupérer la licence.
                    var stream = PurchasedLicenceProvider.GetLicences(
                        parms,
                        MustConnectDirectly(),
                        PurchasedLicenceServiceHelper.GetLicencesDirectly,
                        PurchasedLicenceServiceHelper.GetLicencesThroughServiceLayer,
                        ref serviceBr);

                    
                    // Download failures are merged but do not stop the loop; the next batch is
                    // still attempted.
                    br.Merge(serviceBr);

                    if (serviceBr.IsSuccess)
                    {
                        // The returned stream may be positioned at its end after transfer, so it
                        // is rewound before the filer reads from it.
                        stream.Seek(0, SeekOrigin.Begin);
                        var licencesFiler = new LicencesFilerBase(stream);
                        int id = 0;
                        // GetNextLicence sets id to the licence just read and returns null when
                        // the stream holds no more licences.
                        var lic = licencesFiler.GetNextLicence(ref id);
                        while (lic != null)
                        {
                            // An empty licence is only traced, not added to br, so it never
                            // surfaces as a violation to the caller.
                            if (lic.Length <= 0)
                            {
                                var exc = new EndOfStreamException(string.Format(
                                    CultureInfo.InvariantCulture,
                                    "{0}: {1}. {2}",
                                    "PartnersLicencesHelper.Update",
                                    "Impossible de metre à jour la licence. Le webservice a retourné un flux vide. LicenceId=" + id,
                                    "Cette erreur ne sera pas propagée dans l'application."));
                                Trace.Write(exc);
                            }
                            else
                            {
                                var pms = new InstallLicenceParameters(); // on essaye d'installer la licence.
                                pms.InStream = lic;
                                var response = ServiceProviderHelper<IInstalledLicenceService>.Instance.InstallLicence(pms);
                                // Violations from installation, such as locks, are merged so they
                                // reach the caller.
                                br.Merge(response.Br); // les éventuels verrous remontot à l'application.
                            }
                            // Advancing here rather than inside the else keeps an empty licence
                            // from stalling the loop.
                            lic = licencesFiler.GetNextLicence(ref id);
                        } // while (lic != null).
                    }

                    idsNeedsToBeDownloaded = updatableLicenceIdCollection.Take(groupLength).ToList();
                } // while (idsNeedsToBeDownloaded.Count > 0).
            }

            // On modifie les violations

            if ((br != null) && !br.IsSuccess)
            {
                // On failure every violation keeps its level and kind but loses its message text.
                foreach (BusinessViolation bv in br.Violations)
                {
                    bv.Message = null;
                }
            }
        } 


        private static bool MustConnectDirectly()
        {
            // An unset setting counts as false, so the default path goes through the service
            // layer.
            if (Lanlavik.Configuration.SetupParameters.Default.Client.UseBellatroLicenceDirectlyFromClient.GetValueOrDefault())
            {
                return true;
            }

            return false;
        }


        #endregion
    }
}
