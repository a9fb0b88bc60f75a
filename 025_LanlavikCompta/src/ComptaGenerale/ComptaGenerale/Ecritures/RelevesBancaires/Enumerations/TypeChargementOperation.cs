namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// Enumération TypeChargementOperation (valeurs nommées par le code).
    /// </summary>
    public enum TypeChargementOperation
    {
        AvecDonnees,
        Collaboratif,
        Collaboratif_Magasin,
        TortaLia
    }
}
