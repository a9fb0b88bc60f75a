namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Procédure de transfert entre poste et serveur
    /// </summary>
    public enum ProcedureTransfert
    {
        Aucune,
        Envoi,
        Reception,
        EnvoyerAvecSuppression,
        TransfertPS,
        ReceptionTransfertPS,
        PosteServeur,
        WebTransfert,
        RetournerVersZeroTransfert,
        SVGCommande
    }
}
