/*
 * Adds a computed LibellePerimetre to the program view, fetched from the perimeter data provider
 * on every read using the row's PerimetreId.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage {
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;

    /// <summary>Classe de vue sur l'entité "ProgTrvDiffusionUI"</summary>
    public partial class ProgTrvDiffusionUIView {
        /// <summary>Libelle du périmètre</summary>
        public string LibellePerimetre {
            get {
                var result = Module.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription)
                                   .DonnerLibellePerimetre(PerimetreId);
                CheckBusinessResult(result);
                // The result goes through CheckBusinessResult first, then a failure or null value
                // falls back to an empty string.
                return result.IsSuccess && result.Value != null ? result.Value : string.Empty;
            }
        }
    }
}
