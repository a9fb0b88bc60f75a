/*
 * Filter for VAT declarations within one dossier.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class FiltreDeclarationTVA
    {
        #region Propriétés

        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Nullable, like FaitGenerateurTVA, so both can stay unset while DossierId is always
        /// present.
        /// </summary>
        [DataMember]
        public Guid? DeclarationTVAId { get; set; }

        [DataMember]
        public Enumerations.FaitGenerateurTVA? FaitGenerateurTVA { get; set; }
        #endregion Propriétés
    }
}
