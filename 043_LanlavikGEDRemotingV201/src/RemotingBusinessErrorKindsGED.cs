/*
 * Defines the numeric error codes the GED reports, grouped in nested static classes. Each code is
 * an offset from a shared base: common errors count up from CommunBase, and production errors
 * count up from ProductionBase.
 */
namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Natures des erreurs rapportées par la GED (version 2.01).
    /// </summary>
    public static class RemotingBusinessErrorKindsGED {

        private static readonly int Base = 13910001;

        /// <summary>
        /// Static initializers run in textual order, so Base must stay above the fields derived
        /// from it, or they would read zero. With Base at 13910001, CommunBase is 13910002 and
        /// ErreurNonGeree is 13910003.
        /// </summary>
        private static readonly int CommunBase = Base + 1;

        private static readonly int ProductionBase = Base + 2001;

        /// <summary>
        /// Erreurs communes à tous les services.
        /// </summary>
        public static class Commun {

            public static readonly int ErreurNonGeree = CommunBase + 1;

            public static readonly int LoginOuMotDePasseAuthentificationIncorrect = CommunBase + 2;

            public static readonly int OuvertureApplicationImpossible = CommunBase + 3;

            public static readonly int OuvertureApplicationImpossibleAccesRefuse = CommunBase + 4;

            public static readonly int ApplicationNonTrouvee = CommunBase + 5;

            public static readonly int NomBaseObligatoire = CommunBase + 6;

            public static readonly int BaseInexistante = CommunBase + 7;

            public static readonly int VersionBaseInferieure = CommunBase + 8;

        }

        /// <summary>
        /// Erreurs du service de production.
        /// </summary>
        public static class Production {

            /// <summary>
            /// ProductionBase is Base + 2001, so this code is 13912003.
            /// </summary>
            public static readonly int SectionIncoherent = ProductionBase + 1;

        }

    }

}
