/*
 * Adds a source state string to the file representation; the inherited name and identifier are
 * serialized with it.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    [DataContract]
    public class RepresentationFichierTelechargementAvecEtat : RepresentationFichierTelechargement
    {
        [DataMember]
        public string EtatSource { get; set; }
    }
}
