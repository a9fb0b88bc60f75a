using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds
{
    /// <summary>
    /// Erreurs de la protection (licence). Codes 2001 à 2100 : plage 1 du framework du progiciel, après celles de
    /// <see cref="BusinessErrorKinds"/>.
    /// </summary>
    public static class ProtectionRef
    {
        private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 1, 100);

        public static readonly int InternalLicenceRef = BusinessErrorKinds.GetNewId(_base, 1);
        public static readonly int LicenceReadError = BusinessErrorKinds.GetNewId(_base, 2);
        public static readonly int RefusedTermsOfUse = BusinessErrorKinds.GetNewId(_base, 3);
    }
}
