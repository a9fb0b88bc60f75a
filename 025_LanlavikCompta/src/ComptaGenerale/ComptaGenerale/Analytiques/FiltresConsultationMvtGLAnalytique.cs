using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Filtres de la consultation des grands livres analytiques.
    /// </summary>
    [DataContract]
    public class FiltresConsultationMvtGLAnalytique
    {
        /// <summary> Regrouper les mouvements par activité. </summary>
        [DataMember]
        public bool RegrouperParActivite { get; set; }

        /// <summary> Ventiler les mouvements par activité. </summary>
        [DataMember]
        public bool VentilerParActivite { get; set; }

        /// <summary> Première activité retenue. </summary>
        [DataMember]
        public CodeActivite FiltreCodeActiviteDebut { get; set; }

        /// <summary> Dernière activité retenue. </summary>
        [DataMember]
        public CodeActivite FiltreCodeActiviteFin { get; set; }

        /// <summary> La consultation porte sur l'exercice complet. </summary>
        [DataMember]
        public bool EstConsultationExerciceComplet { get; set; }

        /// <summary> La gestion des stocks et approvisionnements est activée. </summary>
        [DataMember]
        public bool EstGestionStockApproActivee { get; set; }

        /// <summary> Etat des comptes de stock et d'approvisionnement retenus. </summary>
        [DataMember]
        public EtatCompteStockAppro FiltreEtatCompteStockAppro { get; set; }

        /// <summary> Compte de stock en cours lié. </summary>
        [DataMember]
        public Guid? CompteLieStockEnCoursId { get; set; }

        /// <summary> Compte de stock en magasin lié. </summary>
        [DataMember]
        public Guid? CompteLieStockMagasinId { get; set; }
    }
}
