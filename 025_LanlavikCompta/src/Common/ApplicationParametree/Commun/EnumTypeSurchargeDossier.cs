namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Surcharge possible d'une donnée par les dossiers
    /// </summary>
    public enum EnumTypeSurchargeDossier
    {
        NePasPermettre,
        SurchargeAuDossier,
        SurchargeAuDossierSurchargeableDomaine
    }
}
