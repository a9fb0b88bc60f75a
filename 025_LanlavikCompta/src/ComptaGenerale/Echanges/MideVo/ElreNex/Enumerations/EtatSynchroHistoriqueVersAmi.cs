namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations
{
    /// <summary>
    /// État de la synchronisation de l'historique.
    /// </summary>
    public enum EtatSynchroHistoriqueVersAmi
    {
        EnAttente,
        EnCours,
        EnErreur,
        Termine
    }
}
