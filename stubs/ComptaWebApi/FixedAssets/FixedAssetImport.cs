// Stand-in for the fixed-asset web application's import domain (Lanlavik.Compta.FixedAssets.Domain.Import.AggregateRoot), an
// outside library that no package registry serves: the imported fixed asset whose nature the import tasks settle.

namespace Lanlavik.Compta.FixedAssets.Domain.Import.AggregateRoot
{
    /// <summary>
    /// Immobilisation importée : son compte et la nature du bien que les tâches d'import en déduisent.
    /// </summary>
    public class FixedAssetImport
    {
        public string AccountNumber { get; set; }

        public PropertyType Type { get; set; }
    }
}
