using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant une fonction de conversion.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudFonction : Noeud
    {
        /// <summary>
        /// Opérateur de fonction.
        /// </summary>
        [DataMember]
        public EnumOperateurFonction Operateur { get; set; }

        /// <summary>
        /// Liste des paramètres.
        /// </summary>
        [DataMember]
        public List<string> Parametres { get; set; }
    }
}
