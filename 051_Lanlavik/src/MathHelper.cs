namespace Lanlavik
{
    /// <summary>
    /// Calculs numériques courants.
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// Pourcentage entier que <paramref name="value"/> représente de <paramref name="total"/> ; 0 pour un total nul.
        /// </summary>
        public static int Pourcentage(int value, int total)
        {
            if (total <= 0)
            {
                return 0;
            }
            return (int)((long)value * 100 / total);
        }
    }
}
