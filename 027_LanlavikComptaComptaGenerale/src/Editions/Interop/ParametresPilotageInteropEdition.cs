using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Order values 0 to 18 fix the element sequence in the serialized contract; new members should
    /// take the next free number.
    /// </summary>
    [DataContract(Namespace = "")]  
	public class ParametresPilotageInteropEdition  
    {
		#region methodes publiques

		#region Prportetes 
		#region DossierId
		/// <summary>
		/// Identifiant de dossier
		/// </summary>
        [DataMember(Order = 0)]
		public Guid DossierId
        {
			// Guid defaults to Guid.Empty when not set, which is indistinguishable from an
			// explicit empty identifier.
			get;
			set;
		}
		#endregion

		#region SituationPId
		/// <summary>
		/// Identifiant de la situation P
		/// </summary>
        [DataMember(Order = 1)]
		public Guid SituationPId
        {
			get;
			set;
		}
		#endregion 

		#region DtDeb
		/// <summary>
        /// Date début d'exécution
		/// </summary>
        [DataMember(Order = 2)]
		public DateTime DtDeb
        {
			get;
			set;
		}
		#endregion 

		#region DtFin
		/// <summary>
        /// Date Fin d'exécution
		/// </summary>
        [DataMember(Order = 3)]
		public DateTime DtFin
        {
			get;
			set;
		}
		#endregion

        #region DtDebNM1
        /// <summary>
		/// Date de début d'année - 1
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime? DtDebNM1
		{
			// The N-1 and N-2 dates are nullable, unlike DtDeb and DtFin, so a missing prior
			// period can be sent as null.
			get;
			set;
		}
		#endregion

		#region DtFinNM1
		/// <summary>
		/// Date de fin d'année -1
		/// </summary>
        [DataMember(Order = 5)]
        public DateTime? DtFinNM1
		{
			get;
			set;
		}
		#endregion	

		#region DtDebNM2
		/// <summary>
		/// Date de début d'année -2
		/// </summary>
        [DataMember(Order = 6)]
        public DateTime? DtDebNM2
        {
			get;
			set;
		}
		#endregion

		#region DtFinNM2
		/// <summary>
		/// Date de fin d'année -2
		/// </summary>
        [DataMember(Order = 7)]
        public DateTime? DtFinNM2
		{
			get;
			set;
		}
		#endregion

		#region CodeDossier
		/// <summary>
		/// Code du dossier
		/// </summary>
        [DataMember(Order = 8)]
		public string CodeDossier
        {
			get;
			set;
		}
		#endregion

		#region Criteres
		/// <summary>
		/// Critères d'exécution de l'édition
		/// </summary>
        [DataMember(Order = 9)]
		public string Criteres
        {
			get;
			set;
		}
		#endregion

		#region TypeEcriture
		/// <summary>
		/// Type d'écriture
		/// </summary>
        [DataMember(Order = 10)]
		public string TypeEcriture
        {
			get;
			set;
		}
		#endregion

        #region EstNM1Selectionne
        /// <summary>
        /// Est-ce que N-1 est sélectionné
        /// </summary>
        [DataMember(Order = 11)]
        public bool EstNM1Selectionne
        {
            // These flags sit alongside the nullable N-1 and N-2 dates; nothing here enforces that
            // a selected period has dates.
            get;
            set;
        }
        #endregion

        #region EstNM2Selectionne
        /// <summary>
        /// Est-ce que N-2 est sélectionné
        /// </summary>
        [DataMember(Order = 12)]
        public bool EstNM2Selectionne
        {
            get;
            set;
        }
        #endregion

        #region SituationP1Id
        /// <summary>
        /// Identifiant de la situation P1
        /// </summary>
        [DataMember(Order = 13)]
        public Guid SituationP1Id
        {
            // Non-nullable Guid, so an unused situation is sent as Guid.Empty.
            get;
            set;
        }
        #endregion

        #region SituationP2Id
        /// <summary>
        /// Identifiant de la situation P2
        /// </summary>
        [DataMember(Order = 14)]
        public Guid SituationP2Id
        {
            get;
            set;
        }
        #endregion

        #region Items
        /// <summary>
        /// Liste des fonctions utilisées pour mettre à jour les états/formes des situations
        /// </summary>
        [DataMember(Order = 15)]
        public List<ParametresPilotageInteropEditionForme> Items
        {
            // Not initialized; null until assigned, and serialized as absent or nil.
            get;
            set;
        }
        #endregion

        #region Etat
        [DataMember(Order = 16)]
        public ParametresPilotageInteropEditionEtat Etat
        {
            // Single state entity; may be null when no state is assigned.
            get;
            set;
        }
        #endregion

        #region HautDocument
        [DataMember(Order = 17)]
        public string HautDocument
        {
            // Free text passed through unchanged; no length or format rule is applied here.
            get;
            set;
        }
        #endregion
        #region BasDocument
        [DataMember(Order = 18)]
        public string BasDocument
        {
            get;
            set;
        }
        #endregion
        #endregion

        #endregion // methodes publiques
    }
}
