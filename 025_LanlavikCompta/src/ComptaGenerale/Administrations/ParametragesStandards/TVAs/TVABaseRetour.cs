/*
 * Short constants for the outcomes of the basic check of a TVA code, numbered 0 to 10 with no
 * gaps.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Codes de retour du contrôle de base d'un code TVA (dossier / étalon).
    /// </summary>
    public static class TVABaseRetour
    {
        public const short CtrlOkSurDossier = 0;
        public const short DossierManquant = 1;
        public const short EtalonManquant = 2;
        public const short CtrlKoSurDossier = 3;
        public const short CtrlKoSurEtalon = 4;
        /// <summary>
        /// This name also exists in RetourCtrlTVA with a different value (5 here, 1 there), so
        /// codes from the two classes cannot be mixed.
        /// </summary>
        public const short CtrlOkSurEtalon = 5;
        public const short CtrlOkSurEtalonSansDossier = 6;
        public const short DossierCreationInterdite = 7;
        public const short DossierEtalonManquants = 8;
        public const short DossierSansActuAutorise = 9;
        public const short EtalonSansDossierAutorise = 10;
    }
}
