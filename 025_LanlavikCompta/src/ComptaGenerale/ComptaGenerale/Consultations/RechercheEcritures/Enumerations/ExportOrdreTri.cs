namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// Ordre de tri de l'export des mouvements (valeur reçue sous forme numérique du module appelant).
    /// </summary>
    public enum ExportOrdreTri
    {
    }
}
