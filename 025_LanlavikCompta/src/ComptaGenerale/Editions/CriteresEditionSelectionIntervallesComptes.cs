using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Critère d'édition de type selection de compte AVEC les intervalles des comptes
    /// </summary>
    [MessageContract]
    [DataContract]
    public class CriteresEditionSelectionIntervallesComptes
    {
        /// <summary>
        ///  Les comptes sélectionnés AVEC les intervalles de chaque compte
        /// </summary>
        [DataMember]
        public List<IntervalleDetail> IntervallesDetail { get; set; }
    }
}
