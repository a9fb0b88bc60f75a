/*
 * Checks that turning entry-assignment settings into a grid of columns and rows and back again
 * keeps every row aligned with the columns, and drops a setting whose axis is not in the axis
 * list.
 */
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
        // Un paramétrage dont l'axe n'existe plus n'a ni colonne ni cellules : chaque colonne
        // relit les drapeaux de son propre axe.
        [Fact]
        public void Transformer_ParametrageSansAxe_ChaqueColonneRelitSonAxe()
        {
            Guid entiteId = Guid.NewGuid();
            var axe = new Axe { Id = Guid.NewGuid(), Code = "A1", Libelle = "Axe 1" };
            // Its axis id is a fresh Guid that is absent from the axis list passed below, so it
            // matches no column.
            var parametrageSansAxe = ParamSaisieAffectationRules.CreationParDefaut(Guid.Empty, Guid.Empty, Guid.NewGuid(), entiteId);
            var parametrageAxe = ParamSaisieAffectationRules.CreationParDefaut(Guid.Empty, Guid.Empty, axe.Id, entiteId);
            // Only this setting has its zone hidden, so a false flag after the round trip can only
            // come from this axis's own column.
            parametrageAxe.EstZoneVisible = false;

            var ui = ParamSaisieAffectationUITransformation.Transformer(Guid.Empty, Guid.Empty, entiteId, new List<ParamSaisieAffectation> { parametrageSansAxe, parametrageAxe }, new List<Axe> { axe });
            var retour = ParamSaisieAffectationUITransformation.Transformer(ui, entiteId);

            Assert.All(ui.ListeLigne, ligne => Assert.Equal(ui.ListeColonne.Count, ligne.ListeCellule.Count));
            Assert.False(Assert.Single(retour).EstZoneVisible);
        }
    }
}
