/*
 * Serializable import request in the empty XML namespace, giving file, deletion-before-integration
 * flag, folder and exercice in DataMember order 0 to 3.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Interop
{
    /// <summary>
    /// Arguments pour l'importation
    /// </summary>
    [DataContract(Namespace = "")]
    public class ImportInteropArguments
    {
        [DataMember(Order = 0)]
        public string Fichier { set; get; }

        [DataMember(Order = 1)]
        public bool IsSuppressionAvantIntegration { set; get; }

        [DataMember(Order = 2)]
        public string Dossier { set; get; }

        /// <summary>
        /// Exercice is a DateTime here, not an int.
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime Exercice { set; get; }
    }
}
