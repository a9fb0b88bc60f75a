namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Motif pour lequel les déclarations de TVA reçues ne sont pas intégrées.
    /// </summary>
    public enum TypeMotifRejetDeclarationTVA
    {
        Aucun,
        RejetGlobal,
        NonIntegMouvementRejete,
        NonDisponible,
        PointageMvtManquant
    }
}
