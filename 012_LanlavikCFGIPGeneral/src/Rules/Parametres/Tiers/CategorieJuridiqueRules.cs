using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Tiers
{
    /// <summary>
    /// Classe de règles de gestion des catégories juridiques.
    /// </summary>
    public static class CategorieJuridiqueRules
    {
        /// <summary>
        /// Crée et retourne une instance d'<see cref="EntityKey" /> à partir du code INSEE de la catégorie juridique
        /// </summary>
        /// <param name="codeInsee">Le code INSEE de la catégorie juridique.</param>
        /// <returns>L'instance d'<see cref="EntityKey" />.</returns>
        public static EntityKey CreerEntityKeyCategorieJuridique(string codeInsee)
        {
            // The key holds a single value under "CodeInsee", so a lookup with it matches on that
            // code alone; the code is passed through as given, without trimming or case change.
            EntityKey catJurEntityKey = new EntityKey(typeof(CategorieJuridique));
            catJurEntityKey.AddValue("CodeInsee", codeInsee);
            return catJurEntityKey;
        }

        /// <summary>
        /// Permet de déterminer si la catégorie juridique mise en paramètre correspond à une catégorie coopérative.
        /// </summary>
        /// <param name="categorieJuridique">Catégorie juridique à tester.</param>
        /// <returns>
        /// Retourne vrai si la catégorie juridique correspond à un catégorie coopérative.
        /// </returns>
        public static bool DeterminerCategJuridiqueCorrespondCooperative(string categorieJuridique)
        {
            bool categorieTrouve = false;
            // The list is rebuilt on every call, and the loop keeps going after a match; the
            // result is the same either way, true as soon as one entry equals the argument.
            foreach (string libelleTmp in DonnerListeCategJuridiqueCorrespondantCooperative())
            {
                // String equality is ordinal and case-sensitive, so "coop" or "COOP " does not
                // match "COOP"; null never matches since no entry is null.
                if (libelleTmp == categorieJuridique)
                {
                    categorieTrouve = true;
                }
            }
            return categorieTrouve;
        }

        /// <summary>
        ///Methode permettant de donner la liste des code des catégorie juridique correspondant à des Coopératives
        /// </summary>
        /// <returns>Retourne une liste des code des catégories juridique attaché a des coopérative</returns>
        public static List<string> DonnerListeCategJuridiqueCorrespondantCooperative()
        {
            // A new list is returned each time, so a caller may add or remove entries without
            // changing what later calls see.
            return new List<string> { "ACOOI", "CEPFC", "COACA", "COAD", "COCCA", "COCDD", "COCOA", "COCOD", "COCSD", "COHAD", "COHCA",
                "COIMD", "COO", "COOD", "COOGP", "COOP", "COOSP", "COTCA", "COTD", "CUMA", "SAACA2", "SACCA", "SAMA", "SCACO", "SCBP", "SCCC",
                "SCCOA","SCCOC","SCCOE","SCCOM","SCOAR","SCOCO","SCOCS","SCOIM","SCOP","SCOPA","SCOPD","SCOTP","SCSCO","SNCCO","SUSCO","USCA",
                "USCOA", "USCOD" };
        }
    }
}
