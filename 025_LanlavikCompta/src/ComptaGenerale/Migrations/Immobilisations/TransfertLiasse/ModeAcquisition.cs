namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse
{
    /// <summary>
    /// Mode d'acquisition d'une immobilisation transférée.
    /// </summary>
    public enum ModeAcquisition
    {
        Achat,
        Apport,
        Apportenindivision,
        Creationenregieparl_exercice
    }
}
