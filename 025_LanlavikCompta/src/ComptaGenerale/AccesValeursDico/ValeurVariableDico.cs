using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Valeur d'une variable de dictionnaire pour un dossier, un exercice, un utilisateur, un associé, une activité, une subdivision et un indice.
    /// </summary>
    [DataContract]
    public class ValeurVariableDico
    {
        [DataMember]
        public object Valeur { get; set; }

        [DataMember]
        public TypeEcriture TypeEcriture { get; set; }

        [DataMember]
        public Guid? Dossier { get; set; }

        [DataMember]
        public Guid? Exercice { get; set; }

        [DataMember]
        public Guid? Utilisateur { get; set; }

        [DataMember]
        public Guid? Associe { get; set; }

        [DataMember]
        public string Activite { get; set; }

        [DataMember]
        public string Subdivision { get; set; }

        [DataMember]
        public int? Indice { get; set; }
    }
}
