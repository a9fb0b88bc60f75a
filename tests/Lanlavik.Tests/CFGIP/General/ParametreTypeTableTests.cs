using System;
using Lanlavik.CFGIP.General;
using Microsoft.SqlServer.Server;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General
{
    public class ParametreTypeTableTests
    {
        // Une ligne de paramètre table n'accepte que le type de sa colonne : un long, une chaîne
        // ou un Guid vide de valeur sont refusés au lieu d'être convertis.
        [Fact]
        public void AffecterValeur_AcceptsOnlyTheColumnType()
        {
            var typeInt = new ParametreTypeTableInt();
            var ligne = new SqlDataRecord(typeInt.Definition);

            Assert.Throws<ArgumentException>(() => typeInt.AffecterValeur(ligne, 42L));
            Assert.Throws<ArgumentException>(() => new ParametreTypeTableString().AffecterValeur(ligne, null));
            Assert.Throws<ArgumentException>(() => new ParametreTypeTableGuid().AffecterValeur(ligne, "b7c3"));
        }
    }
}
