namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Valeur numérique d'un booléen dans une formule (une constante vraie vaut 1)
    /// </summary>
    public enum EnumValeurBooleenne
    {
        /// <summary>
        /// Vrai
        /// </summary>
        Vrai = 1
    }
}
