namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Type de délai de règlement.
    /// </summary>
    public enum TypeDelaiRglt
    {
        FinDeMois,
        AJourFacture,
        Date,
        Decade,
        DestinationDesRegles,
        Nature,
        NonTraite,
        TrancheRglt
    }
}
