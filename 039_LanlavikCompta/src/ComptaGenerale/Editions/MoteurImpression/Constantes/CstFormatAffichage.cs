/*
 * Fixed French labels that name the display formats used for printed values, from account, header
 * and entry labels to monetary, ratio, quantity and plain number formats.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Constantes
{
    public static class CstFormatAffichage
    {
        public static readonly string LibelleCompte = "Libellé compte";
        public static readonly string LibelleEntete = "Libellé entête";
        public static readonly string LibelleMvt = "Libellé mouvement";
        public static readonly string LibelleAutre = "Autre libellé";
        public static readonly string Monetaire = "Monétaire";
        public static readonly string Ratio = "Ratio";
        public static readonly string Quantite = "Quantité";
        public static readonly string Nombre = "Nombre";
    }
}
