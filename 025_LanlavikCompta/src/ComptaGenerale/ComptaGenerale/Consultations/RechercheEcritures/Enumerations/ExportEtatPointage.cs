namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations
{
    /// <summary>
    /// Filtre de l'export des mouvements sur leur état de pointage (valeur reçue sous forme numérique du module appelant).
    /// </summary>
    public enum ExportEtatPointage
    {
    }
}
