using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    //La classe Commune est déjà utilisé pour convertir un format instruction en format JSON
    public class CommuneInterop
    {
        /// <summary>
        /// This class has no DataContract attribute, so the default serializer may ignore these
        /// Order values and the DataMember marks.
        /// </summary>
        [DataMember(Order = 0)]
        public string CodeInsee { get; set; }

        [DataMember(Order = 1)]
        public string Nom { get; set; }

        [DataMember(Order = 2)]
        public string CodePostal { get; set; }

        [DataMember(Order = 3)]
        public string Pays { get; set; }
    }
}
