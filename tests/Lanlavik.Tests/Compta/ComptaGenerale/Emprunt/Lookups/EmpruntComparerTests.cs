using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class EmpruntComparerTests
    {
        // Liste des emprunts : sur un même compte, un emprunt sans date de réalisation se trie avant
        // celui qui en a une, au lieu de faire échouer le tri.
        [Fact]
        public void Sort_EmpruntSansDateDeRealisationAvantCeluiQuiEnAUne()
        {
            var sansDate = new EmpruntPourListeVisuel { Cpt = "16410000", Numero = "E2" };
            var avecDate = new EmpruntPourListeVisuel { Cpt = "16410000", Numero = "E1", DateRealisation = new DateTime(2024, 3, 1) };
            var emprunts = new List<EmpruntPourListeVisuel> { avecDate, sansDate };

            emprunts.Sort(new EmpruntComparer());

            Assert.Equal(new[] { sansDate, avecDate }, emprunts);
        }
    }
}
