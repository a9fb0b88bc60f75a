/*
 * Lists the properties a form can carry. Values run from 0 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Propriétés d'une forme.
    /// </summary>
    public enum ProprieteForme
    {
        Standard,
        Utilisateur,
        PF_RTF,
        PF_XML,
        FormeMontreHorsDetail
    }
}
