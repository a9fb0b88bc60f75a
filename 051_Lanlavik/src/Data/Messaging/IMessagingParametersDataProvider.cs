using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Fournisseur des paramètres de messagerie du domaine courant.
    /// </summary>
    public interface IMessagingParametersDataProvider
    {
        /// <summary>
        /// Paramètres de messagerie d'identifiant technique donné.
        /// </summary>
        BusinessResult<MessagingParameter> GetMessagingParameter(Guid id);
    }
}
