namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// EnumEmetteurTransf
    /// </summary>
    public enum EnumEmetteurTransf
    {
        Loyer,
        OdRemboursement,
        TransfertLiasse,
        CLOTURE,
        Liasse,
        OdClotureExercice,
        OdClotureGenerale,
        OdRetraitement,
        REMB,
        TRANSFERT,
        TransfertEcrituresLoyers,
        TransfertEcrituresODClotture,
        TransfertEcrituresOD_Retraitement
    }
}
