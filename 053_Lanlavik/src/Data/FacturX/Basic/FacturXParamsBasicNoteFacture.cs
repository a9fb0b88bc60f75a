using System;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Notes sur la facture
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicNoteFacture
    {
        /// <summary>
        /// Informations libres sur la facture.
        /// Code valeur (F),(FX),(X) - Format (an..3000) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string NoteDeFacture { get; set; }
        /// <summary>
        /// Code normalisé du sujet traité dans la note.
        /// Code valeur (F),(FX),(X) - Format (an..3) - Type de Zone : Code fonctionnel - Liste de valeurs pour SujetNoteFacture
        /// </summary>
        [DataMember]
        public SujetsNoteFacture? SujetNoteFacture { get; set; }
    }
}
