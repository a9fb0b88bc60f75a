using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs du déploiement du client. Codes 2401 à 2500 : plage 5 du framework du progiciel, après celles de
        /// <see cref="BusinessErrorKinds"/>.
        /// </summary>
        public static class DeploiementRef
        {
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 401, 100);

            public static readonly int NewClientSetupAvailable = BusinessErrorKinds.GetNewId(_base, 1);
        }
    }
}
