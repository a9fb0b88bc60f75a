using System;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.External.LienISAEDI;
using Xunit;

namespace Lanlavik.Tests.Compta.External.LienISAEDI
{
    public class LienISAEDIRulesTests
    {
        // Un acompte de CVAE dont la déclaration se termine en juin 2019 va à l'exercice de 12 mois
        // qui finit entre le 30/06/2018 et le 31/05/2019 (bornes incluses) ; sans acompte ou sans date
        // de fin de déclaration, il ne va à aucun exercice.
        [Fact]
        public void DoitAjouterAcompteCVAEPourExercice_RetientLExerciceFinissantDansLesDouzeMoisAvantLaDeclaration()
        {
            var acompte = new AcompteCVAEEDI { DateFinDeclaration = new DateTime(2019, 6, 15) };

            Assert.True(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(acompte, new Exercice { DtFin = new DateTime(2018, 6, 30) }));
            Assert.True(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(acompte, new Exercice { DtFin = new DateTime(2018, 12, 31) }));
            Assert.True(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(acompte, new Exercice { DtFin = new DateTime(2019, 5, 31) }));
            Assert.False(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(acompte, new Exercice { DtFin = new DateTime(2018, 6, 29) }));
            Assert.False(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(acompte, new Exercice { DtFin = new DateTime(2019, 6, 30) }));
            Assert.False(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(new AcompteCVAEEDI(), new Exercice { DtFin = new DateTime(2018, 12, 31) }));
            Assert.False(LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(null, new Exercice { DtFin = new DateTime(2018, 12, 31) }));
        }
    }
}
