/*
 * Movement strategy for piece-by-piece input. Through its two factory overrides it gives
 * MouvementStrategieBase the SaisieSurPiece movement UI rules and movement rules, building a new
 * object on each call. It also exposes a shared static descriptor for its type.
 */
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class SaisieSurPieceMvtStrategie : MouvementStrategieBase
    {
        private static StrategieDescription<SaisieSurPieceMvtStrategie> _strategieDescription = new StrategieDescription<SaisieSurPieceMvtStrategie>();

        public static StrategieDescription<SaisieSurPieceMvtStrategie> StrategieDescription
        {
            get { return _strategieDescription; }
        }

        protected override SaisieEcrituresMvtUIRulesBase DonnerInstanceSaisieEcrituresMvtUIRulesBase()
        {
            return new SaisieSurPieceMouvementUIRules();
        }

        protected override SaisieEcrituresMvtRulesBase DonnerInstanceSaisieEcrituresMvtRulesBase()
        {
            return new SaisieSurPieceMouvementRules();
        }
    }
}
