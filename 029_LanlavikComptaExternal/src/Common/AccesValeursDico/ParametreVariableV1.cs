using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Paramètres du chargement des variables des dictionnaires, lus du flux de l'appel.
    /// </summary>
    [DataContract]
    public class ParametreVariableV1
    {
        /// <summary>
        /// Contexte externe de l'appelant.
        /// </summary>
        [DataMember]
        public ExternalContextV1 Context { get; set; }

        /// <summary>
        /// Codes des dictionnaires dont les variables sont chargées.
        /// </summary>
        [DataMember]
        public List<string> ListeDictionnaire { get; set; }
    }
}
