using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public class ParamSaisieAffectationUITransformationTests
    {
        // Un paramétrage dont l'axe n'existe plus n'a ni colonne ni cellules : chaque ligne a
        // autant de cellules que la grille a de colonnes.
        [Fact]
        public void Transformer_ParametrageSansAxe_NAjouteAucuneCellule()
        {
            Guid entiteId = Guid.NewGuid();
            var parametrageSansAxe = ParamSaisieAffectationRules.CreationParDefaut(Guid.Empty, Guid.Empty, Guid.NewGuid(), entiteId);

            var ui = ParamSaisieAffectationUITransformation.Transformer(Guid.Empty, Guid.Empty, entiteId, new List<ParamSaisieAffectation> { parametrageSansAxe }, new List<Axe>());

            Assert.Empty(ui.ListeColonne);
            Assert.All(ui.ListeLigne, ligne => Assert.Equal(ui.ListeColonne.Count, ligne.ListeCellule.Count));
        }
    }
}
