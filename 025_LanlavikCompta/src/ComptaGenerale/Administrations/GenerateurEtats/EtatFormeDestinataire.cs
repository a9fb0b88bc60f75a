/*
 * Wraps one DestinataireEdition so that EtatForme.ListeDestinataire can hold several recipients.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Destinataire d'une forme d'un état.
    /// </summary>
    [DataContract]
    public class EtatFormeDestinataire
    {
        /// <summary>
        /// Left unset it reads as Interne, value 0.
        /// </summary>
        [DataMember]
        public DestinataireEdition Destinataire { get; set; }
    }
}
