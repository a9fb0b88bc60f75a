namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Période d'une valeur de dictionnaire périodique, lue et écrite par sa valeur numérique
    /// (numéro de la période ; 0 ou moins : pas de période).
    /// </summary>
    public enum Periode
    {
    }
}
