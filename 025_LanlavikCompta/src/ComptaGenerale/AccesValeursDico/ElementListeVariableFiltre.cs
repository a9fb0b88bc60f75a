using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Filtre de sélection des éléments de la liste d'une variable.
    /// </summary>
    [DataContract]
    public class ElementListeVariableFiltre
    {
        /// <summary>
        /// Code de la variable dont les éléments de liste sont chargés
        /// </summary>
        [DataMember]
        public string CodeVariable { get; set; }
    }
}
