/*
 * Lookup parameters for VAT code and rate lists: a dossier and an optional declaration.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class DeclarationTvaCodeTauxLookupParams
    {
        public Guid DossierId { get; set; }
        public Guid? DeclarationId { get; set; }
    }
}
