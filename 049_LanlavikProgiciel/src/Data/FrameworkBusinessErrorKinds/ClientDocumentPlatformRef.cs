using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs de la plateforme documentaire du client. Codes 2501 à 2600 : plage 6 du framework du progiciel, après celles de
        /// <see cref="BusinessErrorKinds"/>.
        /// </summary>
        public static class ClientDocumentPlatformRef
        {
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 501, 100);

            public static readonly int UnexpectedConnectionError = BusinessErrorKinds.GetNewId(_base, 1);
        }
    }
}
