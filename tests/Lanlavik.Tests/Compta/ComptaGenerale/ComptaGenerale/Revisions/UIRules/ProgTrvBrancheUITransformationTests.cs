/*
 * Checks that ProgTrvBrancheUITransformation turns a flat list of consultation branches, linked
 * through IdFonctionnelParent, into DossierControleBrancheUI rows that keep the input order, with
 * each chapter row carrying the id of its cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules
{
    public class ProgTrvBrancheUITransformationTests
    {
        // Dossier de contrôle : un cycle dont la réponse porte une liste de commentaires vide (non
        // nulle) a quand même sa ligne, et son chapitre se rattache à lui.
        [Fact]
        public void ProgTrvPerioBrancheVersDossierCtrlBrancheUI_CycleWithAnEmptyCommentListKeepsItsRow()
        {
            // The comment list is empty rather than null, which is the case under test. The
            // chapter's parent id points to this cycle.
            var cycle = new ProgTrvPerioBrancheConsultation { IdFonctionnel = Guid.NewGuid(), TypeBranche = ProgTrvBrancheType.Cycle, ListeCommentaire = new List<ProgTrvPerioBrancheCommentaire>() };
            var chapitre = new ProgTrvPerioBrancheConsultation { IdFonctionnel = Guid.NewGuid(), IdFonctionnelParent = cycle.IdFonctionnel, TypeBranche = ProgTrvBrancheType.Chapitre };

            List<DossierControleBrancheUI> lignes = ProgTrvBrancheUITransformation.ProgTrvPerioBrancheVersDossierCtrlBrancheUI(
                new List<ProgTrvPerioBrancheConsultation> { cycle, chapitre }, true, false);

            // Both ids must appear with the cycle first, so the cycle row was not dropped.
            // lignes[1] is the chapter row, and its IdFonctionnelCycle must equal the cycle's id.
            Assert.Equal(new[] { cycle.IdFonctionnel, chapitre.IdFonctionnel }, lignes.Select(l => l.IdFonctionnel).ToArray());
            Assert.Equal(cycle.IdFonctionnel, lignes[1].IdFonctionnelCycle);
        }
    }
}
