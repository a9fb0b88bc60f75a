/*
 * Names the source of a transfer, with implicit values by declaration order from Loyer at 0 to
 * TransfertEcrituresOD_Retraitement at 12.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumEmetteurTransf (valeurs nommées par le code).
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
