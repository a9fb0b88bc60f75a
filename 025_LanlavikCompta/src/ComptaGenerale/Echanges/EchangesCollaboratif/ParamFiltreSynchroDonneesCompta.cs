using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Filter used only for PageGarde and Exac exchanges; ContexteSynchronisation.Filtre is null in
    /// every other case.
    /// </summary>
    [DataContract]
    public class ParamFiltreSynchroDonneesCompta
    {
        /// <summary>
        /// Filtre d'échanges (éléments spécifiques à PageGardeEtExacCollaboratif échanges)
        /// </summary>
        [DataMember]
        public ModeEchangeSynchro Mode { get; set; }

        /// <summary>
        /// Filtre d'échanges (éléments spécifiques à PageGardeEtExacCollaboratif échanges)
        /// </summary>
        [DataMember]
        public bool EstDeclarationTVA { get; set; }

        /// <summary>
        /// Filtre d'échanges (éléments spécifiques à PageGardeEtExacCollaboratif échanges)
        /// </summary>
        [DataMember]
        public bool EstRgltFournisseurTiers { get; set; }

        /// <summary>
        /// Filtre d'exportation EXAC prestataire (l'exportation de l'onglet Synthèse d'activité est optionnelle).
        /// </summary>
        [DataMember]
        public bool EstTabActivite { get; set; }

        /// <summary>
        /// Date de synchronisation pour PageGardeEtExacCollaboratif prestataire
        /// </summary>
        [DataMember]
        public DateTime DateDerniereSynchro { get; set; }

        /// <summary>
        /// Type of synchronisation applied by this filter. No Name is set, so the member name is
        /// the serialised key and must not be renamed.
        /// </summary>
        [DataMember]
        public TypeSynchro TypeSynchronisation { get; set; }

    }
}
