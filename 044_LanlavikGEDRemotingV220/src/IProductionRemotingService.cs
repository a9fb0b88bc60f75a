using Lanlavik.Runtime.Remoting;
using System;
using System.Collections.Generic;

namespace Lanlavik.GED.Remoting.V2_20
{
    #region INTERFACE

    /// <summary>
    /// Interface du service d'utilisation de @UIS.
    /// </summary>
    public interface IProductionRemotingService : IRemotingServiceBase, IRemotingDeferSave
    {
        #region Classement

        /// <summary>
        /// Enregistrer un <see cref="RemotingDocument"/>.
        /// </summary>
        /// <param name="classement"><see cref="RemotingClassement"/> Le classement au document doit être enregistré.</param>
        /// <param name="proprietesRecherche">Métadonnées à utiliser.</param>
        /// <param name="fichier"><see cref="RemotingFichier"/> Fichier à stocké dans @UIS.</param>
        /// <param name="proprietes">Les propriétés à associés au document.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre d'interprétation du <see cref="RemotingDocument"/> retourné.</param>
        /// <param name="proprietesRetour">Filtre sur les métadonnées associés dans le document retourné.</param>
        /// <param name="remotingBR">Business result retourné.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/> enregistré.</returns>
        RemotingDocument EnregistrerDocument(RemotingClassement classement, RemotingPropriete proprietesRecherche, RemotingFichier fichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Enregistrer un <see cref="RemotingDocument"/> avec lien vers un autre classement.
        /// </summary>
        /// <param name="nullableId"><see cref="Guid"/> Identifiant. Laisser à <c>null</c> ou <c>Guid.Empty</c> pour créer un nouveau document.</param>
        /// <param name="classement"><see cref="RemotingClassement"/> Le classement au document doit être enregistré.</param>
        /// <param name="fichier"><see cref="RemotingFichier"/> Fichier à stocké dans @UIS.</param>
        /// <param name="proprietes">Les propriétés à associés au document.</param>
        /// <param name="lienClassement">Classement vers le doc associé.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre d'interprétation du <see cref="RemotingDocument"/> retourné.</param>
        /// <param name="proprietesRetour">Filtre sur les métadonnées associés dans le document retourné.</param>
        /// <param name="remotingBR">Business result retourné.</param>
        /// <returns>Retourne le <see cref="RemotingDocument"/> enregistré.</returns>
        RemotingDocument EnregistrerDocumentAvecLien(Guid? nullableId, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention de documents avec une liste d'identifiants <see cref="Guid"/>.
        /// </summary>
        /// <param name="ids">Liste d'identifiants.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre d'interprétation du <see cref="RemotingDocument"/> retourné.</param>
        /// <param name="proprietesRetour">Filtre sur les métadonnées associés dans le document retourné.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne un <see cref="ICollection{TEntity}"/> de <see cref="RemotingDocument"/>.</returns>
        IEnumerable<RemotingDocument> RechercherDocument(IEnumerable<Guid> ids, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention de documents avec un <see cref="RemotingClassement"/> et <see cref="RemotingPropriete"/>.
        /// </summary>
        /// <param name="classement">Classement dont fait partie les documents recherchés.</param>
        /// <param name="proprietesRecherche">Propriétés pour affiner la recherche.</param>
        /// <param name="filtreDetailDocumentValeur">Filtre d'interprétation du <see cref="RemotingDocument"/> retourné.</param>
        /// <param name="proprietesRetour">Filtre sur les métadonnées associés dans le document retourné.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne un <see cref="ICollection{TEntity}"/> de <see cref="RemotingDocument"/>.</returns>
        IEnumerable<RemotingDocument> RechercherDocument(RemotingClassement classement, RemotingPropriete proprietesRecherche, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        #endregion Classement
    }

    #endregion INTERFACE
}
