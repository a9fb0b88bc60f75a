using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Paramètres de création automatique d'un code TVA depuis l'étalon.
    /// </summary>
    [DataContract]
    public class TVACreationParamV1 : ParamBaseV1
    {
        /// <summary>
        /// Code de la TVA à créer.
        /// </summary>
        [DataMember]
        public string CodeTva { get; set; }

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Dossier étalon à utiliser par défaut.
        /// </summary>
        [DataMember]
        public Guid? DossierEtalonParDefaut { get; set; }

        /// <summary>
        /// Domaine étalon à utiliser par défaut.
        /// </summary>
        [DataMember]
        public int? DomaineEtalonParDefaut { get; set; }
    }
}
