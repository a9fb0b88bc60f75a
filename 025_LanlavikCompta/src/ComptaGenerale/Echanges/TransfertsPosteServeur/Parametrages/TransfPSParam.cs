/*
 * Holds a workstation name and a nullable InitDossierOk flag, where null stays distinct from
 * false.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    [DataContract]
    public class TransfPSParam
    {
        [DataMember]
        public bool? InitDossierOk { get; set; }

        [DataMember]
        public string NomPoste { get; set; }
    }
}
