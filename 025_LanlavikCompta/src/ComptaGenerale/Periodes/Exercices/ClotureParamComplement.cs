using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Paramètres complémentaire pour la clôture
    /// </summary>
    [DataContract]
    public class ClotureParamComplement
    {
        /// <summary>
        /// Exercice N-1, dans le cas d'un AN VENT
        /// </summary>        
        [DataMember]
        public Exercice ExerciceN1 { get; set; }

        /// <summary>
        /// Indique que la clôture comptable provisoire est mensuelle
        /// </summary>
        [DataMember]
        public bool EstArreteMensuel { get; set; }

        /// <summary>
        /// Indique que la clôture comptable provisoire doit être avec validation automatique des écritures
        /// </summary>
        [DataMember]
        public bool EstValidationEcritures { get; set; }

        /// <summary>
        /// Liste d'identifiants de journaux
        /// </summary>
        [DataMember]
        public List<Guid> ListeJournalId { get; set; }

        /// <summary>
        /// Date arrêté ou validation
        /// </summary>
        [DataMember]
        public DateTime? DateArreteValidation { get; set; }

        /// <summary>
        /// Force la désactivation des SVG automatiques.
        /// </summary>
        [DataMember]
        public bool ForcerDesactivationSvgAuto { get; set; }

        /// <summary>
        /// Permet de spécifier le contexte dans lequel on appel la clôture ou AN
        /// </summary>
        [DataMember]
        public TypeClotureGC? ContexteGC { get; set; }

        /// <summary>
        /// Génère AN depuis le dernier exercice clos
        /// </summary>
        /// <remarks>
        /// Au sein de GC, on peut avoir le cas d'un AN vent du DXD depuis un exercice clos
        /// alors qu'il y a un autre exercice existant en ouvert.
        /// 
        /// De base, lors d'un AN vent d'un exercice clos, GC interdit la génération si un exercice suivant existe déjà.
        /// L'objectif de ce paramètre est de remonter le fait qu'il y a un AN vent depuis un exercice clos du DXD.
        /// </remarks>
        [DataMember]
        public bool EstGenerationANDernierExcerciceClos { get; set; }
    }
}
