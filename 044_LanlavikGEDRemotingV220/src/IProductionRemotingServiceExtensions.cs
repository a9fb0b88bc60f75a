using Lanlavik.Runtime.Remoting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.GED.Remoting.V2_20
{
    #region CLASS

    /// <summary>
    /// Classe d'extension de la service d'accès aux documents.
    /// </summary>
    public static class IProductionRemotingServiceExtensions
    {
        /// <summary>
        /// Récup des métadonnées en informations.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="nullableId"><see cref="Guid"/> Identifiant. Laisser à <c>null</c> ou <c>Guid.Empty</c> pour créer un nouveau document.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="informationsFichier">Informations du fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, Guid? nullableId, RemotingClassement classement, FileInfo informationsFichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // No linked filing is made through this overload; the call goes to the linked variant
            // with a null link so that all FileInfo saves share one path.
            RemotingClassement lienClassement = null;

            // The id is forwarded unchanged, so null or Guid.Empty creates a new document and any
            // other value targets an existing one.
            return EnregistrerDocumentAvecLien(remotingService, nullableId, classement, informationsFichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récup des métadonnées en informations à partir du nom complet du fichier.
        /// </summary>
        /// <param name="remotingService">Service d'extension.</param>
        /// <param name="nullableId"><see cref="Guid"/> Identifiant. Laisser à <c>null</c> ou <c>Guid.Empty</c> pour créer un nouveau document.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="nomCompletFichier">Nom complet du fichier à contrôler.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/>.</returns>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, Guid? nullableId, RemotingClassement classement, string nomCompletFichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // The link is null here, so the document is filed without a link to another filing.
            RemotingClassement lienClassement = null;

            // An empty path is rejected by the callee with ArgumentNullException, not reported
            // through remotingBR.
            return EnregistrerDocumentAvecLien(remotingService, nullableId, classement, nomCompletFichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récup des métadonnées en informations à partir la source du contenu.
        /// </summary>
        /// <param name="remotingService">Service d'extension.</param>
        /// <param name="nullableId"><see cref="Guid"/> Identifiant. Laisser à <c>null</c> ou <c>Guid.Empty</c> pour créer un nouveau document.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="fichier">Le fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, Guid? nullableId, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // The link is left null, as in the other overloads without a link.
            RemotingClassement lienClassement = null;

            // This goes straight to the service contract, so no argument checks run here. A null
            // remotingService raises NullReferenceException here instead of ArgumentNullException.
            return remotingService.EnregistrerDocumentAvecLien(nullableId, classement, fichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récup des métadonnées en informations.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="informationsFichier">Informations du fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, RemotingClassement classement, FileInfo informationsFichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // These overloads take no id, so they always end in the id-less linked variant, which
            // passes a null id.
            RemotingClassement lienClassement = null;

            // The result is always a newly created document, never an update of an existing one.
            return EnregistrerDocumentAvecLien(remotingService, classement, informationsFichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récup des métadonnées en informations à partir du nom complet du fichier.
        /// </summary>
        /// <param name="remotingService">Service d'extension.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="nomCompletFichier">Nom complet du fichier à contrôler.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/>.</returns>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, RemotingClassement classement, string nomCompletFichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // The link is null, so the document is filed without a link to another filing.
            RemotingClassement lienClassement = null;

            // A null or empty path throws before any result is built, so remotingBR is never
            // assigned on that path.
            return EnregistrerDocumentAvecLien(remotingService, classement, nomCompletFichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récup des métadonnées en informations à partir la source du contenu.
        /// </summary>
        /// <param name="remotingService">Service d'extension.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="fichier">Le fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocument(this IProductionRemotingService remotingService, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // The link is null, so the document is filed without a link to another filing.
            RemotingClassement lienClassement = null;

            // The callee checks remotingService, classement and fichier and throws
            // ArgumentNullException when any of them is null.
            return EnregistrerDocumentAvecLien(remotingService, classement, fichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récup des métadonnées en informations.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="nullableId"><see cref="Guid"/> Identifiant. Laisser à <c>null</c> ou <c>Guid.Empty</c> pour créer un nouveau document.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="informationsFichier">Informations du fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="lienClassement">Classement vers le doc associé.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocumentAvecLien(this IProductionRemotingService remotingService, Guid? nullableId, RemotingClassement classement, FileInfo informationsFichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // This check sits outside the try so that a null argument reaches the caller as an
            // exception. Every later failure is folded into remotingBR instead.
            if (informationsFichier == null)
            {
                throw new ArgumentNullException("informationsFichier");
            }

            RemotingDocument result = null;
            // The result is created before the try, so the out value is always set once this point
            // is passed, even when the catch runs.
            remotingBR = new RemotingBusinessResult();

            try
            {
                // Building the RemotingFichier is where file-access failures surface, which is why
                // it sits inside the try.
                RemotingFichier remotingFile = new RemotingFichier(informationsFichier);

                RemotingBusinessResult remotingBRFichier;
                // A null remotingService raises NullReferenceException inside the try. It is then
                // reported as two ErreurNonGeree errors rather than thrown.
                result = remotingService.EnregistrerDocumentAvecLien(nullableId, classement, remotingFile, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBRFichier);
                // The service's own errors and warnings are copied into the result the caller
                // sees. Success therefore depends on both results.
                remotingBR.Merge(remotingBRFichier);
            }
            catch (Exception exc)
            {
                // A document returned before a later exception is discarded, so a null return
                // always comes with errors in remotingBR.
                result = null;

                // FullName is safe to read here because informationsFichier was checked for null
                // before the try.
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Une erreur [{0}] a été rencontré lors de l'accès au fichier {1}", exc.GetType().Name, informationsFichier.FullName));
                // The second entry holds the full exception text, including the stack trace. It
                // belongs to the same error kind as the summary line above it.
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("{0}", exc.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Récup des métadonnées sous forme d'un document en informations à partir du nom complet du fichier.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="nullableId"><see cref="Guid"/> Identifiant. Laisser à <c>null</c> ou <c>Guid.Empty</c> pour créer un nouveau document.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="nomCompletFichier">Nom complet du fichier à contrôler.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="lienClassement">Classement vers le doc associé.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/>.</returns>
        public static RemotingDocument EnregistrerDocumentAvecLien(this IProductionRemotingService remotingService, Guid? nullableId, RemotingClassement classement, string nomCompletFichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // An empty string is treated like null and also throws ArgumentNullException.
            if (string.IsNullOrEmpty(nomCompletFichier))
            {
                throw new ArgumentNullException("nomCompletFichier");
            }

            RemotingDocument result = null;
            remotingBR = new RemotingBusinessResult();

            try
            {
                // An invalid or unreadable path fails here and is turned into errors by the catch
                // below, not thrown.
                RemotingFichier remotingFile = new RemotingFichier(nomCompletFichier);

                RemotingBusinessResult remotingBRFichier;
                // The id is forwarded unchanged: null or Guid.Empty creates a document, any other
                // value updates one.
                result = remotingService.EnregistrerDocumentAvecLien(nullableId, classement, remotingFile, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBRFichier);
                remotingBR.Merge(remotingBRFichier);
            }
            catch (Exception exc)
            {
                // Any document obtained before the exception is dropped.
                result = null;

                // The message uses the path exactly as the caller gave it, which may be relative.
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Une erreur [{0}] a été rencontré lors de l'accès au fichier {1}", exc.GetType().Name, nomCompletFichier));
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("{0}", exc.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Récup des métadonnées sous forme d'un document en informations.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="informationsFichier">Informations du fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="lienClassement">Classement vers le doc associé.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocumentAvecLien(this IProductionRemotingService remotingService, RemotingClassement classement, FileInfo informationsFichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // A null FileInfo is thrown to the caller, while failures after this point go into
            // remotingBR.
            if (informationsFichier == null)
            {
                throw new ArgumentNullException("informationsFichier");
            }

            RemotingDocument result = null;
            remotingBR = new RemotingBusinessResult();

            try
            {
                RemotingFichier remotingFile = new RemotingFichier(informationsFichier);

                RemotingBusinessResult remotingBRFichier;
                // This goes through the id-less extension, which passes a null id, so the document
                // is always created. Its ArgumentNullException for a null service or classement is
                // thrown inside this try, so it comes back as an error in remotingBR rather than
                // as an exception.
                result = EnregistrerDocumentAvecLien(remotingService, classement, remotingFile, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBRFichier);
                // The callee's result is copied into the caller's result so its errors are not
                // lost.
                remotingBR.Merge(remotingBRFichier);
            }
            catch (Exception exc)
            {
                // A null return always comes with at least two ErreurNonGeree errors.
                result = null;

                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Une erreur [{0}] a été rencontré lors de l'accès au fichier {1}", exc.GetType().Name, informationsFichier.FullName));
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("{0}", exc.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Récup des métadonnées sous forme d'un document en informations à partir du nom complet du fichier.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="nomCompletFichier">Nom complet du fichier à contrôler.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="lienClassement">Classement vers le doc associé.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/>.</returns>
        public static RemotingDocument EnregistrerDocumentAvecLien(this IProductionRemotingService remotingService, RemotingClassement classement, string nomCompletFichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // An empty path throws just like a null one.
            if (string.IsNullOrEmpty(nomCompletFichier))
            {
                throw new ArgumentNullException("nomCompletFichier");
            }

            RemotingDocument result = null;
            remotingBR = new RemotingBusinessResult();

            try
            {
                RemotingFichier remotingFile = new RemotingFichier(nomCompletFichier);

                RemotingBusinessResult remotingBRFichier;
                // As with the FileInfo variant, argument errors raised by the callee are caught
                // below and reported instead of thrown.
                result = EnregistrerDocumentAvecLien(remotingService, classement, remotingFile, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBRFichier);
                remotingBR.Merge(remotingBRFichier);
            }
            catch (Exception exc)
            {
                result = null;

                // The failing path is reported exactly as it was supplied.
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Une erreur [{0}] a été rencontré lors de l'accès au fichier {1}", exc.GetType().Name, nomCompletFichier));
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("{0}", exc.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Récup des métadonnées sous forme d'un document en informations à partir la source du contenu.
        /// </summary>
        /// <param name="remotingService">Service d'extension.</param>
        /// <param name="classement">Classement du document.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="proprietes">Propriétés associées au document.</param>
        /// <param name="lienClassement">Classement vers le doc associé.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le document enregistré.</returns>
        public static RemotingDocument EnregistrerDocumentAvecLien(this IProductionRemotingService remotingService, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            #region Checks

            // These checks let the id-less variants fail early with a clear parameter name, before
            // the service call.
            if (remotingService == null)
            {
                throw new ArgumentNullException("remotingService");
            }

            if (classement == null)
            {
                throw new ArgumentNullException("classement");
            }

            if (fichier == null)
            {
                throw new ArgumentNullException("fichier");
            }

            #endregion

            // A null id means the service always creates a new document. Updating an existing one
            // needs the overload that takes nullableId.
            return remotingService.EnregistrerDocumentAvecLien(null, classement, fichier, proprietes, lienClassement, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);
        }

        /// <summary>
        /// Récupération d'un document à partir de son <see cref="Guid"/> identifiant.
        /// </summary>
        /// <param name="remotingService">Objet de service à étendre.</param>
        /// <param name="id"><see cref="Guid"/> Identifiant.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre de détail à appliquer au document retourné.</param>
        /// <param name="proprietesRetour">Filtre des propriétés à retourner.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/> recherché.</returns>
        public static RemotingDocument RechercherDocument(this IProductionRemotingService remotingService, Guid id, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR)
        {
            // Only the service is checked. The id is passed on even when it is Guid.Empty.
            if (remotingService == null)
            {
                throw new ArgumentNullException("remotingService");
            }

            RemotingDocument result = null;

            // The contract only offers a list search, so the single id is wrapped in a one-item
            // list.
            List<Guid> ids = new List<Guid>() { id };

            IEnumerable<RemotingDocument> remotingDocument = remotingService.RechercherDocument(ids, filtreDetailDocumentValeur, proprietesRetour, out remotingBR);

            // When the service reports failure or returns null, the method returns null and keeps
            // the service's errors.
            if (remotingBR.IsSuccess && (remotingDocument != null))
            {
                // The sequence is enumerated here and again by SingleOrDefault below.
                int count = remotingDocument.Count();
                // More than one match for one id is added to remotingBR as an error, and null is
                // returned. For example, 2 documents found gives "Trop de documents trouves [2]."
                if (count > 1)
                {
                    remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, string.Format("Trop de documents trouves [{0}].", count));
                }
                else
                {
                    // Zero matches gives null with a successful result, so a caller must test the
                    // return value, not only IsSuccess.
                    result = remotingDocument.SingleOrDefault();
                }
            }

            return result;
        }
    }

    #endregion CLASS
}
