/*
 * Request for the states of a dossier: which state types, for which collaborator and working
 * context, which entry class, and flags choosing which families of states to load and which
 * filters to apply.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Requête de chargement des états : types, dossier, contexte et filtres.
    /// </summary>
    [DataContract]
    public class EtatQuery
    {
        /// <summary>
        /// No initializer, so ListeTypeEtat is null on a new query.
        /// </summary>
        [DataMember]
        public List<TypeEtat> ListeTypeEtat { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public string CodeCollaborateur { get; set; }

        [DataMember]
        public ContexteTravail ContexteTravail { get; set; }

        /// <summary>
        /// Left unset it is ClasseEcritureEtat.Toutes, value 0.
        /// </summary>
        [DataMember]
        public ClasseEcritureEtat ClasseEcriture { get; set; }

        [DataMember]
        public bool UniquementEtatActif { get; set; }

        [DataMember]
        public bool EstDossierTest { get; set; }

        [DataMember]
        public bool ChargerEtatGestion { get; set; }

        [DataMember]
        public bool ChargerEtatAtelier { get; set; }

        /// <summary>
        /// The only nullable flag here, so it has a third state, null, besides true and false.
        /// </summary>
        [DataMember]
        public bool? ChargerEtatCtrlCoherence { get; set; }

        [DataMember]
        public bool FiltrerConditions { get; set; }

        [DataMember]
        public bool FiltrerDroitModule { get; set; }

        [DataMember]
        public bool AppelerDepuisTortaLia { get; set; }

        /// <summary>
        /// EtatFormeQuery carries the same flag.
        /// </summary>
        [DataMember]
        public bool SpecificitesAgricoles { get; set; }
    }
}
