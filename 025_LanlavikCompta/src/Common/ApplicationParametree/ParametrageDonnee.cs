using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant un paramétrage d'une donnée.
    /// </summary>
    [DataContract, Serializable]
    public class ParametrageDonnee : ISurchargeFormuleDonnee, IDateApplication
    {
        /// <summary>
        /// Guid de la donnée de definition.
        /// </summary>
        [DataMember, Key]
        public Guid DonneeDefinitionId { get; set; }

        /// <summary>
        /// Périmètre du paramétrage.
        /// </summary>
        [DataMember]
        public EnumPerimetre TypePerimetre { get; set; }

        /// <summary>
        /// Guid du dossier. Null ou Vide si le paramétrage de donnée est Global ou spécifique Etablissement.
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Indique si le plan comptable est agricole
        /// </summary>
        [DataMember]
        public bool? EstPlanComptableAgricole { get; set; }

        /// <summary>
        /// Indique si la donnée doit toujours avoir une valeur.
        /// </summary>
        [DataMember]
        public bool? EstValeurObligatoire { get; set; }

        /// <summary>
        /// Date d'application.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutApplication { get; set; }

        /// <summary>
        /// Formule de calcul.
        /// </summary>
        [DataMember]
        public Noeud FormuleCalcul { get; set; }

        /// <summary>
        /// Formule d'initialisation.
        /// </summary>
        [DataMember]
        public Noeud FormuleInitialisation { get; set; }

        /// <summary>
        /// Formule de reprise.
        /// </summary>
        [DataMember]
        public Noeud FormuleReprise { get; set; }
    }
}
