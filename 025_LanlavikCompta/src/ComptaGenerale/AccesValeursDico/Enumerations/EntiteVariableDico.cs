/*
 * Data contract naming one variable by dictionary code and variable code, with its values; Valeurs
 * may be null, since nothing initializes it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Variable d'un dictionnaire avec ses valeurs.
    /// </summary>
    [DataContract]
    public class EntiteVariableDico
    {
        [DataMember]
        public string CodeDictionnaire { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public List<ValeurVariableDico> Valeurs { get; set; }
    }
}
