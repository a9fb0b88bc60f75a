namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Type d'un dictionnaire de variables.
    /// </summary>
    public enum TypeDictionnaire
    {
        Standard,
        Nominal,
        Permanent,
        Journal,
        Dossier,
        MiniBatch,
        V_SIMPLE,
        V_CALCULE
    }
}
