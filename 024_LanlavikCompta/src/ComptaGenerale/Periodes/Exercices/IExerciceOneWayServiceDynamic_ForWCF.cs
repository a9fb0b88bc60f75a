/*
 * Declares a WCF contract of fire-and-forget operations on fiscal years. Each is marked IsOneWay,
 * so the caller receives no reply and no fault once the message is sent.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    [ServiceContract(Name = "IExerciceOneWayService")]
    [StandardFaults]
    public interface IExerciceOneWayServiceDynamic_ForWCF
    {
        /// <summary>
        /// WCF rejects one-way operations that return a value, so every method here must stay void
        /// with no out parameter.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void MettreAJourNbEcriMvtExerciceGI(Guid dossierId);

        [OperationContract(IsOneWay = true)]
        void HarmoniserListeExercicesGI(string codeDossier);

        [OperationContract(IsOneWay = true)]
        void SupprimerExerciceClos(Guid dossierId, Guid exerciceId, Guid rapportId);
        /// <summary>
        /// Supprimer l'exercice ouvert le plus récent du dossier.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SupprimerDernierExerciceActif(Guid dossierId, Guid exerciceId, Guid rapportId);
    }
}
