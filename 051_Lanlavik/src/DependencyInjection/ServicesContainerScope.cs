/*
 * Replaces the shared ServicesContainer.Instance with a newly created container until the scope is
 * disposed, then puts back the instance that was current when the scope was created.
 */
using System;

namespace Lanlavik.DependencyInjection
{
    public class ServicesContainerScope : IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the instance from
        /// before PushInstance replaced it.
        /// </summary>
        private readonly ServicesContainer _originalServicesContainer = ServicesContainer.Instance;
        private ServicesContainer _currentServicesContainer;

        public ServicesContainerScope()
        {
            var servicesContainer = new ServicesContainer();
            PushInstance(servicesContainer);
        }

        public ServicesContainer ServicesContainer => _currentServicesContainer;

        private void PushInstance(ServicesContainer servicesContainer)
        {
            _currentServicesContainer = servicesContainer;
            ServicesContainer.Instance = _currentServicesContainer;
        }

        private void PopInstance()
        {
            ServicesContainer.Instance = _originalServicesContainer;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool dispose)
        {
            // The flag makes a repeated Dispose a no-op, so the original instance is restored once
            // only.
            if (!_disposed)
            {
                _disposed = true;

                PopInstance();
            }
        }
    }
}
