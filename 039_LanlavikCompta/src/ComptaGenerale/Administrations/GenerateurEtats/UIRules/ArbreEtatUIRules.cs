/*
 * Builds and searches the tree of states shown by the report generator. ConstruireArbreEtatUI
 * starts from the ROOT node made by InitialiserArbreEtat, adds one child per TypeEtat value, and
 * hangs under each the leaves for the ParamEtat entries of that type.
 * EstLibelleRechercheDansFeuille tests a leaf against search text, and RechercherNoeudSelonEtat
 * finds a leaf by code and perimeter in a view of the type nodes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules
{
    public static class ArbreEtatUIRules
    {
        #region Méthodes

        /// <summary>
        /// Initialise l'arbre
        /// </summary>
        public static ArbreEtatUI InitialiserArbreEtat()
        {
            return new ArbreEtatUI
            {
                Root = new NoeudArbreEtatUI
                {
                    CodeEtat = "ROOT",
                    Libelle = "Root",
                    ListeNoeudEnfant = new List<NoeudArbreEtatUI>()
                }
            };
        }

        /// <summary>
        /// Création d'un arbre d'état/forme
        /// </summary>
        public static ArbreEtatUI ConstruireArbreEtatUI(IEnumerable<ParamEtat> listeParamEtat, Guid perimetreId)
        {
            ArbreEtatUI arbre = InitialiserArbreEtat();

            NoeudArbreEtatUI noeudTypeEtat = null;
            // A type node is added for every enum value, even one with no matching ParamEtat, so
            // empty groups appear in the tree. Type nodes take the perimetreId argument, while
            // leaves keep each ParamEtat's own PerimetreId.
            foreach (object curItem in Enum.GetValues(typeof(TypeEtat)))
            {
                TypeEtat typeEtatEnum = (TypeEtat)curItem;
                noeudTypeEtat = new NoeudArbreEtatUI
                {
                    TypeNoeud = typeEtatEnum,
                    PerimetreId = perimetreId,
                    Libelle = EnumHelper.GetResourceString(typeEtatEnum),
                    ListeNoeudEnfant = new List<NoeudArbreEtatUI>()
                };
                arbre.Root.ListeNoeudEnfant.Add(noeudTypeEtat);

                // Leaves are added in the order of listeParamEtat.
                foreach (ParamEtat curParamEtat in listeParamEtat.Where(x => (x.TypeEtat == typeEtatEnum)))
                {
                    noeudTypeEtat.ListeNoeudEnfant.Add(new NoeudArbreEtatUI
                     {
                         CodeEtat = curParamEtat.Code,
                         PerimetreId = curParamEtat.PerimetreId,
                         Libelle = curParamEtat.Libelle,
                         TypeNoeud = curParamEtat.TypeEtat,
                         ListeVersion = curParamEtat.Versions
                     });
                }
            }
            return arbre;
        }


        public static bool EstLibelleRechercheDansFeuille(string codeEtat, string libelleEtat, string libelleRecherche)
        {
            // Empty search text matches every leaf. Otherwise the code must start with the text,
            // or the label must contain it, both ignoring case: with "bil", code "BIL01" or label
            // "Bilan" matches.
            return StringHelper.IsNullOrEmpty(libelleRecherche) ||
                    (!StringHelper.IsNullOrEmpty(codeEtat) && codeEtat.StartsWith(libelleRecherche, true, System.Globalization.CultureInfo.CurrentCulture)) ||
                        (!StringHelper.IsNullOrEmpty(libelleEtat) && StringHelper.ContainsIgnoreCase(libelleEtat, libelleRecherche));
        }

        public static ArbreEtat.NoeudArbreEtatUIView RechercherNoeudSelonEtat(string codeEtat, Guid perimetreId,
            ListView<ArbreEtat.NoeudArbreEtatUIView> arbreRecherche)
        {
            ArbreEtat.NoeudArbreEtatUIView noeudRetour = null;
            // Only the direct children of each type node are searched, and the first match by code
            // and perimeter ends the loop.
            foreach (ArbreEtat.NoeudArbreEtatUIView curParamEtat in arbreRecherche)
            {
                // Recherche des états dans le type d'état
                noeudRetour = curParamEtat.ListeNoeudEnfant.FirstOrDefault(
                        x =>
                        Equals(x.CodeEtat, codeEtat) && GuidHelper.IsEqual(x.PerimetreId, perimetreId));
                if (noeudRetour != null) { break; }
            }

            if (noeudRetour != null) { return noeudRetour; }

            // When no leaf matches, the first type node of the view is returned instead.
            return arbreRecherche.First();
        }

        #endregion

    }
}
