using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Filtre les résultats originaux de consultation des mouvements sur un compte comptable.
    /// </summary>
    [MessageContract()]
    public class FiltresConsultationMvtGL
    {
        #region Propriétés

        /// <summary>
        /// Indique s'il faut afficher les mouvements des comptes lies au compte dans la consultation
        /// </summary>
        [MessageHeader()]
        public bool AfficherMouvementsComptesLies { get; set; }

        /// <summary>
        /// Filtre N°compte comptable GL.
        /// </summary>
        [MessageHeader()]
        public string Compte { get; set; }

        /// <summary>
        /// Filtre Id unique du compte comptable GL en cours de consultation
        /// </summary>
        [MessageHeader()]
        public Nullable<Guid> CompteId { get; set; }

        /// <summary>
        /// Pour filtrer les mouvements sur les comptes lettrables
        /// </summary>
        [MessageHeader()]
        public EtatCompteLettrable CompteLettrable { get; set; }

        /// <summary>
        /// Pour ne ramener que les comptes toujours vides depuis le but de la base, ou a l'inverse que les comptes mouvementes.
        /// </summary>
        [MessageHeader()]
        public EtatCompteMouvemente CompteMouvemente { get; set; }

        /// <summary>
        /// Indique que la consultation se fait dans un contexte de prestataire
        /// </summary>
        [MessageHeader()]
        public bool ContextePrestataire { get; set; }

        /// <summary>
        /// Date de situation pour le soldePMoins1
        /// </summary>
        [MessageHeader()]
        public Nullable<DateTime> DateSoldePMoins1 { get; set; }

        /// <summary>
        /// Filtre les comptes soldées tous exercices confondus.
        /// </summary>
        [MessageHeader()]
        public EtatCompteSolde FiltreCompteSolde { get; set; }

        /// <summary>
        /// Periode N
        /// </summary>
        [MessageHeader()]
        public Nullable<Guid> PeriodeId { get; set; }

        /// <summary>
        /// Periode N-1
        /// </summary>
        [MessageHeader()]
        public Nullable<Guid> PeriodeIdPMoins1 { get; set; }

        /// <summary>
        /// Indique si la consultation initiale est une reprise de solde a nouveau sur les comptes.
        /// </summary>
        [MessageHeader()]
        public bool RepriseSoldeAnterieur { get; set; }

        /// <summary>
        /// Filtre les comptes vises.
        /// </summary>
        [MessageHeader()]
        public EtatCompteVisa SituationCompteVisa { get; set; }

        /// <summary>
        /// Taille du numero de compte
        /// </summary>
        [MessageHeader()]
        public int TailleNumeroCompte { get; set; }

        /// <summary>
        /// Indique la fenêtre de période de travail interdit concerée
        /// </summary>
        [MessageHeader()]
        public bool EstFenetrePeriodeTravailInterdit { get; set; }

        /// <summary>
        /// Pour filtrer selon le cycle.
        /// </summary>
        [MessageHeader()]
        public Guid IdFoncCycle { get; set; }

        /// <summary>
        /// Indique que la consultation doit exclure les infos sur le détail du lettrage
        /// </summary>
        [MessageHeader()]
        public bool ExclureInfosLettrage { get; set; }

        /// <summary>
        /// Indique que la consultation doit exclure les infos sur le détail du rapro
        /// </summary>
        [MessageHeader()]
        public bool ExclureInfosRapprochement { get; set; }

        /// <summary>
        /// Filtres par rapport à la consultation des GL analytiques
        /// </summary>
        [MessageHeader()]
        public FiltresConsultationMvtGLAnalytique FiltresGLAnalytique { get; set; }

        /// <summary>
        /// Liste des intervalles demandes en detail. Cela peut etre des comptes a niveau 0.
        /// </summary>
        [MessageHeader()]
        public List<IntervalleDetailStreaming> ListeIntervalle { get; set; }

        /// <summary>
        /// DTO.
        /// </summary>
        [MessageHeader()]
        public List<short> ListeIntervallesAutorises { get; set; }

        /// <summary>
        /// DTO.
        /// </summary>
        [MessageHeader()]
        public List<short> ListeIntervallesInterdits { get; set; }

        /// <summary>
        /// Filtre les classes d'écriture des mouvements
        /// </summary>
        [MessageHeader()]
        public List<ClasseEcriture> TypeEcriture { get; set; }

        #endregion
    }
}
