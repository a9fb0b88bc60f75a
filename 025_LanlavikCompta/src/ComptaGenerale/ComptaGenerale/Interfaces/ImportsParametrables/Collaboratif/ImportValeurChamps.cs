/*
 * Holds one cell of an import session: its associated column, its column number and its number
 * after segments, its raw text, the processed result, the source line number and any anomalies
 * raised on it.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Valeur des champs suppplémentaires
    /// De session lors d'un import
    /// </summary>
    [DataContract]
    public class ImportValeurChamps
    {
        [DataMember]
        public Colonne ColAssociee { get; set; }
        [DataMember]
        public Int32 NumeroColonne { get; set; }
        [DataMember]
        public String ValeurBrute { get; set; }
        [DataMember]
        public String ResultatTraitement { get; set; }
        [DataMember]
        public Int32 NumeroLigneOrigine { get; set; }
        [DataMember]
        public Int32 NumeroColonneApresSegments { get; set; }
        [DataMember]
        public List<ImportDossierLigneAnomalie> ListeImportAnomalie { get; set; }

        /// <summary>
        /// Creates the anomaly list so callers can add to it directly. The integer members stay 0
        /// until set.
        /// </summary>
        public ImportValeurChamps()
        {
            ListeImportAnomalie = new List<ImportDossierLigneAnomalie>();
        }
    }
}
