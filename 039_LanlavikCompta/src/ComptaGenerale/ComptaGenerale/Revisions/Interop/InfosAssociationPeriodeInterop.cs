/*
 * Identifies a period association by domain number, dossier code and exercise code.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class InfosAssociationPeriodeInterop
    {
        #region Propriétés

        [DataMember(Order = 0)]
        public Int32 DomaineId { get; set; }
        [DataMember(Order = 1)]
        public String CodeDossier { get; set; }
        /// <summary>
        /// CodeExercice is Int16, so it cannot carry values above 32767.
        /// </summary>
        [DataMember(Order = 2)]
        public Int16 CodeExercice { get; set; }


        #endregion Propriétés
    }
}
