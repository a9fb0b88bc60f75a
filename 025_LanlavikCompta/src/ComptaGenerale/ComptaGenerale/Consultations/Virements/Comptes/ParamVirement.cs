using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Classe pour virements Mouvements
    /// </summary>
    [DataContract()]
    public class ParamVirement
    {
        #region Propriétés

        /// <summary>
        /// DossierId
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code Collaborateur
        /// </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Type de Virement
        /// </summary>
        [DataMember]
        public TypeVirementMvts TypeVirement { get; set; }

        /// <summary>
        /// vrai si prestataire
        /// </summary>
        [DataMember]
        public bool EstPrestataire { get; set; }

        /// <summary>
        /// vrai si TVA à modifier
        /// </summary>
        [DataMember]
        public bool EstTvaAModifier { get; set; }
        
        /// <summary>
        /// Vrai si virement de mouvement lettré autorisé
        /// </summary>
        [DataMember]
        public bool EstVrmtMvtLettreAutorise { get; set; }

        /// <summary>
        /// Compte destination
        /// </summary>
        [DataMember]
        public Compte CompteDestination { get; set; }

        /// <summary>
        /// Parametre Virement OD
        /// </summary>
        [DataMember]
        public VirmtMvtSurCptOD VirementOD { get; set; }

        /// <summary>
        /// Liste Id des Compte TVA avec taux
        /// </summary>
        [DataMember]
        public List<Guid> ListeIdCompteTvaAvecTaux { get; set; }

        /// <summary>
        /// ModuleAppelant (Compta ou AdminCpta)
        /// </summary>
        [DataMember]
        public ModuleAppelant ModuleAppelant { get; set; }

        /// <summary>
        /// Liste des mouvements sources à traiter dans le cas d'un virement en masse
        /// </summary>
        [DataMember]
        public List<MvtLegerPourVirSurCpt> Lot { get; set; }

        /// <summary>
        /// Liste complète des sources utiles pour le fonctionnnement spécifique des mouvements OD
        /// (pour tester si tout est solde)
        /// </summary>
        [DataMember]
        public List<MvtLegerPourVirSurCpt> ListeMouvementSource { get; set; }

        #endregion
    }
}
