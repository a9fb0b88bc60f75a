/*
 * Bundles one request to change an accounting entry: the entry itself, the movements added and
 * changed, the ids of those removed, the content levels for entry and movements, and the calling
 * module.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [DataContract]
    public class ParametreModifierEcriture
    {
        [DataMember(Name = "A")]
        public List<Guid> ListeMouvementIdSupprimes { get; set; }

        /// <summary>
        /// Property names mix casings, but the wire names are the letters A to G, so renaming a
        /// property leaves the payload unchanged while changing a letter does not; every list is
        /// null unless set.
        /// </summary>
        [DataMember(Name = "B")]
        public Ecriture ecriture { get; set; }

        [DataMember(Name = "C")]
        public NiveauContenuEcriture niveauContenuEcriture { get; set; }

        [DataMember(Name = "D")]
        public NiveauContenuMouvement niveauContenuMouvement { get; set; }

        [DataMember(Name = "E")]
        public List<Mouvement> listeMouvementAjoutes { get; set; }

        [DataMember(Name = "F")]
        public List<Mouvement> listeMouvementModifies { get; set; }

        [DataMember(Name = "G")]
        public ModuleAppelant ModuleAppelant { get; set; }
    }
}
