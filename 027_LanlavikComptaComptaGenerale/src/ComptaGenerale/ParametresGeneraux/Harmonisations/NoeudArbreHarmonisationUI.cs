/*
 * A serializable tree node with a label, a node type and a list of child nodes of the same class,
 * so a whole tree nests through ListeNoeudEnfant.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class NoeudArbreHarmonisationUI
    {
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Not initialised here, so it is null until a caller assigns a list, even for a node that
        /// has no children.
        /// </summary>
        [DataMember]
        public List<NoeudArbreHarmonisationUI> ListeNoeudEnfant { get; set; }

        [DataMember]
        public TypeNoeudArbreHarmonisation TypeNoeud { get; set; }
    }
}
