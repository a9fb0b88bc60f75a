using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Reporting.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    #region Declaration
    /// <summary>
    /// Classe de base du contexte d'édition
    /// </summary>
    [DataContract]
    [MessageContract]
    public class ContexteEditionBase : ReportDataContext
    {
        /// <summary>
        /// Propriété FinGeneration
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool? FinGeneration { get; set; }

        /// <summary>
        /// Liste des colonnes du contexte
        /// </summary>
        [MessageHeader]
        [DataMember]
        public List<ColonneContexteOrdre> ListeColonnesContexte { get; set; }

        /// <summary>
        /// Numéro de ligne
        /// </summary>
        [MessageHeader]
        [DataMember]
        public long? NumeroDeLigne { get; set; }

        /// <summary>
        /// Correspondances entre champs de classe métier et table temporaire
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Dictionary<string, string> CorrespondancesChampClasseMetierTableTemporaire { get; set; }

        /// <summary>
        /// Propriété InfoLogTableBranche
        /// </summary>
        [MessageBodyMember]
        [DataMember]
        public InfoLogTableBranche InfoLogTableBranche { get; set; }
    }
    #endregion
}
