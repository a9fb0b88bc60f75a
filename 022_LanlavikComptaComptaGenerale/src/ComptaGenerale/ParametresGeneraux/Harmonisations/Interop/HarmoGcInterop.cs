/*
 * Top-level payload for the GC harmonization commands and for DonnerListeComptesHarmoGC: the
 * dossier code, the scenario code, the automatic-mode flag and one HarmoExerciceInterop per
 * exercise.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    [DataContract(Namespace = "")]
    public class HarmoGcInterop
    {
        #region -------------------------------------> Propriétés
        [DataMember(Order = 0)]
        public string CodeDossier { get; set; }

        [DataMember(Order = 1)]
        public string CodeScenario { get; set; }

        [DataMember(Order = 2)]
        public bool EstModeAutomatique { get; set; }

        /// <summary>
        /// The list is pre-created empty and cannot be replaced from outside, so
        /// DonnerListeComptesHarmoGC appends exercises to it directly.
        /// </summary>
        [DataMember(Order = 3)]
        public List<HarmoExerciceInterop> ListeHarmoExercice
        {
            get { return _listeharmoexercice; }

            private set { _listeharmoexercice = value; }
        }
        #endregion

        #region -------------------------------------> Variables membres
        private List<HarmoExerciceInterop> _listeharmoexercice = new List<HarmoExerciceInterop>();
        #endregion
    }
}
