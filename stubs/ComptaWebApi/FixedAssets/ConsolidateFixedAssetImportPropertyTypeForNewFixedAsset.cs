// Stand-in for the fixed-asset web application's import tasks (Lanlavik.Compta.FixedAssets.Application.Import.Tasks), an
// outside library that no package registry serves: the task that settles the nature of a new fixed asset from its account.
using System.Text.RegularExpressions;
using System.Threading;
using Lanlavik.Compta.FixedAssets.Domain.Import.AggregateRoot;

namespace Lanlavik.Compta.FixedAssets.Application.Import.Tasks
{
    /// <summary>
    /// Détermine la nature du bien d'une nouvelle immobilisation d'après son numéro de compte.
    /// </summary>
    public class ConsolidateFixedAssetImportPropertyTypeForNewFixedAsset
    {
        private readonly string _accountNumber;

        public ConsolidateFixedAssetImportPropertyTypeForNewFixedAsset(string accountNumber)
        {
            _accountNumber = accountNumber;
        }

        /// <summary>
        /// Un compte de matériel de transport (2182) fait de l'immobilisation un véhicule, sauf si une nature de
        /// véhicule lui est déjà donnée ; les autres comptes laissent la nature telle qu'elle est (un bien autre qu'un véhicule par défaut).
        /// </summary>
        public void Execute(FixedAssetImport fixedAssetImport, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (fixedAssetImport.Type == PropertyType.Standard && _accountNumber != null && Regex.IsMatch(_accountNumber, "^2182"))
            {
                fixedAssetImport.Type = PropertyType.Vehicles;
            }
        }
    }
}
