namespace Lanlavik.Progiciel.Configuration
{
    using System;

    /// <summary>
    /// Interface for conger user identifier authenticated.
    /// </summary>
    internal interface IAuthenticatedUserProvider
    {
        /// <summary>
        /// Gets the identifier of user authenticated.
        /// </summary>
        /// <returns>The identifier of user authenticated.</returns>
        Guid GetAuthenticatedUserId();
    }
}
