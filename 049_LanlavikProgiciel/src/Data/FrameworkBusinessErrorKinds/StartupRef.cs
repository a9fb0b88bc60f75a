using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs du démarrage. Codes 2301 à 2400 : plage 4 du framework du progiciel, après celles de
        /// <see cref="BusinessErrorKinds"/>.
        /// </summary>
        public static class StartupRef
        {
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 301, 100);

            public static readonly int SqlServerInstanceNotFound = BusinessErrorKinds.GetNewId(_base, 1);
            public static readonly int AuthenticationIniSectionNotFound = BusinessErrorKinds.GetNewId(_base, 2);
        }
    }
}
