using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class DiffusionUIRulesTests
    {
        // Restauration d'une sauvegarde du générateur d'états : la base est plus récente quand sa
        // date de modification dépasse celle du fichier (un fichier sans date est considéré plus
        // ancien) ; sans date en base il n'y a rien à comparer.
        [Fact]
        public void EstDateModificationEnBasePlusRecente_ComparesTheBaseDateWithTheFileDate()
        {
            var mars1 = new DateTime(2026, 3, 1);
            var mars10 = new DateTime(2026, 3, 10);

            Assert.True(DiffusionUIRules.EstDateModificationEnBasePlusRecente(mars1, mars10));
            Assert.False(DiffusionUIRules.EstDateModificationEnBasePlusRecente(mars10, mars1));
            Assert.False(DiffusionUIRules.EstDateModificationEnBasePlusRecente(mars10, mars10));
            Assert.False(DiffusionUIRules.EstDateModificationEnBasePlusRecente(null, mars10));
            Assert.Null(DiffusionUIRules.EstDateModificationEnBasePlusRecente(mars1, null));
            Assert.Null(DiffusionUIRules.EstDateModificationEnBasePlusRecente(mars1, DateTime.MinValue));
        }
    }
}
