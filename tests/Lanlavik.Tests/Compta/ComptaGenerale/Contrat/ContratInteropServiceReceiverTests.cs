/*
 * Calls the private static ContratCompatibleCritere of ContratInteropServiceReceiver through
 * reflection, to check how the contract-number bounds of the edition criteria behave when the end
 * number is empty.
 */
using System;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class ContratInteropServiceReceiverTests
    {
        // Edition des contrats : avec un seul numéro de début, les contrats de numéro supérieur ou
        // égal sont retenus et les autres écartés.
        [Fact]
        public void ContratCompatibleCritere_NumeroDeFinVideNeBornePasLaSelection()
        {
            // GetMethod returns null if the name, static or non-public binding of the method
            // changes, and the Invoke below then throws.
            MethodInfo compatible = typeof(ContratInteropServiceReceiver).GetMethod("ContratCompatibleCritere", BindingFlags.Static | BindingFlags.NonPublic);
            // The realisation dates span 2023, and bPerMen is paired with a monthly contract
            // realised on 1 June 2023, so the contract number is the input that varies.
            var criteres = new CriteresEditionContratInteropCollectionContainer
            {
                DateDebutRealisation = new DateTime(2023, 1, 1),
                DateFinRealisation = new DateTime(2023, 12, 31),
                NumeroDebut = "C002",
                NumeroFin = string.Empty,
                bPerMen = true,
            };
            // Builds a contract carrying the given number and unboxes the bool that the invoked
            // method returns.
            Func<string, bool> retenu = numero => (bool)compatible.Invoke(null, new object[]
            {
                new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat
                {
                    Description = new DescriptionContrat { Numero = numero, DateRealisation = new DateTime(2023, 6, 1) },
                    CriteresCalculEcheancier = new CriteresCalculEcheancierContrat { CriteresSimples = new CriteresSimplesCalculEcheancierContratComptable { PeriodiciteContrat = EnumPeriodiciteContrat.Mensuel } },
                },
                criteres,
            });

            // C005 is at or above the start number C002 and is kept, even though NumeroFin is
            // empty.
            Assert.True(retenu("C005"));
            // C001 is below the start number and is rejected.
            Assert.False(retenu("C001"));
        }
    }
}
