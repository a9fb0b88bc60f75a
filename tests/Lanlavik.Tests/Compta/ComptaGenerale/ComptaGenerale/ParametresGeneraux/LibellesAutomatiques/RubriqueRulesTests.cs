using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class RubriqueRulesTests
    {
        // La duplication vers un autre dossier donne à la copie son propre favori ; celui de la
        // rubrique source garde son identifiant et son dossier.
        [Fact]
        public void DupliquerVersAutreDossier_NeModifiePasLeFavoriSource()
        {
            var favoriId = Guid.NewGuid();
            var dossierSourceId = Guid.NewGuid();
            var source = new Rubrique { Id = Guid.NewGuid(), Favori = new Favori { Id = favoriId, DossierId = dossierSourceId } };

            var copie = RubriqueRules.DupliquerVersAutreDossier(1, Guid.NewGuid(), source);

            Assert.NotSame(source.Favori, copie.Favori);
            Assert.Equal(favoriId, source.Favori.Id);
            Assert.Equal(dossierSourceId, source.Favori.DossierId);
        }
    }
}
