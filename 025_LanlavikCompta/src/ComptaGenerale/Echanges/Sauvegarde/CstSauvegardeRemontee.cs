/*
 * Holds three name constants. The value of COCOLLABORATIF is CO_COLLABORATIF, with an underscore
 * the member name lacks.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public static class CstSauvegardeRemontee
    {
        public static readonly string DossierCO = "DossierCO";
        public static readonly string CO = "CO";
        public static readonly string COCOLLABORATIF = "CO_COLLABORATIF";
    }
}
