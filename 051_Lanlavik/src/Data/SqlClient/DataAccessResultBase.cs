using System;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Résultat de l'exécution d'une commande : les erreurs SQL de l'exécution sont dans <see cref="BusinessResult"/>.
    /// </summary>
    public abstract class DataAccessResultBase : IDisposable
    {
        private readonly BusinessResult _businessResult;

        protected DataAccessResultBase(BusinessResult businessResult)
        {
            _businessResult = businessResult ?? new BusinessResult();
        }

        /// <summary>
        /// Erreurs de l'exécution de la commande.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
