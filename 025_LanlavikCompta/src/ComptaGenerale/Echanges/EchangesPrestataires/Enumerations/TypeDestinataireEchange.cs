/*
 * Lists the recipient types of an exchange. Values number from 0 in declaration order, so
 * Prestataire is 0 and the default of an unset field.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de destinataire d'un échange.
    /// </summary>
    public enum TypeDestinataireEchange
    {
        Prestataire,
        SocieteServeurWinEuro,
        Ged,
        AutreLogicielSFE,
        Destinataire,
        Lanlavik,
        AuDuConcepteur,
        Client,
        DestinataireGeneral,
        IMMOCOM,
        Libre,
        PF1260,
        ScanFact
    }
}
