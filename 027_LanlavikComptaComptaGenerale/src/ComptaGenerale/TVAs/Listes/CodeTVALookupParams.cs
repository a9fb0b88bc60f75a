/*
 * Options for a VAT code lookup. They cover whether nonexistent or automatically created codes are
 * allowed, whether to search for codes that are not present, an optional date window, exercise,
 * class, code type and domain, the dossier, the Etalon switch, and whether invalid codes are
 * hidden.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    public class CodeTVALookupParams : IEtalonLookupParams
    {
        [DataMember]
        public bool AutoriseCreationAutomatique { get; set; }

        [DataMember]
        public bool AutoriseSaisieInexistant { get; set; }

        [DataMember]
        public bool RechercheCodeTVANonPresent { get; set; }

        /// <summary>
        /// DateDebut and DateFin are nullable independently, so either bound may be left open.
        /// </summary>
        [DataMember]
        public DateTime?  DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }

        public Guid? ExerciceId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public ClasseTVA? ClasseTVA { get; set; }

        #region IEtalonLookupParams
        [DataMember]
        public bool ActiverGestionEtalon { get; set; }
        #endregion

        [DataMember]
        public TypeCodeTVA? TypeCodeTVA { get; set; }

        [DataMember]
        public bool NePasVoirCodesNonValides { get; set; }
        
        [DataMember]
        public  int? DomaineId { get; set; }
    }
}
