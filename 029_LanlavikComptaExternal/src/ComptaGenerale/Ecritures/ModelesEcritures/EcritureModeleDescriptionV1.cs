using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Description d'un modèle d'écriture
    /// </summary>
    [DataContract]
    public class EcritureModeleDescriptionV1
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Catégorie
        /// </summary>
        [DataMember]
        public EcritureModeleCategorieV1 Categorie { get; set; }

        /// <summary>
        /// Périodicité
        /// </summary>
        [DataMember]
        public PeriodiciteEcritureModeleV1 Periodicite { get; set; }

        /// <summary>
        /// Premier jour d'échéance
        /// </summary>
        [DataMember]
        public int? JourEcheance1 { get; set; }

        /// <summary>
        /// Second jour d'échéance
        /// </summary>
        [DataMember]
        public int? JourEcheance2 { get; set; }

        /// <summary>
        /// Date de la prochaine échéance
        /// </summary>
        [DataMember]
        public DateTime? DateProchaineEcheance { get; set; }

        /// <summary>
        /// Les montants sont repris
        /// </summary>
        [DataMember]
        public bool EstMontantRepris { get; set; }

        /// <summary>
        /// Le modèle vient d'un dossier étalon
        /// </summary>
        [DataMember]
        public bool EstModeleEtalon { get; set; }

        /// <summary>
        /// Le modèle dispose d'une écriture
        /// </summary>
        [DataMember]
        public bool DisposeEcritureLiee { get; set; }

        /// <summary>
        /// Ecriture du modèle
        /// </summary>
        [DataMember]
        public EcritureModeleV1 EcritureLiee { get; set; }
    }
}
