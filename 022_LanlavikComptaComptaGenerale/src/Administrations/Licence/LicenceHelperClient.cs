using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.GI.External.Licence;
using Lanlavik.IO;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    /// <summary>
    /// Classe d'aide à la gestion des licences pour le client de comptabilité
    /// </summary>
    public static class LicenceHelperClient
    {
        #region Public
        /// <summary>
        /// Effectue la mise à jour de la licence secondaire sur le PC serveur à partir de celle du serveur maitre, puis télécharge le fichier correspondant.<br/>
        /// Le service utilisé est le service ILicenceStreamingService.
        /// </summary>
        /// <param name="repertoire">Répertoire où se trouvera le fichier si il sait à été généré avec succès</param>
        /// <returns>Une instance de <see cref="BusinessResult"/> qui indique le résultat de l'opération.</returns>
        public static BusinessResult GenereLicenceSecondaire(string repertoire)
        {
            var result = new BusinessResult();
            // Two separate proxies are obtained up front so the finally block can release both,
            // even when the accounting download fails before the external one is reached.
            var service = ServiceProviderHelper<ILicenceStreamingService>.Instance;
            var serviceExterne = ServiceProvider.Instance.GetService<ILicenceStreamingServiceV1>();
            try
            {
                using (StreamResponse responseStream = service.ObtientLicenceSecondaire())
                {
                    // The accounting response result is merged first, so a failure there is
                    // reported and the external licence is not requested at all.
                    result.Merge(responseStream.Br);
                    if (responseStream.Br.IsSuccess)
                    {
                        // The accounting file is written before the external call, so it stays on
                        // disk even if the external licence later fails; the file name is the
                        // domain id followed by "_CPTA.lic".
                        CreerFichierLicenceSecondaire(responseStream.Stream, repertoire, String.Empty, "_CPTA.lic");

                        //GI
                        var contextGi = new ExternalContextV1();
                        // The external service takes its own context type, so the current client
                        // context is copied into it rather than passed directly.
                        ClientContext.Current.CopyToExternalContext(contextGi);
                        var parametresGi = new LicenceSecondaireParametres { Contexte = contextGi };
                        using (var sslResponseStreamGi = serviceExterne.ObtientLicenceSecondaire(parametresGi))
                        {
                            if (sslResponseStreamGi.BusinessResult.IsSuccess)
                            {
                                // With an empty prefix, both files share the domain id as their
                                // stem and differ only by suffix, for example 12_CPTA.lic and
                                // 12_GI.lic.
                                CreerFichierLicenceSecondaire(sslResponseStreamGi.Stream, repertoire, String.Empty, "_GI.lic");
                            }
                            else
                            {
                                // An external failure adds an error to the shared result but
                                // leaves the accounting file already written in place.
                                result.AddError(sslResponseStreamGi.BusinessResult.ErrorId, sslResponseStreamGi.BusinessResult.ErrorMessage);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Both proxies are released in every case, including when an exception is thrown
                // by a call or by a file write.
                ServiceStreamingHelper.LibererServiceStreaming(service);
                ServiceStreamingHelper.LibererServiceStreamingExterne(serviceExterne);
            }
            return result;
        }

        /// <summary>
        /// Effectue la mise à jour de la licence secondaire sur le PC serveur à partir de celle du serveur maitre. Cette dernière est alors téléchargée pour créer le fichier correspondant.<br/>
        /// Le service utilisé est le service ILicenceStreamingService.
        /// </summary>
        /// <param name="repertoire">Répertoire où se trouvera le fichier si il sait à été généré avec succès</param>
        /// <returns>Une instance de <see cref="BusinessResult"/> qui indique le résultat de l'opération.</returns>
        public static BusinessResult ControlerLicenceSecondaireDepuisServeurMaitre(string repertoire)
        {
            var result = new BusinessResult();
            var service = ServiceProviderHelper<ILicenceStreamingService>.Instance;
            try
            {
                using (StreamResponse parametres = service.ObtenirLicenceSecondaire(new MettreAJourLicenceParameters()))
                {
                    result.Merge(parametres.Br);
                    if ((result.IsSuccess)
                        && (parametres != null)
                        && (parametres.Stream != null))
                    {
                        // Bracketing the domain id gives a name such as [12]_CPTA.lic, distinct
                        // from the name GenereLicenceSecondaire writes in the same folder.
                        CreerFichierLicenceSecondaire(parametres.Stream, repertoire, "[", "]_CPTA.lic");
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
            return result;
        }

        /// <summary>
        /// Vérifie si la licence est une licence secondaire et si elle est à mettre à jour contre le principal si c'est le cas
        /// et que l'utilisateur configuré peut mettre à jour la licence.
        /// </summary>
        /// <param name="licenceCourante">La licence dont on veut vérifier la mise à jour et rendre la secondaire si installée</param>
        /// <returns>Un objet <see cref="BusinessResult{T}"/> contenant un booléen <c>Value</c> indiquant si la licence doit être remplacée par une secondaire</returns>
        public static BusinessResult<bool> IntegrerLicenceSecondaireDepuisMaj(InstalledLicenceBase licenceCourante)
        {
            // Value stays false unless the folder held at least one licence file and every file
            // was processed without error.
            BusinessResult<bool> result = new BusinessResult<bool> { Value = false };
            string repertoire = ApplicationHelper.CheminRepertoireMaj;
            List<string> fichiers = new List<string>();

            // Only files at the top level of the update folder that end in .lic are considered; a
            // missing folder means the list stays empty.
            string criteresRecherche = String.Format(CultureInfo.InvariantCulture, "*.lic");
            if (Directory.Exists(repertoire))
            {
                fichiers.AddRange(Directory.GetFiles(repertoire, criteresRecherche, SearchOption.TopDirectoryOnly));
            }

            if (fichiers.HasElement())
            {
                var provider = new LicenceProvider();

                foreach (string fichier in fichiers)
                {
                    BusinessResult operationResult;
                    PurchasedLicence licenceTestee = provider.GetPurchasedLicenceFromFile(fichier, out operationResult);
                    // Read errors are merged into the overall result, so an unreadable file ends
                    // the loop at the check below.
                    result.Merge(operationResult);

                    if ((operationResult.IsSuccess) && licenceTestee != null && (licenceTestee.Licence != null))
                    {
                        // A licence without an expiration date is not integrated, but the file is
                        // still deleted once the result is successful.
                        if (licenceTestee.Licence.ExpirationDate.HasValue)
                        {
                            //Il existe un fichier de licence secondaire
                            if ((licenceCourante.ExpirationDate.HasValue) && (DateHelper.ComparesDates(licenceTestee.Licence.ExpirationDate, licenceCourante.ExpirationDate) > 0))
                            {
                                //Si oui et il est plus à jour que la licence actuelle, il est remplacé.
                                result.Merge(IntegrerLicenceSecondaireDepuisFichier(fichier));
                            }
                        }
                        //else -> elle a été intégrée ou il s'agit d'une principale -> pas à traiter
                    }

                    // On failure the loop stops before deleting, so the failing file and every
                    // file after it remain in the folder for a later attempt.
                    if (!(result.IsSuccess)) //Si erreur : on sort de la boucle
                    {
                        break;
                    }
                    //On n'efface le fichier que s'il a été traité
                    File.Delete(fichier);
                }
                
                // Si on a pas eu de problème => la licence a été/pas remplacé
                if (result.IsSuccess)
                {
                    // True means the folder was processed without error, whether or not a newer
                    // licence was actually integrated.
                    result.Value = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Vérifie que la licence du poste est valide.
        /// </summary>
        /// <param name="estLicencePerimee">Licence périmée</param>
        /// <param name="dernierPortADDistant">Dernier port AD</param>
        /// <param name="licenceATester">Licence à comparer à celle du serveur maitre</param>
        /// <returns>Une instance de <see cref="BusinessResult"/> qui indique le résultat de l'opération.</returns>
        public static BusinessResult<bool> ControlerLicencePoste(bool estLicencePerimee, int? dernierPortADDistant, InstalledLicenceBase licenceATester)
        {
            BusinessResult<bool> result = new BusinessResult<bool> { Value = false };

            // Dans certains cas, la licence est secondaire (indegrable au démarrage si les services ne sont pas démarrés) 
            if (licenceATester.IsSecondaryLicence)
            {
                // Pending update files are integrated first; only when none were processed does
                // the check fall through to the server update below.
                BusinessResult<bool> operationResult = IntegrerLicenceSecondaireDepuisMaj(licenceATester);
                result.Merge(operationResult);
                if (operationResult.IsSuccess)
                {
                    result.Value = operationResult.Value;
                    if (!(operationResult.Value))
                    {
                        // The server is contacted only for an expired licence, or when the licence
                        // rules ask for an update without the 24-hour condition.
                        if (estLicencePerimee || LicenceRules.EstLicenceAMettreAJour(licenceATester, false))
                        {
                            result.Merge(ControlerEtMAJLicencePoste(dernierPortADDistant, licenceATester));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Effectue la mise à jour de la licence secondaire sur le PC poste à partir de celle du serveur maitre
        /// </summary>
        /// <param name="dernierPortADDistant">dernier port AD</param>
        /// <param name="licenceATester">à comparer à celle du serveur maitre</param>
        /// <returns>Une instance de <see cref="BusinessResult"/> qui indique le résultat de l'opération.</returns>
        public static BusinessResult ControlerEtMAJLicencePoste(int? dernierPortADDistant, InstalledLicenceBase licenceATester = null)
        {
            var result = new BusinessResult();

            // The licence installed in the client context takes priority; the licence passed in is
            // used only when the context has none.
            InstalledLicenceBase installedLicence = ClientContext.Current.InstalledLicence;

            if (installedLicence == null)
            {
                installedLicence = licenceATester;
            }

            // On effectue le contrôle de licence sur le module installé sur le poste pour le mettre à jour s'il est secondaire au bout de 24h
            if (LicenceRules.EstLicenceAMettreAJour(installedLicence, true))
            {
                // Without an authenticated user the login sent is an empty string.
                var parameters = new MettreAJourLicenceParameters { CodeUtilisateur = ClientContext.Current.AuthenticatedUser != null ? ClientContext.Current.AuthenticatedUser.Login : String.Empty, PortIsAd = dernierPortADDistant };

                var clientContext = ClientContext.Current;
                if (clientContext.InstalledLicence == null)
                {
                    // With no installed licence, a cloned context carries the client id of the
                    // licence passed in, so the shared context is not altered; licenceATester must
                    // then be non-null.
                    clientContext = clientContext.Clone();
                    clientContext.ClientId = licenceATester.ClientId;
                    // A dedicated provider is built on the cloned context and disposed once the
                    // call is done, instead of using the shared instance.
                    using (var serviceProvider = new ServiceProvider(clientContext))
                    {
                        var service = serviceProvider.GetService<ILicenceStreamingService>();
                        try
                        {
                            var responseStream = service.MettreAJourLicence(parameters);
                            result.Merge(responseStream.Br);
                        }
                        finally    // On libère les services de proxy quels qu'ils soient
                        {
                            ServiceStreamingHelper.LibererServiceStreaming(service);
                        }
                    }
                }
                else
                {
                    var service = ServiceProviderHelper<ILicenceStreamingService>.Instance;
                    try
                    {
                        var responseStream = service.MettreAJourLicence(parameters);
                        result.Merge(responseStream.Br);
                    }
                    finally    // On libère les services de proxy quels qu'ils soient
                    {
                        ServiceStreamingHelper.LibererServiceStreaming(service);
                    }
                }
            }
            return result;
        }
        #endregion Public

        #region Private
        /// <summary>
        /// Crée le fichier de licence suite à la récupération depuis le serveur maitre
        /// </summary>
        /// <param name="licence">Flux du fichier de licence</param>
        /// <param name="repertoire">Répertoire du fichier de licence secondaire</param>
        /// <param name="prefixeNom">Préfixe du nom de la licence secondaire</param>
        /// <param name="suffixeNom">Suffixe du nom de la licence secondaire</param>
        private static void CreerFichierLicenceSecondaire(Stream licence, string repertoire, string prefixeNom, string suffixeNom)
        {
            // FileMode.Create overwrites any existing file of the same name, so each download
            // replaces the previous one.
            using (FileStream file = new FileStream(Path.Combine(repertoire, prefixeNom + ClientContext.Current.DomainId.ToString(CultureInfo.InvariantCulture) + suffixeNom), FileMode.Create, FileAccess.Write))
            {
                StreamHelper.CopyStream(licence, file);
            }
        }

        /// <summary>
        /// Effectue la mise à jour de la licence secondaire sur le PC serveur à partir de celle du serveur maitre.
        /// Cette dernière est chargée depuis le fichier situé sur le serveur
        /// </summary>
        /// <param name="fichier">fichier à envoyer</param>
        /// <returns>Une instance de <see cref="BusinessResult"/> qui indique le résultat de l'opération.</returns>
        public static BusinessResult IntegrerLicenceSecondaireDepuisFichier(string fichier)
        {
            BusinessResult result = new BusinessResult();
            // The stream is opened before the service call and is disposed in the finally block
            // below, after the call has read it.
            FileStream fileStreamClient = File.OpenRead(fichier);

            IntegrationLicSecStreamParameters parameters = new IntegrationLicSecStreamParameters
                                                           {
                                                               InStream = fileStreamClient,
                                                               Fichier = fichier,
                                                               CodeUtilisateur =
                                                                   ClientContext.Current.AuthenticatedUser != null
                                                                       ? ClientContext.Current.AuthenticatedUser.Login
                                                                       : String.Empty
                                                           };

            var service = ServiceProviderHelper<ILicenceStreamingService>.Instance;
            try
            {
                // Only the business result of the integration is kept; the rest of the response is
                // not used.
                result.Merge(service.IntegrerLicenceSecondaire(parameters).Br);
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
                fileStreamClient.Dispose();
            }
            return result;
        }
        #endregion Private
    }
}
