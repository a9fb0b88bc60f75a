using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Paramètres de la demande des caractéristiques d'un serveur, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class FournirCaracteristiquesServeurParamV1
    {
        [DataMember]
        public string NomServeur { get; set; }

        [DataMember]
        public string CodeColla { get; set; }

        [DataMember]
        public string CodeSite { get; set; }

        [DataMember]
        public ContexteTypeServeurV1? ContexteTypeServeur { get; set; }
    }
}
