using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Filtre de sélection des dictionnaires.
    /// </summary>
    [DataContract]
    public class DictionnaireFiltre
    {
        /// <summary>
        /// Codes des dictionnaires retenus
        /// </summary>
        [DataMember]
        public List<string> ListeCodeDictionnaire { get; set; }

        /// <summary>
        /// Types de dictionnaires retenus
        /// </summary>
        [DataMember]
        public List<TypeDictionnaire> ListeTypeDico { get; set; }

        /// <summary>
        /// Objets (cibles) acceptés
        /// </summary>
        [DataMember]
        public List<CibleDictionnaire> ListeObjetAccepte { get; set; }

        /// <summary>
        /// Objets (cibles) rejetés
        /// </summary>
        [DataMember]
        public List<CibleDictionnaire> ListeObjetRejete { get; set; }

        /// <summary>
        /// Périodicités retenues
        /// </summary>
        [DataMember]
        public List<TypePeriodicite> ListeTypePeriodicite { get; set; }

        /// <summary>
        /// Indique si seuls les dictionnaires tableaux sont retenus
        /// </summary>
        [DataMember]
        public bool EstTableau { get; set; }
    }
}
