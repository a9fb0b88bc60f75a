namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse
{
    /// <summary>
    /// Mode de cession d'une immobilisation transférée.
    /// </summary>
    public enum ModeCession
    {
        Cession_Annulee,
        Cession_Totale,
        Echange,
        Mise_en_Ouvre1514,
        ReformeImprod,
        Remboursement,
        SortieDefinitive,
        Vente
    }
}
