namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Parties d'un compte d'emprunt à charger.
    /// </summary>
    public enum EnumCriteresEtendueCompteEmprunt
    {
        Aucun,
        CompteEmprunt,
        Comptabilite,
        CompteEtCaracteristiqueCompte,
        CriteresPartiels,
        Description,
        EtendueComplete,
        NeRiengarderDependances
    }
}
