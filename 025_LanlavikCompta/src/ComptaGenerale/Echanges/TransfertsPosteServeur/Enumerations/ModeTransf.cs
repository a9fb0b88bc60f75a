namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Moyen de transfert : poste-serveur ou web-transfert.
    /// </summary>
    public enum ModeTransf
    {
        WebTransfert,
        Automatique,
        Manuel,
        TransfertPosteServeur,
        Emission
    }
}
