/*
 * Lists the technical switch names that can be given on the command line, as static readonly
 * strings. Most values match their field names.
 */
namespace Lanlavik.Compta.Common
{
    public static class CstLigneCommandeTechnique
    {
        public static readonly string PROFILECHRONO = "PROFILECHRONO";
        public static readonly string QUITAUTO = "QUITAUTO";
        public static readonly string AUTO = "AUTO";
        public static readonly string RETOURGC = "RETOURGC";
        public static readonly string NOMAJ = "NOMAJ";
        public static readonly string ADMINCOMPTA = "ADMINCOMPTA";
        /// <summary>
        /// The value has an underscore that the field name lacks: "POSTE_SL".
        /// </summary>
        public static readonly string POSTESL = "POSTE_SL";
        public static readonly string GESTIONBASE = "GESTIONBASE";
        /// <summary>
        /// The token is the short "TESTAUTO", not the field name.
        /// </summary>
        public static readonly string TESTSAUTOMATISES = "TESTAUTO";
        public static readonly string FUSIONCOMPTAGC = "FUSIONCOMPTAGC";
        public static readonly string FORCEMIGRATIONINDIVFAH = "FORCEMIGRATIONINDIVFAH";
        public static readonly string SIMULATIONCONTEXTFAH = "SIMULATIONCONTEXTFAH";
    }
}
