using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Paramètres de contexte de la clôture envoyé par référentiel
    /// </summary>
    [DataContract]
    public class ParamContexteCloture
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Indique un exercice suivant existe
        /// </summary>
        [DataMember]
        public bool ExisteExerciceSuivant { get ; set ; }

        /// <summary>
        /// Indique si on effectue une cloture des exercices
        /// </summary>
        [DataMember]
        public bool EstClotureExercice { get; set; }

        /// <summary>
        /// Indique si on effectue une cloture provisoire d'exercice
        /// </summary>
        [DataMember]
        public bool EstClotureProvisoire { get; set; }

        /// <summary>
        /// Indique si on effectue une création d'un nouvel exercice
        /// </summary>
        [DataMember]
        public bool EstCreationNouvelExcercice { get; set; }

        /// <summary>
        /// Indique si on effectue une cloture d'immobilisations
        /// </summary>
        [DataMember]
        public bool EstClotureImmos { get; set; }

        /// <summary>
        /// Indique si on effectue une cloture emprunt / contrat
        /// </summary>
        [DataMember]
        public bool EstClotureEmpruntContrats { get; set; }

        /// <summary>
        /// Indique si on effectue une cloture des stocks
        /// </summary>
        [DataMember]
        public bool EstClotureStocks { get ; set ; }

        /// <summary>
        /// Indique si on effectue une cloture Mensuelle
        /// </summary>
        [DataMember]
        public bool EstArreteMensuel { get; set; }

        /// <summary>
        /// Indique si on effectue une My cloture 
        /// </summary>
        [DataMember]
        public bool EstValidationDefinitiveEcriture { get; set; } 
        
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
        public bool EstGenerationANDernierExerciceClos { get; set; }

        /// <summary>
        /// Indique si on génère le fichier des écritures comptables (FEC) à la clôture
        /// </summary>
        [DataMember]
        public bool EstGenerationFichierFEC { get; set; }
    }
}
