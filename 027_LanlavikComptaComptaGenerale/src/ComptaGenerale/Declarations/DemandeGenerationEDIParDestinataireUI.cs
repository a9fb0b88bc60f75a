/*
 * Holds one recipient's part of an EDI generation request, with its own generation state and
 * last-update date, tied to another request by DemandeParenteId.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    public class DemandeGenerationEDIParDestinataireUI
    {
        #region Membres
        public Guid Id { get; set; }
        public string CodeDestinataire { get; set; }
        public EtatGenerationEDIUI EtatGeneration { get; set; }
        public DateTime DateDerniereMiseAJour { get; set; }
        public string ReferenceId { get; set; }
        public Guid DemandeParenteId { get; set; }
        #endregion
    }
}
