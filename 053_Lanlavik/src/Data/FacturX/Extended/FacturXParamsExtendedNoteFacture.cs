/*
 * Data contract for one invoice note: NoteDeFacture text plus an optional SujetsNoteFacture enum
 * subject.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedNoteFacture
    {
        [DataMember]
        public string NoteDeFacture { get; set; }

        [DataMember]
        public SujetsNoteFacture? SujetNoteFacture { get; set; }
    }
}
