namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// TypeChargementOperation
    /// </summary>
    public enum TypeChargementOperation
    {
        AvecDonnees,
        Collaboratif,
        Collaboratif_Magasin,
        TortaLia
    }
}
