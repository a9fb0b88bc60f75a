using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes
{
    /// <summary>
    /// Contract for the work notes attached to a client file. Every call except CreerNote and
    /// ModifierNote is keyed by the file id.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IBlocNotesService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger la liste des notes rattachées au dossier.
        /// </summary>
        /// <param name="dossierId">Le id du dossier.</param>
        /// <returns>La liste des notes.</returns>
        [OperationContract]
        BusinessResult<List<NoteDeTravail>> ChargerNotes(Guid dossierId);

        /// <summary>
        /// Méthode permettant de charger le nombre de notes actives rattachées au dossier.
        /// </summary>
        /// <param name="dossierId">Le id du dossier.</param>
        /// <returns>Le nombre de notes.</returns>
        [OperationContract]
        BusinessResult<int> NombreNotesActives(Guid dossierId);

        /// <summary>
        /// Méthode permettant de créer une note.
        /// </summary>
        /// <param name="note">La note à créer.</param>
        /// <returns>L'id de la note à créer.</returns>
        [OperationContract]
        BusinessResult<Guid> CreerNote(NoteDeTravail note);

        /// <summary>
        /// Méthode permettant de modifier une note existante.
        /// </summary>
        /// <param name="note">La note à modifier.</param>
        /// <returns>La note modifiée.</returns>
        [OperationContract]
        BusinessResult<NoteDeTravail> ModifierNote(NoteDeTravail note);

        /// <summary>
        /// Méthode permettant de supprimer une note.
        /// </summary>
        /// <param name="dossierId">Le id du dossier.</param>
        /// <param name="id">Le id de la note.</param>
        [OperationContract]
        BusinessResult SupprimerNote(Guid dossierId, Guid id);
    }
}
