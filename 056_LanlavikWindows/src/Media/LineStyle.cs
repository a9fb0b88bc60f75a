namespace Lanlavik.Windows.Media
{
    /// <summary>
    /// Enumeration defining the possible dash pattern
    /// </summary>
    public enum LineStyle
    {
        /// <summary>
        /// Never drawn dash style.
        /// </summary>
        None = 0,
        /// <summary>
        /// Solid line with round cap dash style.
        /// </summary>
        Dot = 1,
        /// <summary>
        /// Small dot dash style.
        /// </summary>
        DotSmall = 2,
        /// <summary>
        /// Dash small dash style.
        /// </summary>
        DashSmall = 3,
        /// <summary>
        /// Medium dash dash style.
        /// </summary>
        DashMedium = 4,
        /// <summary>
        /// Dash dash dot style.
        /// </summary>
        DashDotDotDot = 5,
        /// <summary>
        /// Dash dot dot dash style.
        /// </summary>
        DashDotDot = 6,
        /// <summary>
        /// Dash dot dash style.
        /// </summary>
        DashDot = 7,
        /// <summary>
        /// Normal dash style (A pattern of 3 on 1 off) .
        /// </summary>
        Dash = 8,
        /// <summary>
        /// Dash large dash style.
        /// </summary>
        DashLarge = 9,
        /// <summary>
        /// Solid dash style.
        /// </summary>
        Solid = 10
    }
}
