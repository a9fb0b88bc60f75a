namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Valeur des différents contextes de préférences : esclave, maître et standard
    /// </summary>
    public class AggregatPreferenceValeur<TPreferenceValeur>
    {
        /// <summary>
        /// Each level holds its own value; nothing here picks which one takes precedence.
        /// </summary>
        public TPreferenceValeur PreferenceValeurEsclave { get; set; }
        public TPreferenceValeur PreferenceValeurMaitre { get; set; }
        public TPreferenceValeur PreferenceValeurStandard { get; set; }
    }
}
