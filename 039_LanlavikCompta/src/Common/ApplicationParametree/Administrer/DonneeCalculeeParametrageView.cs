/*
 * Extends the view over a calculated-data rule with a lazily loaded scope, a modification message
 * and a formula check used during validation. The constructor ties a static handler to every
 * formula view so that editing a business expression discards its compiled form. The scope lookup
 * goes through one object provider shared by all instances.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Adapteur d'une règle d'une donnée calculée
    /// </summary>
    public partial class DonneeCalculeeParametrageView : EntityViewBase<DonneeCalculeeParametrage>, IDateApplication
    {
        private static readonly IObjectProvider _objectProvider = new ObjectContext();

        public DonneeCalculeeParametrageView()
            : base()
        {
            // The handler is static and attached to a static property descriptor; removing it first
            // keeps a single subscription however many instances are created.
            DonneeFormuleView.ExpressionMetierProperty.Changed -= ExpressionMetierProperty_Changed;
            DonneeFormuleView.ExpressionMetierProperty.Changed += ExpressionMetierProperty_Changed;
        }

        // Force la réécriture du code-out de l'expression suite à la saisie de cette propriété
        private static void ExpressionMetierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeFormule, DonneeFormuleView, string> e)
        {
            // The subscription is on a static descriptor, so this handler runs for every
            // DonneeFormuleView, not only those belonging to this view.
            e.EntityView.Entity.ExpressionCompilee = null;
        }

        private VuePerimetre _perimetreActuel = null;

        public VuePerimetre PerimetreActuel
        {
            get
            {
                // A failed lookup leaves the field null, so the next read tries again; once set,
                // the value is kept even if PerimetreId changes.
                if (_perimetreActuel == null)
                {
                    // Obtention du périmetre
                    BusinessResult<VuePerimetre> perimetreResult = UIVuePerimetreRules.ObtenirPerimetre(PerimetreId, _objectProvider);
                    if (CheckBusinessResult(perimetreResult))
                    {
                        _perimetreActuel = perimetreResult.Value;
                    }
                }
                return _perimetreActuel;
            }
        }

        /// <summary>
        /// The attributes name the two properties the message below is built from.
        /// </summary>
        [DependOn("LoginUtilisateur")]
        [DependOn("DateModification")]
        public string InformationModification
        {
            get
            {
                return ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.InfoBulleModif", LoginUtilisateur, DateModification);
            }
        }

        public static BusinessResult Analyser(DonneeCalculeeParametrageView parametrage)
        {
            BusinessResult result = new BusinessResult();
            result.Merge(UIParseurRules.Analyser(parametrage.DonneeFormule));
            // The input-check formula is analysed only when the rule's own formula passes, so a
            // failure reports errors from the first formula alone.
            if (result.IsSuccess)
            {
                result.Merge(UIParseurRules.Analyser(parametrage.ControleSaisie.DonneeFormule));            
            }

            return result ;
        }
    }
}
