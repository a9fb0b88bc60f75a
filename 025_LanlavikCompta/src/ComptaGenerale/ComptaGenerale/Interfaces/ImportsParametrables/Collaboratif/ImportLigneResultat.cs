/*
 * Carries the outcome reported for one imported line: the resulting field values, its state, break
 * key, line id, an anomaly description and the original line number, all serialized as a data
 * contract.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class ImportLigneResultat
    {
        #region Propriétés

        #region Champs

        /// <summary>
        /// No constructor creates this list, so it is null on a new instance until it is assigned.
        /// </summary>
        [DataMember]
        public List<String> ListeChampResultat { get; set; }
        [DataMember]
        public EtatLigne? EtatLigne { get; set; }
        [DataMember]
        public String CleRupture { get; set; }
        [DataMember]
        public Guid LigneId { get; set; }
        [DataMember]
        public String DescriptionAnomalie { get; set; }
        [DataMember]
        public Int32? NumeroLigneOrigine { get; set; }

        #endregion
        #endregion Propriétés

        #region Constructeur

        #endregion Constructeur
    }
}
