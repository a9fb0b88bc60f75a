using System;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.Notify
{
    /// <summary>
    /// Suit un traitement : reçoit ses notifications, ses erreurs et son avancement, et peut lui
    /// demander de s'arrêter.
    /// </summary>
    /// <typeparam name="T">Type des notifications.</typeparam>
    public interface INotifiable<T>
    {
        /// <summary>
        /// Résultat cumulé des erreurs reçues.
        /// </summary>
        BusinessResult BusinessResult { get; }

        /// <summary>
        /// Indique si l'arrêt du traitement a été demandé.
        /// </summary>
        bool IsCancellationRequested { get; }

        /// <summary>
        /// Reçoit une notification.
        /// </summary>
        void OnNext(T value);

        /// <summary>
        /// Reçoit le résultat en erreur d'une étape.
        /// </summary>
        void OnError(BusinessResult businessResult);

        /// <summary>
        /// Reçoit une exception survenue pendant la notification <paramref name="value"/>.
        /// </summary>
        void OnError(Exception exception, T value);

        /// <summary>
        /// Reçoit l'avancement du traitement.
        /// </summary>
        void OnProgress(int percentage, EtatTraitement etat, string detail);

        /// <summary>
        /// Demande l'arrêt du traitement.
        /// </summary>
        void Cancellation();
    }
}
