using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs des messages du tableau de bord. Codes 2601 à 2700 : plage 7 du framework du progiciel.
        /// </summary>
        public static class DashboardRef
        {
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 601, 100);

            public static readonly int MessageRetrievalError = BusinessErrorKinds.GetNewId(_base, 1);
        }
    }
}
