namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations
{
    /// <summary>
    /// Message de conseil d'une synchronisation.
    /// </summary>
    public enum TypeMessageConseilSynchro
    {
        Aucun,
        Compta2COL,
        MessageEchangeExistante,
        PasDeMessage,
        SynchroCouranteMauvaise,
        SynchroExerciceClosMauvaise
    }
}
