using System;

namespace Lanlavik
{
    /// <summary>
    /// Permet à Dispose d'etre aprelé sur un objet contenu dans un using(xxx){}
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        #region IDisposable Members

        private bool _disposed;

        /// <summary>
        /// Constructeur
        /// </summary>
        public DisposableBase()
        {
            _disposed = false;
        }

        /// <summary>
        /// Libère les ressources managées et non managées de l'objet.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after cleanup keeps the finalizer from running
            // Dispose(false) later.
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Later calls do nothing, so Dispose may be called more than once.
            if (!_disposed)
            {
                // Managed cleanup runs only from Dispose(). The finalizer passes false and runs
                // only the unmanaged override.
                if (disposing)
                {
                    DisposeManagedResources();
                }
                DisposeUnmanagedResources();
            }
            _disposed = true;
        }

        /// <summary>
        /// Dispose toutes les resources Managé
        /// </summary>
        protected virtual void DisposeManagedResources()
        {

        }

        /// <summary>
        /// Dispose toutes les resources Unmanagé
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {

        }

        /// <summary>
        /// Destructeur
        /// </summary>
        ~DisposableBase()
        {
            Dispose(false);
        }

        #endregion
    }
}
