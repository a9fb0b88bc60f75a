/*
 * Checks that FacturXWriterExtended.CreerFichier writes a Factur-X XML document into a stream, and
 * that with nothing prepaid its DuePayableAmount equals the total with VAT. Only the invoice
 * number, one VAT amount and one total with VAT are set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Lanlavik.Data.FacturX.Extended;
using Lanlavik.Tools.IP.GC;
using Xunit;

namespace Lanlavik.Tests.Tools
{
    public class FacturXWriterExtendedTests
    {
        // Une facture ordinaire : TVA en euros sans totaux en devise de comptabilisation, rien de
        // payé d'avance. Elle s'écrit, et le montant dû écrit dans le Factur-X vaut le total TTC.
        [Fact]
        public void CreerFichier_FactureNonPayee_MontantDuEgalTotalTTC()
        {
            // The 1200.00 total with VAT is the expected due amount; the 200.00 VAT amount is only
            // one line of the totals.
            var facture = new FacturXParamsExtended
            {
                NumeroFacture = "F-0001",
                Prelevement = new FacturXParamsExtendedPrelevement
                {
                    TotauxDocument = new FacturXParamsExtendedTotauxDocument
                    {
                        MontantsTVA = new List<FacturXParamsExtendedMontantTVA>
                        {
                            new FacturXParamsExtendedMontantTVA { MontantTVA = 200.00m }
                        },
                        MontantFactureAvecTVA = new List<FacturXParamsExtendedMontantFactureAvecTVA>
                        {
                            new FacturXParamsExtendedMontantFactureAvecTVA { MontantFactureAvecTVA = 1200.00m }
                        }
                    }
                }
            };

            using (var flux = new MemoryStream())
            {
                FacturXWriterExtended.CreerFichier(flux, facture);
                // The stream is rewound after writing, because XDocument.Load reads from the
                // current position.
                flux.Position = 0;
                // Matching on LocalName ignores the namespace, and SingleOrDefault also fails the
                // test if the element appears more than once.
                XElement montantDu = XDocument.Load(flux).Descendants().SingleOrDefault(e => e.Name.LocalName == "DuePayableAmount");

                Assert.NotNull(montantDu);
                // The element text is parsed with the invariant culture, so "." is read as the
                // decimal separator.
                Assert.Equal(1200.00m, decimal.Parse(montantDu.Value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
