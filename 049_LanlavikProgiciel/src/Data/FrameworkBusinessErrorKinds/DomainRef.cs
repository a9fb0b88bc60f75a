/*
 * Gives each domain startup and authentication error kind a fixed integer code, each derived from
 * one shared base so that all of them stay inside the range this class reserves.
 */
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs des domaines au démarrage et à l'authentification. Codes 2101 à 2200 : plage 2 du framework du progiciel, après celles de
        /// <see cref="BusinessErrorKinds"/>.
        /// </summary>
        public static class DomainRef
        {
            /// <summary>
            /// Static field initializers run in textual order, so this base must stay above the
            /// ids; moved below them, the ids would be built from zero.
            /// </summary>
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 101, 100);

            public static readonly int StartupCanceled = BusinessErrorKinds.GetNewId(_base, 1);
            public static readonly int DomainIdNotFound = BusinessErrorKinds.GetNewId(_base, 2);
            public static readonly int ClientIdNotFound = BusinessErrorKinds.GetNewId(_base, 3);
            public static readonly int UserIdNotFound = BusinessErrorKinds.GetNewId(_base, 4);
            public static readonly int PasswordWillSoonExpire = BusinessErrorKinds.GetNewId(_base, 5);
            public static readonly int UnsupportedDomainDatabase = BusinessErrorKinds.GetNewId(_base, 6);
            /// <summary>
            /// A new kind takes the next unused offset, 8; reusing an offset would give two kinds
            /// the same code.
            /// </summary>
            public static readonly int AzureADAuthenticationFailedUnknowAccount = BusinessErrorKinds.GetNewId(_base, 7);
        }
    }
}
