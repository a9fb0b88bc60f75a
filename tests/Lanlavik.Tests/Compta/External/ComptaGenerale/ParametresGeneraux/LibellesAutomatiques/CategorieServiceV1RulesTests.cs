using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class CategorieServiceV1RulesTests
    {
        // Le service externe V1 rend les catégories de libellés automatiques en une liste à plat :
        // chacune porte le type de sa rubrique (contrepartie ou code pied) et son taux libre ;
        // une rubrique sans catégorie n'ajoute rien.
        [Fact]
        public void ConvertirListeCategorieVersCategorieV1_FlattensTheCategoriesWithTheirRubricType()
        {
            Dictionary<TypeRubrique, List<Categorie>> categories = new Dictionary<TypeRubrique, List<Categorie>>
            {
                { TypeRubrique.Contrepartie, new List<Categorie> { new Categorie { Libelle = "Loyer", TauxLibre = 20m } } },
                { TypeRubrique.CodePied, new List<Categorie> { new Categorie { Libelle = "Frais" } } },
                { TypeRubrique.Credit, null }
            };

            List<CategorieV1> resultat = CategorieServiceV1Rules.ConvertirListeCategorieVersCategorieV1(categories);

            Assert.Equal(new[] { "Loyer", "Frais" }, resultat.Select(c => c.Libelle).ToArray());
            Assert.Equal(new[] { TypeRubriqueV1.Contrepartie, TypeRubriqueV1.CodePied }, resultat.Select(c => c.TypeLibelleRubrique).ToArray());
            Assert.Equal(20m, resultat[0].Taux);
        }
    }
}
