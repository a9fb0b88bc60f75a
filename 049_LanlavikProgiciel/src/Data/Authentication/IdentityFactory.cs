using System;

namespace Lanlavik.Progiciel.Data.Authentication
{
    /// <summary>
    /// Fabrique de l'identité du poste appelant : le type enregistré fournit une nouvelle
    /// <see cref="IIdentity"/> à chaque demande.
    /// </summary>
    public sealed class IdentityFactory
    {
        private Func<IIdentity> _creation;

        /// <summary>
        /// Instance unique de la fabrique.
        /// </summary>
        public static IdentityFactory Instance { get; } = new IdentityFactory();

        private IdentityFactory()
        {
        }

        /// <summary>
        /// Enregistre le fournisseur de l'identité ; il remplace celui enregistré avant lui.
        /// </summary>
        /// <typeparam name="TIdentity">Type du fournisseur de l'identité.</typeparam>
        public void Register<TIdentity>() where TIdentity : IIdentity, new()
        {
            _creation = () => new TIdentity();
        }
    }
}
