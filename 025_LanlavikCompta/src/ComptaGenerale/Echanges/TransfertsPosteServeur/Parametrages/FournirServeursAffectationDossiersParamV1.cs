using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Paramètres de la demande des serveurs auxquels des dossiers sont affectés, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class FournirServeursAffectationDossiersParamV1
    {
        [DataMember]
        public string CodeCollaborateur { get; set; }

        [DataMember]
        public List<string> CodesDossier { get; set; }

        [DataMember]
        public TypeEmplacementV1 TypeEmplacement { get; set; }
    }
}
