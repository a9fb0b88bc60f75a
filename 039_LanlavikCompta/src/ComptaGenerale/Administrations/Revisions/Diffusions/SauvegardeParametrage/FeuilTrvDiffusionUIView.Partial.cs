/*
 * Adds a computed LibellePerimetre to the sheet view. Each read asks the perimeter data provider
 * for the label of PerimetreId, and DependOn ties its refresh to changes of PerimetreId.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage {
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;

    /// <summary>Classe de vue sur l'entité "FeuilTrvDiffusionUI"</summary>
    public partial class FeuilTrvDiffusionUIView {
        /// <summary>Libelle du périmètre</summary>
        [DependOn("PerimetreId")]
        public string LibellePerimetre {
            get {
                var result = Module.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription)
                                   .DonnerLibellePerimetre(PerimetreId);
                CheckBusinessResult(result);
                // A failed result or a null label yields an empty string, so the getter never
                // returns null.
                return result.IsSuccess && result.Value != null ? result.Value : string.Empty;
            }
        }
    }
}
