/*
 * One old-to-new code pair, used for TVA correspondences in HarmoAutorisationGcInterop and for
 * per-exercise correspondences in HarmoExerciceInterop.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    [DataContract(Namespace = "")]
    public class HarmoCorrespondanceInterop
    {
        #region -------------------------------------> Propriétés
        [DataMember(Order = 0)]
        public string AncienCode { get; set; }

        [DataMember(Order = 1)]
        public string NouveauCode { get; set; }
        #endregion
    }
}
