/*
 * Assigns integer codes to licence protection errors: the outer kinds from one base with their own
 * offsets, and the internal licence kinds from a second base carved out of the first, so both sets
 * share the protection range without overlapping.
 */
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    public static partial class FrameworkBusinessErrorKinds
    {
        /// <summary>
        /// Erreurs de la protection (licence). Codes 2001 à 2100 : plage 1 du framework du progiciel, après celles de
        /// <see cref="BusinessErrorKinds"/>.
        /// </summary>
        public static class ProtectionRef
        {
            /// <summary>
            /// Declared before the ids because static initializers run in textual order; moved
            /// below them, the ids would be built from zero.
            /// </summary>
            private static readonly int _base = BusinessErrorKinds.GetNewBaseId(2000, 1, 100);

            public static readonly int LicenceReadError = BusinessErrorKinds.GetNewId(_base, 2);
            public static readonly int RefusedTermsOfUse = BusinessErrorKinds.GetNewId(_base, 3);
            public static readonly int LicenceRefused = BusinessErrorKinds.GetNewId(_base, 4);

            /// <summary>
            /// Erreurs de la licence interne (machines des employés) : codes 2051 à 2100 de la plage.
            /// </summary>
            public static class InternalLicenceRef
            {
                /// <summary>
                /// Built from the outer base rather than from a literal, so moving the protection
                /// range moves these codes with it; the offsets below count from this sub-base.
                /// </summary>
                private static readonly int _internalBase = BusinessErrorKinds.GetNewBaseId(_base, 51, 50);

                public static readonly int NotRegisteredEmployeeComputer = BusinessErrorKinds.GetNewId(_internalBase, 1);
                public static readonly int GetSigningPublicKeyError = BusinessErrorKinds.GetNewId(_internalBase, 2);
                public static readonly int GetCryptingKeyError = BusinessErrorKinds.GetNewId(_internalBase, 3);
                public static readonly int MismatchComputerId = BusinessErrorKinds.GetNewId(_internalBase, 4);
                public static readonly int GetInternalLicenceError = BusinessErrorKinds.GetNewId(_internalBase, 5);
                public static readonly int BlockingDateExceeded = BusinessErrorKinds.GetNewId(_internalBase, 6);
                public static readonly int BlockingDateIsNear = BusinessErrorKinds.GetNewId(_internalBase, 7);
            }
        }
    }
}
