/*
 * Sequential transfer masks, 0 (Transfert) to 22 (tousSaufComptagene); with no [Flags] and no
 * powers of two, members cannot be combined with bitwise OR.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Masque de transfert.
    /// </summary>
    public enum MasqueTransfert
    {
        /// <summary>
        /// Zero, so an unset variable reads as Transfert, not NonDefini.
        /// </summary>
        Transfert,
        Arriere,
        DemoMail,
        MessagesRecus,
        TousLesTransferts,
        TransfertsOptionnels,
        Avant,
        Classique,
        Comptagene,
        LienCompleteObligatoire,
        MasqueDossier,
        MasqueEtablissement,
        MasqueUtilisateur,
        NonDefini,
        PosteClient,
        PosteServeur,
        SansLien,
        ServeurTransfert,
        SuperServeur,
        TransfertsARecevoir,
        TransfertsManuelsTerminal,
        WebTransf,
        tousSaufComptagene
    }
}
