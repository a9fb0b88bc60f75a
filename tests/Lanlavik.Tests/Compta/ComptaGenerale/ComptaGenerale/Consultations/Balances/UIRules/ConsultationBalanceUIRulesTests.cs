using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules
{
    public class ConsultationBalanceUIRulesTests
    {
        // Sous-totaux de la balance : un compte s'ajoute à chaque sous-total dont l'intervalle de
        // radicaux (bornes comprises, comparées comme du texte) le contient, et à aucun autre ; les
        // montants absents du compte ne changent pas le sous-total. Sans radical de fin, l'intervalle
        // couvre tous les comptes qui commencent par le radical de début (complété par des 9).
        [Fact]
        public void CalculerSsTotaux_AddsTheAccountToEveryIntervalHoldingIt()
        {
            var intervalles = new Dictionary<string, Dictionary<int, ParamSousTotalBalance>>
            {
                ["4"] = new Dictionary<int, ParamSousTotalBalance>
                {
                    [0] = new ParamSousTotalBalance { RadicalDebut = "40", RadicalFin = "409999" },
                    [3] = new ParamSousTotalBalance { RadicalDebut = "40" },
                    [1] = new ParamSousTotalBalance { RadicalDebut = "401", RadicalFin = "401999" },
                    [2] = new ParamSousTotalBalance { RadicalDebut = "41", RadicalFin = "419999" },
                },
                ["6"] = new Dictionary<int, ParamSousTotalBalance>(),
            };
            var sousTotaux = new List<CompteConsultationBalanceUI>
            {
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
            };

            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "401100", PSolde = 100m, PCumulDebit = 150m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "408000", PSolde = 30m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "411000", PSolde = 7m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "419999", PSolde = 3m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "606000", PSolde = 1000m }, 6, false);

            Assert.Equal(130m, sousTotaux[0].PSolde);
            Assert.Equal(150m, sousTotaux[0].PCumulDebit);
            Assert.Equal(100m, sousTotaux[1].PSolde);
            Assert.Equal(10m, sousTotaux[2].PSolde);
            Assert.Equal(0m, sousTotaux[2].PCumulDebit);
            Assert.Equal(130m, sousTotaux[3].PSolde);
        }
    }
}
