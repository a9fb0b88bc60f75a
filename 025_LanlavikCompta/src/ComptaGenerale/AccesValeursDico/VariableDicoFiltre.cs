/*
 * Serializable filter for selecting dictionary variables: lists of dictionary codes, variable
 * types and targets, plus boolean switches for the selection mode and for each kind of variable
 * shown.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Filtre de sélection des variables des dictionnaires.
    /// </summary>
    [DataContract]
    public class VariableDicoFiltre
    {
        /// <summary>
        /// The lists default to null because nothing initializes them, and the filter has no logic
        /// of its own.
        /// </summary>
        [DataMember]
        public List<string> ListeCodeDictionnaire { get; set; }

        [DataMember]
        public List<TypeVariable> ListeTypeVariable { get; set; }

        [DataMember]
        public List<CibleDictionnaire> ListeCibleDictionnaire { get; set; }

        [DataMember]
        public bool EstSelectionVariable { get; set; }

        [DataMember]
        public bool EstChoixDicoAutorise { get; set; }

        /// <summary>
        /// Each Afficher flag defaults to false and is set independently of the others.
        /// </summary>
        [DataMember]
        public bool AfficherVariableStandard { get; set; }

        [DataMember]
        public bool AfficherVariableUtilisateur { get; set; }

        [DataMember]
        public bool AfficherVariablePermanent { get; set; }

        [DataMember]
        public bool AfficherVariablePeriodique { get; set; }

        [DataMember]
        public bool AfficherVariableCalcule { get; set; }

        [DataMember]
        public bool AfficherVariableExtraComptable { get; set; }
    }
}
