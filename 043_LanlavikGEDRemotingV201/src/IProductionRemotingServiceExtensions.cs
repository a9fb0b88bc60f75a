/*
 * Wraps calls to the GED production service in simpler extension methods. The short
 * EnregistrerDocument overload passes a null identifier to the full one. The full one wraps the
 * local file in a RemotingFichier, calls EnregistrerDocumentAvecLien with no link, and turns any
 * exception into result errors and a null document. RechercherDocument queries with a one-element
 * id list and reduces the answer to at most one document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Formes simplifiées des appels du service de production de la GED (version 2.01).
    /// </summary>
    public static class IProductionRemotingServiceExtensions {

        /// <summary>
        /// Enregistre un nouveau document à partir d'un fichier local.
        /// </summary>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, RemotingClassement classement, FileInfo informationsFichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR) {
            return EnregistrerDocument(remotingService, null, classement, informationsFichier, proprietes, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Enregistre un fichier local comme nouvelle version du document <paramref name="nullableId"/>, ou
        /// comme nouveau document si l'identifiant est nul. Les erreurs d'accès au fichier vont au résultat.
        /// </summary>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, Guid? nullableId, RemotingClassement classement, FileInfo informationsFichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR) {
            // Checked before the try, so a null file throws to the caller; the catch block reads
            // informationsFichier.FullName and could not report it.
            if (informationsFichier == null) {
                throw new ArgumentNullException("informationsFichier");
            }

            RemotingDocument result = null;
            // Created before the try so the out parameter is always assigned and the catch block
            // has a result to add errors to.
            remotingBR = new RemotingBusinessResult();
            try {
                RemotingFichier remotingFile = new RemotingFichier(informationsFichier);
                RemotingBusinessResult remotingBRFichier;
                // The service fills its own result, which is merged in, so the caller sees the
                // service's errors in the same result as any caught below.
                result = remotingService.EnregistrerDocumentAvecLien(nullableId, classement, remotingFile, proprietes, null, filtreDetailDocumentValeur, proprietesRetour, out remotingBRFichier);
                remotingBR.Merge(remotingBRFichier);
            }
            catch (Exception exc) {
                // Reset because an exception thrown after the service call, such as in Merge,
                // would otherwise return a document alongside the errors.
                result = null;
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Une erreur [{0}] a été rencontré lors de l'accès au fichier {1}", exc.GetType().Name, informationsFichier.FullName));
                // The second error carries the full exception text, including the stack trace.
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("{0}", exc.ToString()));
            }
            return result;
        }

        /// <summary>
        /// Recherche un document par son identifiant : null si aucun ne correspond, une erreur si plusieurs.
        /// </summary>
        public static RemotingDocument RechercherDocument(this IProductionRemotingService remotingService, Guid id, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR) {
            if (remotingService == null) {
                throw new ArgumentNullException("remotingService");
            }

            RemotingDocument result = null;
            // The service searches by a list, so the single id is wrapped in one.
            IEnumerable<RemotingDocument> remotingDocuments = remotingService.RechercherDocument(new List<Guid>() { id }, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
            // On failure or a null sequence, result stays null and remotingBR is returned as the
            // service set it.
            if (remotingBR.IsSuccess && (remotingDocuments != null)) {
                // For example, 0 matches give null, 1 gives that document, and 3 give the error
                // "[3]" with a null result.
                int count = remotingDocuments.Count();
                if (count > 1) {
                    remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Trop de documents trouves [{0}].", count));
                }
                else {
                    result = remotingDocuments.SingleOrDefault();
                }
            }
            return result;
        }

    }

}
