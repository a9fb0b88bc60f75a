namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Mode d'envoi d'un transfert.
    /// </summary>
    public enum ModeEnvoiTransfert
    {
        Direct,
        DirectReponduAuPoste,
        Copie,
        Obligatoire,
        SoumissionSansDest
    }
}
