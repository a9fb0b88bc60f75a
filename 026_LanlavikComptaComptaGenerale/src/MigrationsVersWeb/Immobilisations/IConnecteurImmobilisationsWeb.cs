/*
 * Contract for pushing fixed-asset data to the web platform and reading back accounting data per
 * accounting period id. Entry transfer and liasse transfer each have a get-date, a set-date and a
 * fetch-data method. A further method returns the fixed-asset balance of a period.
 */
using Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Data;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public interface IConnecteurImmobilisationsWeb
    {
        /// <summary>
        /// This is the only synchronous member; it sends a whole batch of FixedAssetImport items in
        /// one call.
        /// </summary>
        BusinessResult EnvoyerImmobilisationsVerWebLot(List<FixedAssetImport> fixedAssetImportList);

        Task<BusinessResult<String>> SupprimerImmobilisaitonsWeb();

        /// <summary>
        /// Dates are DateTimeOffset values, and the getter's result may hold null.
        /// </summary>
        Task<BusinessResult<DateTimeOffset?>> ObtenirDateDernierTransfertEcritures(Guid accountingPeriodId);
        Task<BusinessResult> MettreAjourDateDernierTransfertEcritures(Guid accountingPeriodId, DateTimeOffset dateDernierTransfertEcritures);
        Task<BusinessResult<IEnumerable<DataEntryDto>>> ObtenirInformationsPourGenerationEcritures(Guid accountingPeriodId);
        Task<BusinessResult<CurrencyAmountDto>> ObtenirSoldeImmobilisations(Guid accountingPeriodId);

        Task<BusinessResult<DateTimeOffset?>> ObtenirDateDernierTransfertLiasse(Guid accountingPeriodId);
        Task<BusinessResult> MettreAjourDateDernierTransfertLiasse(Guid accountingPeriodId, DateTimeOffset dateDernierTransfertLiasse);
        Task<BusinessResult<IEnumerable<FinancialStatesData>>> ObtenirInformationsPourTransfertLiasse(Guid accountingPeriodId);
    }
}
