/*
 * Piece-by-piece focus strategy; it adds nothing to FocusStrategieBase except a shared static
 * descriptor for its own type.
 */
using Lanlavik.Compta.Common.Strategies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class SaisieSurPieceFocusStrategie : FocusStrategieBase
    {
        private static StrategieDescription<SaisieSurPieceFocusStrategie> _strategieDescription = new StrategieDescription<SaisieSurPieceFocusStrategie>();

        public static StrategieDescription<SaisieSurPieceFocusStrategie> StrategieDescription
        {
            get { return _strategieDescription; }
        }
    }
}
