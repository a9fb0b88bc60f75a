/*
 * Holds one record's identity and location fields as plain settable values. DossierId carries the
 * Key attribute of Lanlavik.Data, and RegimeFiscal is a nullable Int16, so it can be absent.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class DossierCodeIdentifiantUI
    {
        [Lanlavik.Data.Key]
        public Guid DossierId { get; set; }
        public String DossierCode { get; set; }
        public String DossierIdentification { get; set; }
        public String CodePostal { get; set; }
        public String Ville { get; set; }
        public String CategorieRevenu { get; set; }
        public Int16? RegimeFiscal { get; set; }
    }
}
