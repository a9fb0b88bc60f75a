namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Sens ou nature d'une synchronisation.
    /// </summary>
    public enum TypeSynchro
    {
        Envoi,
        Reception,
        EnvoiCollaboratif,
        ReceptionCollaboratifSurCompta,
        BatimentsAgricoles,
        Flux,
        Historique,
        LancementSynchro
    }
}
