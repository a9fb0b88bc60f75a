// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues), an outside library that no package
// registry serves: the financial statement data of one fixed asset, named as the API sends them.
using System;

namespace Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues
{
    /// <summary>
    /// Données de liasse d'une immobilisation, sous les noms que l'API leur donne.
    /// </summary>
    public class FinancialStatesData
    {
        public string accountDepreciation { get; set; }

        public int? accumulationPreviousDepreciationAmount { get; set; }

        public int? assetDisposalAmount { get; set; }

        public DateTimeOffset? assetDisposalDate { get; set; }

        public string assetDisposalType { get; set; }

        public string assetName { get; set; }

        public int? capitalLongTermAmount { get; set; }

        public int? capitalShortTermAmount { get; set; }

        public int? depreciationAcquiredFixedAssetAmount { get; set; }

        public string depreciationMethod { get; set; }

        public string depreciationRate { get; set; }

        public DateTimeOffset? depreciationStartDate { get; set; }

        public int? economicDecliningBalanceDepreciationAmount { get; set; }

        public int? economicExceptionalDepreciationAccumulationAmount { get; set; }

        public int? economicLinearDepreciationAmount { get; set; }

        public int? exceptionalDecliningBalanceDepreciationAmount { get; set; }

        public int? exceptionalLinearDepreciationAmount { get; set; }

        public int? excessDepreciationAmount { get; set; }

        public string orderNumber { get; set; }

        public DateTimeOffset periodEndDate { get; set; }

        public int? previousExcessDepreciationAmount { get; set; }

        public int? purchaseAmount { get; set; }

        public DateTimeOffset purchaseDate { get; set; }

        public string purchaseMethod { get; set; }

        public int? vatAmount { get; set; }
    }
}
