/*
 * Carries the lettering data for one movement as a data contract: a keyed Id, exercise and
 * lettering account identifiers, a Lettrage object, a list of Guids and two labels. Members use
 * default data member names, so renaming a property changes its serialized name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de lettrage d'un mouvement
    /// </summary>
    [DataContract]
    public class MvtInfosLettrage
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        [DataMember]
        public bool EstGestionEcritureODEcart { get; set; }
        [DataMember]
        public Guid ExerciceId { get; set; }
        [DataMember]
        public Guid CompteLettrageId { get; set; }
        [DataMember]
        public string LibelleMvtEcart { get; set; }
        [DataMember]
        public Lettrage Lettrage { get; set; }
        [DataMember]
        public List<System.Guid> ListeDelettrageMvtId { get; set; }
        [DataMember]
        public string LibelleMvtAReprendre { get; set; }
    }
}
