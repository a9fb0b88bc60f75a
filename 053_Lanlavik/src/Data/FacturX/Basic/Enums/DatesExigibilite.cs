namespace Lanlavik.Data.FacturX.Basic.Enums
{
    /// <summary>
    /// No attributes, so serialization falls back to the member names as written.
    /// </summary>
    public enum DatesExigibilite
    {
        // Code indiquant le moment auquel un assujetti à la TVA ou un redevable de la TVA est légalement tenu de remettre
        // une déclaration de TVA à l'administration fiscale.
        DateFacture,

        DateLivraison,

        DatePaiement
    }

}
