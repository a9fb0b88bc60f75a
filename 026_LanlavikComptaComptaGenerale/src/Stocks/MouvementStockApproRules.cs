/*
 * Flattens a stock movement's three analytic assignment lists into one list of stock-appro lines.
 * The public method walks the in-store, in-progress and consumed lists in that order. For each
 * line it calls the private helper, which copies the line's analytic split and stamps it with a
 * running order and the movement type of its source list.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// Classe métier des MouvementStockAppro
    /// </summary>
    public static class MouvementStockApproRules
    {
        #region Règles d'affectation analytique

        /// <summary>
        /// Obtenir la liste d'affectation analytique du mouvement de stock appro
        /// </summary>
        /// <param name="mouvementStockAppro">Mouvement de stock appro</param>
        /// <returns>Liste d'affectation</returns>
        public static List<LigneAffectationAnalytique> ObtenirListeAffectationAnalytique(MouvementStockAppro mouvementStockAppro)
        {
            List<LigneAffectationAnalytique> liste = new List<LigneAffectationAnalytique>();
            // Shared by all three loops and never reset, so numbering runs on across lists: two
            // in-store lines and one consumed line get orders 0, 1 and 2.
            int ordre = 0;
            foreach(LigneAffectationAnalytique f in mouvementStockAppro.ListeLigneAffectationAnalytiqueEnMagasin)
            {
                liste.Add(LigneAffectationAnalytiqueToLigneAffectationAnaStockAppro(f, ordre, TypeMouvementStockAppro.EnMagasin));
                ordre++;
            }
            foreach (LigneAffectationAnalytique f in mouvementStockAppro.ListeLigneAffectationAnalytiqueEnCours)
            {
                liste.Add(LigneAffectationAnalytiqueToLigneAffectationAnaStockAppro(f, ordre, TypeMouvementStockAppro.EnCours));
                ordre++;
            }
            foreach (LigneAffectationAnalytique f in mouvementStockAppro.ListeLigneAffectationAnalytiqueConsomme)
            {
                liste.Add(LigneAffectationAnalytiqueToLigneAffectationAnaStockAppro(f, ordre, TypeMouvementStockAppro.Consomme));
                ordre++;
            }
            // If all three source lists are empty, the result is an empty list.
            return liste;
        }
        private static LigneAffectationAnaStockAppro LigneAffectationAnalytiqueToLigneAffectationAnaStockAppro(LigneAffectationAnalytique ligneAffectationAnalytique, int ordre, TypeMouvementStockAppro typeMouvementStockAppro)
        {
            LigneAffectationAnaStockAppro ligneAffectationAnaStockAppro = new LigneAffectationAnaStockAppro();
            RepartitionAnalytiqueRules.Copier(ligneAffectationAnalytique, ligneAffectationAnaStockAppro);
            // Order and type are set after the copy, so these values win over anything Copier sets
            // on the same members.
            ligneAffectationAnaStockAppro.Ordre = ordre;
            ligneAffectationAnaStockAppro.TypeMouvementStockAppro = typeMouvementStockAppro;
            return ligneAffectationAnaStockAppro;
        }

        #endregion
    }
}
