using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// formule utilisateur qui contient un branchement sur une information de contexte
    /// </summary>
    [Serializable]
    [DataContract]
    public class NoeudInformationContexte : Noeud
    {
        /// <summary>
        /// le type de l'information de contexte utilisée dans la formule
        /// </summary>
        [DataMember]
        public EnumTypeInformationContexte TypeInformation { get; set; }
    }
}
