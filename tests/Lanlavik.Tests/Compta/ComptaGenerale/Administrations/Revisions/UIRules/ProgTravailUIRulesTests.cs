/*
 * Checks the parent columns written by CreerFichierParametrage. A helper builds branches linked by
 * functional ids, and one test lays out two cycles with their chapters, then reads columns 10 and
 * 11 of each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.Revisions.UIRules
{
    public class ProgTravailUIRulesTests
    {
        /// <summary>
        /// Each branch gets a new functional id and takes its parent id from the given parent, null
        /// for a top-level branch; the code is used as the label too.
        /// </summary>
        private static ProgTrvBranche Branche(ProgTrvBrancheType type, string code, ProgTrvBranche parent)
        {
            return new ProgTrvBranche
            {
                TypeBranche = type,
                IdFonctionnel = Guid.NewGuid(),
                IdFonctionnelParent = parent == null ? (Guid?)null : parent.IdFonctionnel,
                CaracteristiquesBranche = new ProgTrvBrancheCaracteristique { Code = code, Libelle = code, Proprietes = new BrancheCaracteristiquesProprietes() }
            };
        }

        // Fichier de paramétrage : un cycle n'a ni cycle ni chapitre parent, un chapitre n'a que son
        // cycle ; ni l'un ni l'autre ne reprend le cycle ou le chapitre qui le précède.
        [Fact]
        public void CreerFichierParametrage_CyclesAndChaptersListOnlyTheirOwnParents()
        {
            var c1 = Branche(ProgTrvBrancheType.Cycle, "C1", null);
            var ch1 = Branche(ProgTrvBrancheType.ChapitreCompte, "CH1", c1);
            var c2 = Branche(ProgTrvBrancheType.Cycle, "C2", null);
            var ch2 = Branche(ProgTrvBrancheType.ChapitreCompte, "CH2", c2);
            // CH3 directly follows CH2 under the same cycle, so the file must not record CH2 as
            // its chapter parent.
            var ch3 = Branche(ProgTrvBrancheType.ChapitreCompte, "CH3", c2);

            string fichier = ProgTravailUIRules.CreerFichierParametrage(new List<ProgTrvBranche> { c1, ch1, c2, ch2, ch3 }, "PROG", "1").Value;

            // Colonnes 10 et 11 : cycle parent et chapitre parent.
            var parents = fichier.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                .Select(ligne => ligne.Split(';')).Select(colonnes => colonnes[10] + "/" + colonnes[11]).ToArray();
            // There is one entry per branch, in list order. The cycles give "/" and each chapter
            // gives only its cycle code: CH3 gives "C2/", not "C2/CH2".
            Assert.Equal(new[] { "/", "C1/", "/", "C2/", "C2/" }, parents);
        }
    }
}
