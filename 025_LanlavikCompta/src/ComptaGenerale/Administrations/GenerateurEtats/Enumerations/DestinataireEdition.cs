/*
 * Lists edition recipients; Interne is 0, so an unset EtatFormeDestinataire.Destinataire reads as
 * Interne.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Destinataire d'une édition.
    /// </summary>
    public enum DestinataireEdition
    {
        Interne,
        Client,
        Banque,
        Administration,
        Greffe,
        OGA,
        PersonnePhysique,
        Autre
    }
}
