using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrôle de Saisie
    /// </summary>
    [DataContract, Serializable]
    public class ControleSaisie
    {
        /// <summary>
        /// Référence sur la formule  liée au contrôle.
        /// </summary>
        [DataMember]
        public DonneeFormule DonneeFormule { get; set; }

        /// <summary>
        /// Message à remonter à l'utilisateur en cas d'erreur
        /// </summary>
        [DataMember]
        public string MessageUtilisateur { get; set; }
    }
}
