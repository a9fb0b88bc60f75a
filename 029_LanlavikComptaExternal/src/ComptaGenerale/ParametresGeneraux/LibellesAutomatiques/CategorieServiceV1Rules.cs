using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Classe de règles associées au service CategorieServiceV1.
    /// </summary>
    public static class CategorieServiceV1Rules
    {
        /// <summary>
        /// Convertir la liste des Dictionnaire[TypeRubrique, List[Categorie]] en List[CategorieV1]
        /// </summary>
        /// <param name="libellesCategories">Le dictionnaire des listes de catégories.</param>
        /// <returns>La liste des libellés retournée.</returns>
        public static List<CategorieV1> ConvertirListeCategorieVersCategorieV1(Dictionary<TypeRubrique, List<Categorie>> libellesCategories)
        {
            // The output is flat: each category carries its dictionary key as its type instead of
            // being grouped.
            List<CategorieV1> catV1s = new List<CategorieV1>();
            foreach (var libellesCategory in libellesCategories)
            {
                // Null or empty lists under a key are skipped, so such keys add nothing to the
                // result.
                if(!libellesCategory.Value.IsNullOrEmpty())
                {
                    foreach (var categori in libellesCategory.Value)
                    {
                        // Order follows the dictionary enumeration and then each list's order.
                        catV1s.Add(ConvertirCategorieVersCategorieV1(categori, libellesCategory.Key));
                    }
                }
            }

            return catV1s;
        }

        /// <summary>
        /// Convertir une Categorie en CategorieV1
        /// </summary>
        /// <param name="libelleCategorie">La catégorie à convertir</param>
        /// <param name="typeLibelleRubrique">Le type du libellé</param>
        public static CategorieV1 ConvertirCategorieVersCategorieV1(Categorie libelleCategorie, TypeRubrique typeLibelleRubrique)
        {
            // Taux is taken from TauxLibre; every other field is copied under the same name,
            // except the type, which is converted.
            return new CategorieV1()
            {
                CategorieId = libelleCategorie.Id,
                CodeTypeTauxTVA = libelleCategorie.CodeTypeTauxTVA,
                DossierId = libelleCategorie.DossierId,
                IdFonctionnel = libelleCategorie.IdFonctionnel,
                Libelle = libelleCategorie.Libelle,
                NomIcone = libelleCategorie.NomIcone,
                RubriqueId = libelleCategorie.RubriqueId,
                Taux = libelleCategorie.TauxLibre,
                TypeLibelleRubrique = ConvertirTypeLibelleRubriqueVersTypeLibelleRubriqueV1(typeLibelleRubrique),
                EstCategorieReleveBancaire = libelleCategorie.EstCategorieReleveBancaire,
                EstSupprime = libelleCategorie.EstSupprime
            };
        }

        /// <summary>
        /// Convertir l'enum TypeRubrique en TypeRubriqueV1
        /// </summary>
        /// <param name="typeLibelleRubrique">Le type de la rubrique</param>
        /// <returns>Le type de la rubrique V1</returns>
        public static TypeRubriqueV1 ConvertirTypeLibelleRubriqueVersTypeLibelleRubriqueV1(TypeRubrique typeLibelleRubrique)
        {
            // Any value other than Contrepartie or CodePied falls back to Contrepartie, so an
            // added internal type is reported silently as Contrepartie.
            switch (typeLibelleRubrique)
            {
                case TypeRubrique.Contrepartie:
                    return TypeRubriqueV1.Contrepartie;
                case TypeRubrique.CodePied:
                    return TypeRubriqueV1.CodePied;
                default:
                    return TypeRubriqueV1.Contrepartie;
            }
        }

        /// <summary>
        /// Convertir l'enum TypeRubriqueV1 en TypeRubrique
        /// </summary>
        /// <param name="typeLibelleRubriqueV1">Le type de la rubrique</param>
        /// <returns>Le type de la rubrique</returns>
        public static TypeRubrique ConvertirTypeLibelleRubriqueV1VersTypeLibelleRubrique(TypeRubriqueV1 typeLibelleRubriqueV1)
        {
            // Mirror of the conversion above; unknown external values also become Contrepartie, so
            // the two conversions round-trip only for these two types.
            switch (typeLibelleRubriqueV1)
            {
                case TypeRubriqueV1.Contrepartie:
                    return TypeRubrique.Contrepartie;
                case TypeRubriqueV1.CodePied:
                    return TypeRubrique.CodePied;
                default:
                    return TypeRubrique.Contrepartie;
            }
        }
    }
}
