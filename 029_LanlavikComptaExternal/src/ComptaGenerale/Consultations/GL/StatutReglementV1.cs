namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.GL
{
    /// <summary>
    /// Statut de règlement d'un mouvement
    /// </summary>
    public enum StatutReglementV1
    {
        NonRegle,
        Partiellement,
        Total
    }
}
