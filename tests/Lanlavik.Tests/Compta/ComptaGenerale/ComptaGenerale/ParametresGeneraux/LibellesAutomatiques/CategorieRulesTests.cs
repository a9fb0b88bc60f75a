/*
 * Checks that duplicating a category to another dossier gives the copy a favourite of its own and
 * leaves the source favourite untouched, and that a favourite without a provenance link is still
 * copied.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class CategorieRulesTests
    {
        // La duplication vers un autre dossier donne à la copie son propre favori ; celui de la
        // catégorie source garde son identifiant, son dossier et son lien.
        [Fact]
        public void DupliquerVersAutreDossier_NeModifiePasLeFavoriSource()
        {
            var favoriId = Guid.NewGuid();
            var dossierSourceId = Guid.NewGuid();
            var source = new Categorie
            {
                Id = Guid.NewGuid(),
                DossierId = dossierSourceId,
                Favori = new Favori { Id = favoriId, DossierId = dossierSourceId, LienProvenanceFavori = new LienProvenanceFavori() }
            };
            // The source favourite points back to its own category, so the test can see that the
            // copy is relinked rather than sharing or rewriting that link.
            source.Favori.LienProvenanceFavori.LienFortId = source.Id;
            var dossierCibleId = Guid.NewGuid();

            var copie = CategorieRules.DupliquerVersAutreDossier(1, dossierCibleId, source);

            Assert.NotSame(source.Favori, copie.Favori);
            Assert.Equal(favoriId, source.Favori.Id);
            Assert.Equal(dossierSourceId, source.Favori.DossierId);
            Assert.Equal(source.Id, source.Favori.LienProvenanceFavori.LienFortId);
            Assert.Equal(dossierCibleId, copie.Favori.DossierId);
            // The copied favourite is tied to the target dossier and to the copy's Id, while the
            // three lines above show that the source favourite kept its Id, dossier and link.
            Assert.Equal(copie.Id, copie.Favori.LienProvenanceFavori.LienFortId);
        }

        // Un favori sans lien de provenance n'empêche pas la duplication.
        [Fact]
        public void DupliquerVersAutreDossier_FavoriSansLienDeProvenance()
        {
            // The favourite has no DossierId and no LienProvenanceFavori, so the duplication must
            // cope with a null link.
            var source = new Categorie { Id = Guid.NewGuid(), Favori = new Favori { Id = Guid.NewGuid() } };

            var copie = CategorieRules.DupliquerVersAutreDossier(1, Guid.NewGuid(), source);

            Assert.NotNull(copie.Favori);
            Assert.Null(copie.Favori.LienProvenanceFavori);
        }
    }
}
