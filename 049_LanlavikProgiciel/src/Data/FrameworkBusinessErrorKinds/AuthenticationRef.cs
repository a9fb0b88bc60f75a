using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs de l'authentification par jetons. Codes 2201 à 2300 : plage 3 du framework du progiciel, après celles de
        /// <see cref="BusinessErrorKinds"/>.
        /// </summary>
        public static class AuthenticationRef
        {
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 201, 100);

            public static readonly int IncoherentStateInSuccessfullAuthentication = BusinessErrorKinds.GetNewId(_base, 1);
            public static readonly int InvalidContexteForRefresh = BusinessErrorKinds.GetNewId(_base, 2);
            public static readonly int NoTokenFoundForRefresh = BusinessErrorKinds.GetNewId(_base, 3);
        }
    }
}
