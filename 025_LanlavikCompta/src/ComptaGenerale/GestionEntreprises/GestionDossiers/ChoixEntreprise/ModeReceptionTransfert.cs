namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Mode de réception d'un transfert.
    /// </summary>
    public enum ModeReceptionTransfert
    {
        Interdit,
        Obligatoire
    }
}
