namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type de dossier transféré ou sauvegardé entre postes et serveurs.
    /// </summary>
    public enum TypeDossier
    {
        Societe,
        DossierTravail,
        Reference,
        BanqueCommune,
        BasDossiers,
        BasModeles
    }
}
