namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumération ModeSelectionPartielleBalance (valeurs nommées par le code).
    /// </summary>
    public enum ModeSelectionPartielleBalance
    {
        CentrauxEtAux,
        Toutes,
        SelectionPartielle
    }
}
