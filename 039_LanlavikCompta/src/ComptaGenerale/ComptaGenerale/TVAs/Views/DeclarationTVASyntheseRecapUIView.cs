/*
 * Adds two read-only computed values over the generated properties. Each one is tied by DependOn
 * to the properties it reads: a brush chosen by CalculDeclarationTVAUIRules, and a total of MtHt
 * and MtTVA.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;

    public partial class DeclarationTVASyntheseRecapUIView : EntityViewBase<DeclarationTVASyntheseRecapUI>
    {
        [DependOn(nameof(EstEcartSignificatif))]
        public System.Windows.Media.SolidColorBrush ApparenceEcartRecapSignificatif
        {
            // A null EstEcartSignificatif counts as false.
            get { return CalculDeclarationTVAUIRules.ApparenceEcartSignificatif(this.EstEcartSignificatif.GetValueOrDefault()); }
        }

        [DependOn(nameof(MtHt))]
        [DependOn(nameof(MtTVA))]
        public decimal? MtTTC
        {
            get
            {
                // The total is null only when both amounts are null; otherwise a missing one
                // counts as zero, e.g. MtHt 100 and MtTVA null give 100.
                if (!this.MtHt.HasValue && !this.MtTVA.HasValue)
                {
                    return null;
                }

                return this.MtHt.GetValueOrDefault() + this.MtTVA.GetValueOrDefault();
            }
        }
    }
}
