namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations
{
    /// <summary>
    /// Comptes à exporter selon leurs mouvements (valeur reçue sous forme numérique du module appelant).
    /// </summary>
    public enum ExportTypeMouvemente
    {
    }
}
