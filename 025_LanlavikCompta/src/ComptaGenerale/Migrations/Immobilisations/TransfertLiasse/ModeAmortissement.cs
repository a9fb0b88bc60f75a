namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse
{
    /// <summary>
    /// Mode d'amortissement d'une immobilisation transférée.
    /// </summary>
    public enum ModeAmortissement
    {
        Degressif,
        Lineaire,
        Non_amortissable
    }
}
