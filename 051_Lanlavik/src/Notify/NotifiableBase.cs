using System;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.Notify
{
    /// <summary>
    /// Base des destinataires de notifications : cumule les erreurs reçues dans
    /// <see cref="BusinessResult"/> et retient la demande d'arrêt.
    /// </summary>
    /// <typeparam name="T">Type des notifications.</typeparam>
    public abstract class NotifiableBase<T> : INotifiable<T>
    {
        private readonly BusinessResult _businessResult = new BusinessResult();
        private volatile bool _isCancellationRequested;

        /// <summary>
        /// Résultat cumulé des erreurs reçues.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }

        /// <summary>
        /// Indique si l'arrêt du traitement a été demandé.
        /// </summary>
        public bool IsCancellationRequested
        {
            get { return _isCancellationRequested; }
        }

        public abstract void OnNext(T value);

        public abstract void OnProgress(int percentage, EtatTraitement etat, string detail);

        /// <summary>
        /// Ajoute les violations de <paramref name="businessResult"/> au résultat cumulé.
        /// </summary>
        public virtual void OnError(BusinessResult businessResult)
        {
            if (businessResult != null)
            {
                _businessResult.Merge(businessResult);
            }
        }

        /// <summary>
        /// Ajoute l'exception au résultat cumulé comme erreur.
        /// </summary>
        public virtual void OnError(Exception exception, T value)
        {
            if (exception != null)
            {
                _businessResult.AddError(0, exception.Message);
            }
        }

        /// <summary>
        /// Demande l'arrêt du traitement, qui le lit par <see cref="IsCancellationRequested"/>.
        /// </summary>
        public virtual void Cancellation()
        {
            _isCancellationRequested = true;
        }
    }
}
