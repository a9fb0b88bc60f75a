namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations
{
    /// <summary>
    /// Opération sur le solde des comptes à exporter (valeur reçue sous forme numérique du module appelant).
    /// </summary>
    public enum ExportTypeSolde
    {
    }
}
