/*
 * Names the command-line tokens for batch processing. SAUVEGARDEAUTOMATIQUE maps to the shorter
 * token "SVGAUTO".
 */
namespace Lanlavik.Compta.Common
{
    public static class CstLigneCommandeTraitementLot
    {
        public static readonly string SAUVEGARDEAUTOMATIQUE = "SVGAUTO";
        public static readonly string STAT = "STAT";
        public static readonly string MIGRATIONGEF = "MIGRATIONGEF";
    }
}
