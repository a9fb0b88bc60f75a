/*
 * Data contract for one VAT declaration form line: form and line codes, HT and VAT amounts, and
 * links to a declaration, a declaration code and synthesis ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVAFormulaire
    {
        #region Propriétés

        [DataMember]
        public string CodeFormulaireTVA { get; set; }

        [DataMember]
        public string CodeLigneFormulaireTVA { get; set; }

        [DataMember]
        public Guid DeclarationTVACodeId { get; set; }

        [DataMember]
        public Guid DeclarationTVAId { get; set; }

        /// <summary>
        /// Id is the only member with KeyAttribute. DeclarationTVAId and DeclarationTVACodeId are
        /// plain Guid references.
        /// </summary>
        [DataMember]
        [KeyAttribute]
        public Guid Id { get; set; }

        /// <summary>
        /// Holds Guids and stays null until a caller assigns a list.
        /// </summary>
        [DataMember]
        public List<Guid> ListeDeclarationTVASynthese { get; set; }

        [DataMember]
        public decimal? MontantHT { get; set; }

        [DataMember]
        public decimal? MontantTVA { get; set; }

        #endregion Propriétés
    }
}
