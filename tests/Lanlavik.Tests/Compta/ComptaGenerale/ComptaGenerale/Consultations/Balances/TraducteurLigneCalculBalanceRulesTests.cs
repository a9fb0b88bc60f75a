using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public class TraducteurLigneCalculBalanceRulesTests
    {
        // Une ligne du résultat de calcul de la balance, lue dans son conteneur de données : chaque
        // colonne connue se lit à sa position, quelle qu'elle soit ; une colonne absente donne null.
        [Fact]
        public void LigneBalance_ReadsEachKnownColumnAtItsOrdinalAndNullForAnAbsentOne()
        {
            DataTable table = new DataTable();
            table.Columns.Add("CompteId", typeof(Guid));
            table.Columns.Add("Compte", typeof(string));
            table.Columns.Add("Libelle", typeof(string));
            table.Rows.Add(Guid.NewGuid(), "401000", "Fournisseurs");

            using (MemoryStream stream = new MemoryStream())
            {
                DataContainer.CreateFrom(table, stream).Dispose();
                DataContainerReader lecteur = new DataContainerReader(stream, true);
                Assert.True(lecteur.Read());

                Dictionary<string, int> champs = new Dictionary<string, int> { { "CompteId", 0 }, { "Compte", 1 }, { "Libelle", 2 } };
                TraducteurLigneCalculBalanceRules ligne = new TraducteurLigneCalculBalanceRules(
                    lecteur, champs, new Dictionary<Guid, Guid>(), null, true, null, true, null, true);

                Assert.Equal("401000", ligne.Compte);
                Assert.Equal("Fournisseurs", ligne.Libelle);
                Assert.Null(ligne.Unite1);
            }
        }
    }
}
