namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Type d'un mouvement au regard de la TVA (hors TVA, base, TVA, ...).
    /// </summary>
    public enum TypeMouvementTVA
    {
        MvtHorsTVA,
        Base,
        TVA,
        SousJacent,
        Inclus,
        TVADeductible,
        DéductibleOuCollecté,
        Exceptionnel,
        Externe,
        Normal,
        RecapTVA,
        Simple,
        TvaLiquidee,
        CalculAuto,
        Collecte,
        CompteTaxe,
        Credit,
        Debit,
        Déductible,
        Encaissement,
        IeDeductible,
        Principal,
        Provenance,
        REPRISE,
        Reglement,
        Reporte,
        SaisieTVA,
        TVANonDeductible
    }
}
