namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Class containing the partial operation done in the calculator
    /// This class is used by the <see cref="CalculatorModule"/> class.
    /// </summary>
    /// <remarks>Containing the expression concerned and the result</remarks>
    public class HistoryEntry
    {
        private string _expressionValue;
        private double? _resultValue;

        /// <summary>
        /// Getter and setter of the expression passed
        /// </summary>
        public string Expression
        {
            get { return _expressionValue; }
            set { _expressionValue = value; }
        }

        /// <summary>
        /// Getter and setter of the result of the expression
        /// </summary>
        public double? Result
        {
            get { return _resultValue; }
            set { _resultValue = value; }
        }

        /// <summary>
        /// True only for a result below zero; a null result counts as not negative.
        /// </summary>
        public bool HasNegativeResult
        {
            get
            {
                return _resultValue != null && _resultValue < 0;
            }
        }
    }
}
