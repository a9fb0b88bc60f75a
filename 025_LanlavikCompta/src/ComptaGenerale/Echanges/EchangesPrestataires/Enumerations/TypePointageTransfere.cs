namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Pointages transférés par un échange avec le prestataire.
    /// </summary>
    public enum TypePointageTransfere
    {
        AucunPointageTransfere,
        PointageTransfere,
        PointageTransfereAvecDeclarationTva,
        AvecEcheanceTresor,
        DernierePeriode
    }
}
