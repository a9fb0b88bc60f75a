using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// classe utilisé pour le paramétrage de l'harmonisation
    /// </summary>
    [DataContract()]
    public class ParametreHarmonisation
    {
        /// <summary>
        /// vrai si inversion des quantités nécessaire
        /// </summary>
        [DataMember]
        public bool EstInversionQuantite { get; set; }

        /// <summary>
        /// vrai si recupération de l'analytique
        /// </summary>
        [DataMember]
        public bool EstReportAnalytique { get; set; }

        /// <summary>
        /// ModuleAppelant (Compta ou AdminCpta)
        /// </summary>
        [DataMember]
        public ModuleAppelant ModuleAppelant { get; set; }
    }
}
