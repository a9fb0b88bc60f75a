using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// Classe métier des ventilations de stock
    /// </summary>
    public static class VentilationStockRules
    {
        #region Affectations analytiques

        /// <summary>
        /// Mettre à jour l'affectation stocks en cas de nullité de la part et en cas de point d'arrêt sur la colonne conso.
        /// </summary>
        /// <param name="estDiminutionVentilation">Modification de la part : diminution de la ventilation ou pas</param>
        /// <param name="pourcentageStock">Pourcentage stocks</param>
        /// <param name="pourcentageAutreStock">Pourcentage en cours</param>
        /// <param name="pourcentageConsomme">Pourcentage consommation</param>
        /// <param name="listeLigneAffectationAnalytiqueStock">Affectation stocks</param>
        /// <param name="listeLigneAffectationAnalytiqueAutreStock">Affectation en cours</param>
        /// <param name="listeLigneAffectationAnalytiqueConsomme">Affectation consommation</param>
        public static void MettreAjourAffectationStock(bool estDiminutionVentilation, decimal? pourcentageStock, decimal? pourcentageAutreStock, decimal? pourcentageConsomme,
                                                       List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueStock, List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueAutreStock,
                                                       List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueConsomme)
        {
            // A positive stock share needs a stock split; a null, zero or negative share takes the
            // else branch.
            if (pourcentageStock.HasValue && pourcentageStock > 0)
            {
                // An empty stock split is seeded from the consumed split first, and only from the
                // in-progress split when there is nothing consumed.
                if (!RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueStock))
                {
                    if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueConsomme))
                    {
                        RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(listeLigneAffectationAnalytiqueConsomme, listeLigneAffectationAnalytiqueStock);
                    }
                    else if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueAutreStock)) // StockAppro-Produit
                    {
                        RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(listeLigneAffectationAnalytiqueAutreStock, listeLigneAffectationAnalytiqueStock);
                    }
                }
                // A column whose share is null loses its split lines.
                if (!pourcentageAutreStock.HasValue)
                {
                    listeLigneAffectationAnalytiqueAutreStock.Clear();
                }
                if (!pourcentageConsomme.HasValue)
                {
                    listeLigneAffectationAnalytiqueConsomme.Clear();
                }

                // When the split is being reduced, the stock lines are copied into an empty
                // consumed column so that column keeps an affectation.
                if (estDiminutionVentilation
                    && RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueStock)
                    && !RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueConsomme))
                {
                    RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(listeLigneAffectationAnalytiqueStock, listeLigneAffectationAnalytiqueConsomme);
                }
            }
            else
            {
                // With no stock share the stock lines move to consumed when it is empty, then the
                // stock column is always emptied.
                if (RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueStock)
                    && !RepartitionAnalytiqueRules.ExisteLigneAffectationAnalytique(listeLigneAffectationAnalytiqueConsomme))
                {
                    RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(listeLigneAffectationAnalytiqueStock, listeLigneAffectationAnalytiqueConsomme);
                }
                listeLigneAffectationAnalytiqueStock.Clear();
            }
        }

        /// <summary>
        /// Permet de calculer l'affectation analytique résultante à partir des données de colonnes en cours, stocks et consommation
        /// </summary>
        /// <param name="axeAnalytiqueId">[Pré-requis] index de l'axe analytique Profit</param>
        /// <param name="donneesARepartir">[Pré-requis] données à répartir</param>
        /// <param name="pourcentageEnMagasin">[Pré-requis] pourcentage en magasin</param>
        /// <param name="pourcentageEnCours">[Pré-requis] pourcentage en cours</param>
        /// <param name="pourcentageConsomme">[Pré-requis] pourcentage consommé</param>
        /// <param name="listeAffEnMagasin">[Pré-requis] liste d'affectation en magasin</param>
        /// <param name="listeAffEnCours">[Pré-requis] liste d'affectation en cours</param>
        /// <param name="listeAffConsomme">[Pré-requis] liste d'affectation consommé</param>
        /// <param name="listeActivites">[Pré-requis] liste de toutes les activités dont celles utilisées par les listes</param>
        /// <param name="nbDecimalesPourcentage">[Pré-requis] nombre de décimales pour les pourcentages</param>
        /// <returns>la liste d'affectation résultante</returns>
        public static BusinessResult<List<LigneAffectationAnalytique>> CalculerAffectationResultante(Guid axeAnalytiqueId, MtQtAnalytique donneesARepartir,
                                                                                                     decimal? pourcentageEnMagasin, decimal? pourcentageEnCours, decimal? pourcentageConsomme,
                                                                                                     IEnumerable<LigneAffectationAnalytique> listeAffEnMagasin, IEnumerable<LigneAffectationAnalytique> listeAffEnCours, IEnumerable<LigneAffectationAnalytique> listeAffConsomme,
                                                                                                     IEnumerable<IActivite> listeActivites, int nbDecimalesPourcentage)
        {
            // Only consumed filled in, with the other two shares empty, gives a copy of the
            // consumed lines unchanged, with no recomputation.
            BusinessResult<List<LigneAffectationAnalytique>> result = new BusinessResult<List<LigneAffectationAnalytique>>();
            result.Value = new List<LigneAffectationAnalytique>();

            //Cas particulier, on souhaite ajouter la consommation grâce à l'utilisation du point d'arrêt par exemple 
            if (pourcentageEnMagasin.IsNullOrEmpty() && pourcentageEnCours.IsNullOrEmpty() && !pourcentageConsomme.IsNullOrEmpty())
            {
                RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(listeAffConsomme.ToList(), result.Value);
                return result;
            }
            return CalculerAffectationResultanteInterne(axeAnalytiqueId, donneesARepartir, pourcentageEnMagasin, pourcentageEnCours, pourcentageConsomme, listeAffEnMagasin, listeAffEnCours, listeAffConsomme, listeActivites, nbDecimalesPourcentage);
        }

        /// <summary>
        /// Permet de calculer l'affectation analytique résultante à partir des données de colonnes en cours, stocks et consommation
        /// </summary>
        /// <param name="axeAnalytiqueId">[Pré-requis] index de l'axe analytique Profit</param>
        /// <param name="donneesARepartir">[Pré-requis] données à répartir</param>
        /// <param name="pourcentageEnMagasin">[Pré-requis] pourcentage en magasin</param>
        /// <param name="pourcentageEnCours">[Pré-requis] pourcentage en cours</param>
        /// <param name="pourcentageConsomme">[Pré-requis] pourcentage consommé</param>
        /// <param name="listeAffEnMagasin">[Pré-requis] liste d'affectation en magasin</param>
        /// <param name="listeAffEnCours">[Pré-requis] liste d'affectation en cours</param>
        /// <param name="listeAffConsomme">[Pré-requis] liste d'affectation consommé</param>
        /// <param name="listeActivites">[Pré-requis] liste de toutes les activités dont celles utilisées par les listes</param>
        /// <param name="nbDecimalesPourcentage">[Pré-requis] nombre de décimales pour les pourcentages</param>
        public static BusinessResult<List<LigneAffectationAnalytique>> CalculerAffectationResultanteInterne(Guid axeAnalytiqueId, MtQtAnalytique donneesARepartir,
                                                                                                      decimal? pourcentageEnMagasin, decimal? pourcentageEnCours, decimal? pourcentageConsomme,
                                                                                                      IEnumerable<LigneAffectationAnalytique> listeAffEnMagasin, IEnumerable<LigneAffectationAnalytique> listeAffEnCours, IEnumerable<LigneAffectationAnalytique> listeAffConsomme,
                                                                                                      IEnumerable<IActivite> listeActivites, int nbDecimalesPourcentage)
        {
            BusinessResult<List<LigneAffectationAnalytique>> result = new BusinessResult<List<LigneAffectationAnalytique>>();
            result.Value = new List<LigneAffectationAnalytique>();

            // Each column is first turned into percentages per activity; the first failure stops
            // the remaining columns and the result keeps its errors.
            BusinessResult<List<LigneAffectationAnalytique>> resultTemp = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeAnalytiqueId, listeActivites, listeAffEnMagasin, nbDecimalesPourcentage);
            result.Merge(resultTemp);
            if (result.IsSuccess)
            {
                // Only a successful conversion replaces the column; the later sums work on
                // per-activity percentages.
                listeAffEnMagasin = resultTemp.Value;
            }

            if (result.IsSuccess)//Traitement des lignes en cours
            {
                resultTemp = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeAnalytiqueId, listeActivites, listeAffEnCours, nbDecimalesPourcentage);
                result.Merge(resultTemp);
                if (result.IsSuccess)
                {
                    listeAffEnCours = resultTemp.Value;
                }
            }

            if (result.IsSuccess)//Traitement des lignes consommés
            {
                resultTemp = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeAnalytiqueId, listeActivites, listeAffConsomme, nbDecimalesPourcentage);
                result.Merge(resultTemp);
                if (result.IsSuccess)
                {
                    listeAffConsomme = resultTemp.Value;
                }
            }

            // The combined split is computed only when all three columns converted without error.
            if (result.IsSuccess)//s'il n'y aucune erreur dans toutes les colonnes, on calcul la répartition résultante
            {
                List<Guid?> listeActiviteId = new List<Guid?>();

                // Activities from a column with a zero or missing share are left out, so they get
                // no output line.
                if (pourcentageEnMagasin.GetValueOrDefault() != 0)
                {
                    listeActiviteId.AddRange(listeAffEnMagasin.Select(aff => aff.ActiviteId));
                }
                if (pourcentageEnCours.GetValueOrDefault() != 0)
                {
                    listeActiviteId.AddRange(listeAffEnCours.Select(aff => aff.ActiviteId));
                }
                if (pourcentageConsomme.GetValueOrDefault() != 0)
                {
                    listeActiviteId.AddRange(listeAffConsomme.Select(aff => aff.ActiviteId));
                }
                // Distinct keeps one output line per activity even when several columns use it.
                listeActiviteId = listeActiviteId.Distinct().ToList();

                // Output follows the sorted activity order, and Ordre is numbered 0, 1, 2 in that
                // order.
                IEnumerable<IActivite> listeActivitesAffectees = ActiviteRules.TrierListeActivites(listeActivites.Where(act => listeActiviteId.Contains(act.Id)));
                int ordre = 0;
                foreach (IActivite activite in listeActivitesAffectees)
                {
                    decimal pourcentage = 0;
                    // Each column adds its share times that activity's percentage. With 60 in
                    // store at 50% and 40 consumed at 100%, the sum is 60*50 + 40*100 = 7000.
                    pourcentage += pourcentageEnMagasin.GetValueOrDefault() * listeAffEnMagasin.Where(aff => GuidHelper.IsEqual(aff.ActiviteId, activite.Id)).Sum(aff => aff.Pourcentage).GetValueOrDefault();
                    pourcentage += pourcentageEnCours.GetValueOrDefault() * listeAffEnCours.Where(aff => GuidHelper.IsEqual(aff.ActiviteId, activite.Id)).Sum(aff => aff.Pourcentage).GetValueOrDefault() ;
                    pourcentage += pourcentageConsomme.GetValueOrDefault() * listeAffConsomme.Where(aff => GuidHelper.IsEqual(aff.ActiviteId, activite.Id)).Sum(aff => aff.Pourcentage).GetValueOrDefault();
                    // Dividing by 100 brings the product of two percentages back to a percentage,
                    // 7000 giving 70, which is then rounded to the configured decimals.
                    pourcentage = (pourcentage / 100).ArrondirPourcentage(nbDecimalesPourcentage);
                    result.Value.Add(new LigneAffectationAnalytique() { Ordre = ordre++, AxeAnalytiqueId = axeAnalytiqueId, ActiviteId = activite.Id, RadicalCodeActivite = activite.CodeActivite, Pourcentage = pourcentage });
                }
            }

            return result;
        }

        #endregion
    }
}
