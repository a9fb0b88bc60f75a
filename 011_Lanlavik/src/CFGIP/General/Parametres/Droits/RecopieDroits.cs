/*
 * Names a source and a destination right code, plus source and destination module codes, under one
 * application.
 */
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{   
    /// <summary>
    /// The empty namespace keeps the serialized elements out of any XML namespace.
    /// </summary>
    [DataContract(Namespace = "")]
    public class RecopieDroits
    {
        /// <summary>
        /// The wire names A to E are fixed by Name, so properties can be renamed without changing
        /// the serialized form.
        /// </summary>
        [DataMember(Name = "A")]
        public string CodeDroitDest { get; set; }

        [DataMember(Name = "B")]
        public string CodeDroitSrc { get; set; }

        [DataMember(Name = "C")]
        public Common.Application ModuleApplicatifApplicationId { get; set; }

        [DataMember(Name = "D")]
        public string ModuleApplicatifCodeDest { get; set; }

        [DataMember(Name = "E")]
        public string ModuleApplicatifCodeSrc { get; set; }
    }
}
