using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Enregistrement de valeurs d'un dictionnaire pour un dossier, un exercice, un indice et un objet.
    /// </summary>
    [DataContract]
    public class Enregistrement
    {
        [DataMember]
        public string CodeDico { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public int Exercice { get; set; }

        [DataMember]
        public int? Indice { get; set; }

        [DataMember]
        public string Objet { get; set; }

        [DataMember]
        public string TypeEcriture { get; set; }

        [DataMember]
        public List<VariableValeur> ListeVariables { get; set; }
    }
}
