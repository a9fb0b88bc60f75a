using Lanlavik.Data;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Paramètres d'un appel venu du monde natif, dont le résultat métier est un
    /// <see cref="Data.BusinessResult"/>.
    /// </summary>
    public class BusinessResultCallBackEventArgs : CallBackEventArgs
    {
        /// <summary>
        /// Reprend la commande, les arguments et le résultat de l'appel <paramref name="callBackEventArgs"/>.
        /// </summary>
        public BusinessResultCallBackEventArgs(CallBackEventArgs callBackEventArgs)
            : base(callBackEventArgs.Command, callBackEventArgs.Arguments)
        {
            Result = callBackEventArgs.Result;
            base.BusinessResult = callBackEventArgs.BusinessResult;
        }

        /// <summary>
        /// Résultat métier de l'appel.
        /// </summary>
        public new BusinessResult BusinessResult
        {
            get { return base.BusinessResult as BusinessResult; }
            set { base.BusinessResult = value; }
        }
    }
}
