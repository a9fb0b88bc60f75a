/*
 * Models one account of a file for one fiscal year, with its data split into separate objects.
 * Base identity, year label, complements, comment, free zones, per-year flags and entry defaults
 * each have their own object, alongside lists of translated labels, assignment settings and
 * extra-accounting data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized; every property here is
    /// marked.
    /// </summary>
    [DataContract]
    public class Compte
    {
        #region Propriétés


        /// <summary>
        /// Clé primaire du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Clé primaire de la table
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Clé primaire de l'Exercice
        /// </summary>
        [DataMember, Key]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// None of the lists here has an initializer, so each may be null and callers should check
        /// before iterating.
        /// </summary>
        [DataMember]
        public List<LibelleTraduit> ListeLibelleTraduit { get; set; }

        [DataMember]
        public List<ParamSaisieAffectation> ListeParamSaisieAffectation { get; set; }

        /// <summary>
        /// CompteInfosExercice holds only the label; the per-year flags are in
        /// CompteInfosExerciceCompl below.
        /// </summary>
        [DataMember]
        public CompteInfosExercice CompteInfosExercice { get; set; }

        [DataMember]
        public CompteCommentaire CompteCommentaire { get; set; }

        [DataMember]
        public CompteInfosCompl CompteInfosCompl { get; set; }

        [DataMember]
        public CompteInfosBase CompteInfosBase { get; set; }

        [DataMember]
        public CompteZonesLibres CompteZonesLibres { get; set; }

        [DataMember]
        public CompteInfosExerciceCompl CompteInfosExerciceCompl { get; set; }

        [DataMember]
        public List<CompteDonneeExtraCompta> ListeDonneeExtraCompta { get; set; }

        /// <summary>
        /// Entry defaults, including the preset movement labels, are in CompteParamSaisie.
        /// </summary>
        [DataMember]
        public CompteParamSaisie CompteParamSaisie { get; set; }

        #endregion Propriétés
    }
}
