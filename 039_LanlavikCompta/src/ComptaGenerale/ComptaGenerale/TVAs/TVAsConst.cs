using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Constantes des écrans de TVA.
    /// </summary>
    public static class TVAsConst
    {
        /// <summary>
        /// Niveau de chargement minimal d'une déclaration de TVA : la déclaration seule, sans codes, synthèse, acomptes ni comptes bancaires.
        /// </summary>
        public const NiveauContenuDeclarationTVA NIVEAU_BASE = NiveauContenuDeclarationTVA.DeclarationTVA;
    }
}
