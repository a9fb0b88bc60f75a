/*
 * Exercises cancelling an edit in LettrageManuelUIManager. Lines are grouped under a lettrage id,
 * that lettrage is put into edit mode, and cancelling must restore the grouping and clear the edit
 * state.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
    public class LettrageManuelUIManagerTests
    {
        // Annuler la modification d'un lettrage regroupe de nouveau ses mouvements sous son identifiant.
        [Fact]
        public void AnnulerModificationLettrage_RegroupeLesMouvementsDuLettrage()
        {
            var lettrageId = Guid.NewGuid();
            var mvt1 = Guid.NewGuid();
            var mvt2 = Guid.NewGuid();
            var manager = new LettrageManuelUIManager();
            manager.ActiverLettrage();
            manager.AjouterLigneLettree(lettrageId, mvt1);
            manager.AjouterLigneLettree(lettrageId, mvt2);
            manager.AjouterLettrageEnModification(lettrageId, "AAA", false);

            manager.AnnulerModificationLettrage();

            // The ids must come back in the order they were added, mvt1 then mvt2, because
            // Assert.Equal compares the two sequences element by element.
            Assert.Equal(new[] { mvt1, mvt2 }, manager.ObtenirListeMvtIdPourCodeLettrage(lettrageId));
            Assert.Null(manager.LettrageIdEnModification);
            Assert.Empty(manager.ListeMvtIdEnModification);
        }
    }
}
