/*
 * Serializable name and identifier pair for one file in the download report, used through
 * IRepresentationFichierTelechargement.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    [DataContract]
    public class RepresentationFichierTelechargement : IRepresentationFichierTelechargement
    {
        [DataMember]
        public string Nom { get; set; }

        [DataMember]
        public string Identifiant { get; set; }
    }
}
