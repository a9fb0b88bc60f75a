/*
 * Writes a one-row balance result table into a temporary file set, then checks that the interval
 * cumulation reads the period quantity column rather than the analytic-only column for the same
 * period.
 */
using System.Data;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;
using Lanlavik.IO;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs
{
    public class ConsultationBalanceAdaptateurTests
    {
        // Cumul d'un intervalle hors analytique seul, quantités sans détail débit/crédit : les
        // quantités cumulées sont celles de la période, pas celles de l'analytique seul.
        [Fact]
        public void CumulIntervalle_TakesThePeriodQuantitiesOutsideAnalyticOnly()
        {
            DataTable table = new DataTable();
            table.Columns.Add(NomChampCalculBalance.Quantite1P, typeof(decimal));
            // The name joins the quantity root, the data value of period P and the analytic-only
            // suffix. Its 2 differs from the 5 in Quantite1P, so the assertions show which column
            // was read.
            table.Columns.Add(NomChampCalculBalance.RacineQuantite1 + PeriodeCalculBalance.P.GetDataValue() + NomChampCalculBalance.SuffixeAnalytiqueSeul, typeof(decimal));
            table.Rows.Add(5m, 2m);
            string chemin = Path.GetTempFileName();
            try
            {
                using (MemoryStream flux = new MemoryStream())
                using (IFileSetWriter ensemble = FileSetHelper.CreateFileSetWriter(chemin, FileSetMode.Create, FileSetCompressionLevel.Normal))
                {
                    DataContainer.CreateFrom(table, flux).Dispose();
                    // The table has just been written into the memory stream, which is rewound so
                    // the file set reads it from the start under the Balance identifier.
                    flux.Position = 0;
                    ensemble.AddFileStream(IdentifiantFluxResultat.Balance, flux);
                    ensemble.Save();
                }

                using (FileStream resultat = File.OpenRead(chemin))
                {
                    // Only InclureQuantite is set, so no debit and credit split of quantities is
                    // asked for, and CumulQte1Debit is expected to carry the same 5.
                    ParamCalculBalance param = new ParamCalculBalance { DonneesDemandees = new DetailDonneesBalance { InclureQuantite = true } };
                    BusinessResult<IntervInterop> cumul = ConsultationBalanceAdaptateur.ConvertirResultatCalculBalanceVersionCumulEditionInterop(
                        new ResultatCalculBalance { Stream = resultat }, param);

                    Assert.Equal(5m, cumul.Value.CumulQte1);
                    Assert.Equal(5m, cumul.Value.CumulQte1Debit);
                }
            }
            finally
            {
                // The temporary file is deleted even when an assertion fails.
                File.Delete(chemin);
            }
        }
    }
}
