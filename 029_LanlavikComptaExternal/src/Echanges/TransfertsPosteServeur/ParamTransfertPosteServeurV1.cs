using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramétrage du transfert poste serveur d'une machine
    /// </summary>
    [DataContract]
    public class ParamTransfertPosteServeurV1
    {
        /// <summary>
        /// Type du poste (aucun si le poste n'a pas de type enregistré)
        /// </summary>
        [DataMember]
        public TypePosteV1? TypeDePoste { get; set; }

        /// <summary>
        /// Le transfert des patchs et setups vers le poste de travail est actif
        /// </summary>
        [DataMember]
        public bool TransfertPatchSetupPosteTravail { get; set; }

        /// <summary>
        /// Emplacement des mises à jour par patch
        /// </summary>
        [DataMember]
        public string EmplacementMajPatch { get; set; }

        /// <summary>
        /// Emplacement des mises à jour par setup
        /// </summary>
        [DataMember]
        public string EmplacementMajSetup { get; set; }
    }
}
