using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Interop
{
    /// <summary>
    /// With an empty namespace and explicit Order values, the serialized element order is fixed.
    /// Renaming or reordering members changes the contract both sides must share.
    /// </summary>
    [DataContract(Namespace = "")]
    public class FichierSortieGenerateurEtatParamInterop
    {
        /// <summary>
        /// Représente le fichier pdf que le service crée.
        /// </summary>
        [DataMember(Order = 0)]
        public string Fichier { get; set; }

        /// <summary>
        /// Date de début des données à envoyer
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DtDebut { get; set; }

        /// <summary>
        /// Date de fin des données à envoyer
        /// </summary>
        [DataMember(Order = 2)]
        public DateTime DtFin { get; set; }
    }

    /// <summary>
    /// Classe paramétres FEC.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExportFichierFECParamInterop
    {
        /// <summary>
        /// Représente id du dossier.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date de début des données à envoyer
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DtDebut { get; set; }

        /// <summary>
        /// Date de fin des données à envoyer
        /// </summary>
        [DataMember(Order = 2)]
        public DateTime DtFin { get; set; }
    }
}
