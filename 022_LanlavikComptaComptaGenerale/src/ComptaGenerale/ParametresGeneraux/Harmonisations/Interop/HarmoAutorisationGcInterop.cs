/*
 * Payload that AutoriserHarmonisationGC fills and serializes for the native receiver: the dossier
 * and scenario codes, the automatic-mode flag, the old-to-new TVA code pairs and the rates for
 * each code. Both lists are created by the sender, not here, so a fresh instance has them null.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    [DataContract(Namespace = "")]
    public class HarmoAutorisationGcInterop
    {
        #region -------------------------------------> Propriétés
        [DataMember(Order = 0)]
        public string CodeDossier { get; set; }

        [DataMember(Order = 1)]
        public string CodeScenario { get; set; }

        [DataMember(Order = 2)]
        public bool EstModeAutomatique { get; set; }

        [DataMember(Order = 3)]
        public List<HarmoCorrespondanceInterop> ListeCorrespondanceTva { get; set; }

        [DataMember(Order = 4)]
        public List<CodeValeurTauxTVAInterop> ListeCodeValeurTauxTVA { get; set; }
        #endregion
    }
}
