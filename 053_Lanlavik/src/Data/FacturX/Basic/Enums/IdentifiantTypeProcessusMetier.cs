/*
 * Business process types for depositing an invoice. XmlEnum makes XmlSerializer write a short code
 * instead of the member name, so DepotFactureBien is written as B1, and reading B1 gives
 * DepotFactureBien back.
 */
using System.Xml.Serialization;

namespace Lanlavik.Data.FacturX.Basic.Enums
{
    public enum IdentifiantTypeProcessusMetier
    {
        [XmlEnum("A1")]
        DepotFacture,

        [XmlEnum("A2")]
        DepotFacturePayee,

        [XmlEnum("B1")]
        DepotFactureBien,

        [XmlEnum("S1")]
        DepotFactureService,

        [XmlEnum("M1")]
        DepotFactureDouble,

        [XmlEnum("B2")]
        DepotFactureBienPayee,

        [XmlEnum("S2")]
        DepotFactureServicePayee,

        [XmlEnum("M2")]
        DepotFactureDoublePayee,

        /// <summary>
        /// S3, S5 and S6 exist only for services, while the B4, S4 and M4 group covers final
        /// invoices.
        /// </summary>
        [XmlEnum("S3")]
        DepotFactureServiceSousTraitanceAvecPaiementDirect,

        [XmlEnum("B4")]
        DepotFactureDefinitiveBien,

        [XmlEnum("S4")]
        DepotFactureDefinitiveService,

        [XmlEnum("M4")]
        DepotFactureDefinitiveDouble,

        [XmlEnum("S5")]
        DepotSousTraitantFactureService,

        [XmlEnum("S6")]
        DepotCotraitantFactureService,

        [XmlEnum("B7")]
        DepotFactureBienEReporting,

        [XmlEnum("S7")]
        DepotFactureServiceReporting
    }

}
