namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// ModeSelectionPartielleBalance
    /// </summary>
    public enum ModeSelectionPartielleBalance
    {
        CentrauxEtAux,
        Toutes,
        SelectionPartielle
    }
}
