using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Stocks.Parametrages
{
    public class ParamStocksApproGLRulesTests
    {
        // La duplication vers un dossier cible rend une copie rattachée à la cible, lignes comprises ;
        // le paramétrage source et ses lignes restent rattachés au dossier source.
        [Fact]
        public void DupliquerParamStocksApproGL_LaisseLaSourceASonDossier()
        {
            Guid dossierSourceId = Guid.NewGuid();
            Guid dossierCibleId = Guid.NewGuid();
            var source = ParamStocksApproGLRules.CreerParamStocksApproGL(dossierSourceId);
            source.Lignes.Add(new LigneParamStocksApproGL { Numero = 1, CompteDebutIntervalle = "31", CompteFinIntervalle = "37", DossierId = dossierSourceId });

            var copie = ParamStocksApproGLRules.DupliquerParamStocksApproGL(dossierCibleId, source);

            Assert.NotSame(source, copie);
            Assert.Equal(dossierCibleId, copie.DossierId);
            Assert.Equal(dossierCibleId, copie.Lignes[0].DossierId);
            Assert.Equal("31", copie.Lignes[0].CompteDebutIntervalle);
            Assert.Equal(dossierSourceId, source.DossierId);
            Assert.Equal(dossierSourceId, source.Lignes[0].DossierId);
        }
    }
}
