/*
 * Groups the activity correspondences that apply to one exercise number; members follow Order
 * values 0 and 2, and the list stays null until a caller sets it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    [DataContract(Namespace = "")]
    public class HarmoniseurActiviteContainer
    {
        #region -------------------------------------> Propriétés
        [DataMember(Order = 0)]
        public int Exo { get; set; }

        [DataMember(Order = 2)]
        public List<CorrespActiviteInterop> ListeCorrespondance { get; set; }
        #endregion
    }
}
