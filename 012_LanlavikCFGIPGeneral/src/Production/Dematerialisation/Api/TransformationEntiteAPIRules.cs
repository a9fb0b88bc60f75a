/*
 * Maps a local e-invoicing customer onto the DirectoryEntry shape that the directory calls of the
 * API send and read. Copying is one field at a time, and enums are converted to their data values.
 */
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture;
using EFactureTiers = Lanlavik.EInvoicing.Entities.EFacture.EFactureTiers;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    public static class TransformationEntiteAPIRules
    {
        /// <summary>
        /// Permet de transformer une entité Tiers eFacture en une e-facture DirectoryEntry utilisable par l'API
        /// </summary>
        /// <param name="eFactureTiers"></param>
        /// <returns></returns>
        public static DirectoryEntry TransformerTiersEfactureEnEFactureDirectoryEntry(EFactureTiers eFactureTiers)
        {
            // The customer is checked before any field is read.
            Requires.NotNull(eFactureTiers, nameof(eFactureTiers));

            // Address1, Address4, Address5 and Address6 are set, and Address2 and Address3 are
            // left unset. Address6 joins postal code and town with a space, e.g. 75001 and Paris
            // give "75001 Paris". A null part concatenates as empty, so a missing postal code
            // gives " Paris".
            return new DirectoryEntry()
            {
                Id = eFactureTiers.CecurityId,
                DistributionMethod = EnumHelper.GetDataValue(eFactureTiers.ModeDistribution),
                CountryCode = eFactureTiers.Pays,
                IdentifierType = EnumHelper.GetDataValue(eFactureTiers.TypeIdentifiant),
                Identifier = eFactureTiers.Identifiant,
                CustomerName = eFactureTiers.RaisonSociale,
                CustomerCode = eFactureTiers.Code,
                CustomerEmail = eFactureTiers.Mail,
                CustomerEmailCc = eFactureTiers.MailCC,
                Language = eFactureTiers.Langue,
                Address1 = eFactureTiers.NomAdresse,
                Address4 = eFactureTiers.Adresse,
                Address5 = eFactureTiers.Complement,
                Address6 = eFactureTiers.CodePostal + " " + eFactureTiers.Commune
            };
        }
    }
}
