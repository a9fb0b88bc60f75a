using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Runtime.InteropServices
{
    /// <summary>
    /// Objet .NET relié au monde natif par un connecteur : il reçoit les commandes du monde natif
    /// (<see cref="CallFromNativeWorld"/>) et lui en envoie (<see cref="ExecuteToNativeWorld(string, string)"/>).
    /// </summary>
    public abstract class NativeObjectBase : INativeAware, IDisposable
    {
        private INativeWorldConnector _nativeWorldConnector;

        protected NativeObjectBase()
        {
        }

        /// <summary>
        /// Indique si un connecteur au monde natif est défini.
        /// </summary>
        public bool IsConnected
        {
            get { return _nativeWorldConnector != null; }
        }

        /// <summary>
        /// Remplace le connecteur au monde natif : l'abonnement aux appels du monde natif passe de l'ancien
        /// au nouveau ; null déconnecte.
        /// </summary>
        public void SetNativeWorldConnector(INativeWorldConnector value)
        {
            if (value != _nativeWorldConnector)
            {
                if (IsConnected)
                {
                    _nativeWorldConnector.CallFromNativeWorld -= CallFromNativeWorld;
                }
                if (value != null)
                {
                    value.CallFromNativeWorld += CallFromNativeWorld;
                }
                _nativeWorldConnector = value;
            }
        }

        /// <summary>
        /// Traite une commande venue du monde natif ; le résultat est rendu dans <see cref="CallBackEventArgs.Result"/>.
        /// Par défaut, l'appel est confié à <see cref="CallFromNativeWorld(object, BusinessResultCallBackEventArgs)"/>,
        /// dont le résultat et le résultat métier sont recopiés dans <paramref name="e"/>.
        /// </summary>
        protected virtual void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            var args = new BusinessResultCallBackEventArgs(e);
            CallFromNativeWorld(sender, args);
            e.Result = args.Result;
            e.BusinessResult = args.BusinessResult;
        }

        /// <summary>
        /// Traite une commande venue du monde natif avec son résultat métier. Aucune commande n'est traitée par défaut.
        /// </summary>
        protected virtual void CallFromNativeWorld(object sender, BusinessResultCallBackEventArgs e)
        {
        }

        /// <summary>
        /// Exécute une commande du monde natif et retourne son résultat.
        /// </summary>
        protected virtual string ExecuteToNativeWorld(string command, string arguments)
        {
            BusinessResult businessResult;
            return ExecuteToNativeWorld(command, arguments, out businessResult);
        }

        /// <summary>
        /// Exécute une commande du monde natif et retourne son résultat, avec le résultat métier rendu par le
        /// monde natif. Lève une exception quand aucun connecteur n'est défini.
        /// </summary>
        protected virtual string ExecuteToNativeWorld(string command, string arguments, out BusinessResult businessResult)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Tentative d'appel d'une méthode native sur un objet non connecté.");
            }
            string result = string.Empty;
            object nativeBusinessResult;
            _nativeWorldConnector.ExecuteToNativeWorld(command, arguments, ref result, out nativeBusinessResult);
            businessResult = nativeBusinessResult as BusinessResult ?? new BusinessResult();
            return result;
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Déconnecte l'objet et libère son connecteur.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && IsConnected)
            {
                INativeWorldConnector connector = _nativeWorldConnector;
                SetNativeWorldConnector(null);
                IDisposable disposable = connector as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        #endregion
    }
}
