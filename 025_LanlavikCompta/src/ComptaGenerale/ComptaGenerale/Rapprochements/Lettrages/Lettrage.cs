/*
 * Describes one lettrage: its key Id, its code, an optional écart Ecriture, the collaborator and
 * two dates, a partial flag, the dossier, the mode and the list of lettered movements. ListeMvt is
 * typed by the IMvtLettrage interface, so the KnownType list on the class is what lets
 * DataContractSerializer carry the four concrete movement classes inside it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract, KnownType(typeof(MvtLettrageAuto)), KnownType(typeof(LettrageManuelMvt)), KnownType(typeof(MvtLettrage)), KnownType(typeof(MvtLettrageCalcul))]
    public class Lettrage
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public Ecriture EcritureEcart { get; set; }

        [DataMember]
        public string Collaborateur { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }

        [DataMember]
        public DateTime DateValeur { get; set; }

        [DataMember]
        public bool EstPartiel { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public ModeLettrage Mode { get; set; }

        /// <summary>
        /// Every element must be one of the four KnownType classes, because DataContractSerializer
        /// rejects any other IMvtLettrage type. The list has no initializer, so it stays null until
        /// it is set.
        /// </summary>
        [DataMember]
        public List<IMvtLettrage> ListeMvt
        {
            get;
            set;
        }
    }
}
