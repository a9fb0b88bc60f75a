namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Retour du contrôle d'une base de TVA standard.
    /// </summary>
    public enum TVABaseRetour
    {
        CtrlOkSurDossier,
        DossierManquant,
        EtalonManquant,
        CtrlKoSurDossier,
        CtrlKoSurEtalon,
        CtrlOkSurEtalon,
        CtrlOkSurEtalonSansDossier,
        DossierCreationInterdite,
        DossierEtalonManquants,
        DossierSansActuAutorise,
        EtalonSansDossierAutorise
    }
}
