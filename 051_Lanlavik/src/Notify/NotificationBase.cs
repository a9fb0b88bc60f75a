using Lanlavik.Data;

namespace Lanlavik.Notify
{
    /// <summary>
    /// Base des notifications envoyées par un traitement à ce qui le suit (<see cref="INotifiable{T}"/>) :
    /// un message et le résultat de l'étape notifiée.
    /// </summary>
    public class NotificationBase
    {
        private BusinessResult _businessResult = new BusinessResult();

        /// <summary>
        /// Message de la notification.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Résultat de l'étape notifiée.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
            set { _businessResult = value; }
        }

        public override string ToString()
        {
            return Message ?? base.ToString();
        }
    }
}
