/*
 * Four data members with no Order, so the serializer writes them alphabetically: CodeFenetre,
 * EstCollaboratif, EstCommune, LoginUtilisateur.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    [DataContract]
    public class FiltreVue
    {
        [DataMember]
        public string LoginUtilisateur { get; set; }

        [DataMember]
        public string CodeFenetre { get; set; }

        [DataMember]
        public bool EstCommune { get; set; }

        [DataMember]
        public bool EstCollaboratif { get; set; }
    }
}
