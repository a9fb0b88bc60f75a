namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Mode d'enregistrement d'une liste d'écritures échangées
    /// </summary>
    public enum ModeEnregistrementEcritureV1
    {
        ErreurBloquante,
        SimulerIntegrationTotaleAvecTransaction,
        ConserverPiecesSuccesEtEchec
    }
}
