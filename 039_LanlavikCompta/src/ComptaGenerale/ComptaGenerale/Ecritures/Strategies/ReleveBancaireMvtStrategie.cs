/*
 * Plugs bank statement movement rules into the movement strategy base by overriding its two
 * factory methods, which return ReleveBancaireMouvementRules and ReleveBancaireMouvementUIRules
 * objects, and keeps one static description object identifying the strategy type.
 */
using Lanlavik.Data;

using Lanlavik.Compta.Common.Strategies;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class ReleveBancaireMvtStrategie : MouvementStrategieBase
    {
        #region Description

        /// <summary>
        /// Created once when the type is initialized and shared by every caller through the
        /// read-only property below.
        /// </summary>
        private static StrategieDescription<ReleveBancaireMvtStrategie> _strategieDescription
            = new StrategieDescription<ReleveBancaireMvtStrategie>();

        public static StrategieDescription<ReleveBancaireMvtStrategie> StrategieDescription
        {
            get
            {
                return _strategieDescription;
            }
        }

        #endregion
        #region MouvementStrategieBase

        #region DonnerInstanceSaisieEcrituresMvtRulesBase

        /// <summary>
        /// Returns a new rules object on each call, with no state carried over from an earlier one.
        /// </summary>
        protected override SaisieEcrituresMvtRulesBase DonnerInstanceSaisieEcrituresMvtRulesBase()
        {
            return new ReleveBancaireMouvementRules();
        }

        #endregion DonnerInstanceSaisieEcrituresMvtRulesBase

        #region DonnerInstanceSaisieEcrituresMvtUIRulesBase

        protected override SaisieEcrituresMvtUIRulesBase DonnerInstanceSaisieEcrituresMvtUIRulesBase()
        {
            return new ReleveBancaireMouvementUIRules();
        }

        #endregion DonnerInstanceSaisieEcrituresMvtUIRulesBase

        #endregion

    }
}
