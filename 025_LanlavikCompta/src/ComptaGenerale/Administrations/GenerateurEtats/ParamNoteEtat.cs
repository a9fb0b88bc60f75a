/*
 * Carries a single free-text comment for a state.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class ParamNoteEtat
    {
        [DataMember]
        public string Commentaire { get; set; }
    }
}
