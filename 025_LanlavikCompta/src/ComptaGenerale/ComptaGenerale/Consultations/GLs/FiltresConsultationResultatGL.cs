using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Regroupe toutes les informations necessaires pour la navigation et le calcul des soldes pour la consultation GL.
    /// </summary>
    [MessageContract()]
    public class FiltresConsultationResultatGL
    {
        #region Prois

        /// <summary>
        /// DossierId
        /// </summary>
        [MessageHeader()]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Compte
        /// </summary>
        [MessageHeader()]
        public string Compte { get; set; }

        /// <summary>
        /// Sert pour le calcul du solde.
        /// </summary>
        [MessageHeader()]
        public Nullable<DateTime> DateFinP { get; set; }

        /// <summary>
        /// Sert pour le calcul du solde.
        /// </summary>
        [MessageHeader()]
        public Nullable<DateTime> DateFinPMoins1 { get; set; }

        /// <summary>
        /// Exercice N-1
        /// </summary>
        [MessageHeader()]
        public Nullable<Guid> PeriodeSituationIdPMoins1 { get; set; }

        /// <summary>
        /// Periode N
        /// </summary>
        [MessageHeader()]
        public Nullable<Guid> PeriodeSituationIdP { get; set; }

        /// <summary>
        /// Taille du numero de compte
        /// </summary>
        [MessageHeader()]
        public int TailleNumeroCompte { get; set; }

        /// <summary>
        /// Date de debut de consultation (premier jour de l'exercice)
        /// </summary>
        [MessageHeader()]
        public DateTime DateDebutConsultation { get; set; }

        /// <summary>
        /// Indique s'il faut calculer le solde antérieur.
        /// (Generalement sur la premiere page).
        /// </summary>
        [MessageHeader()]
        public bool CalculerSoldeAnterieur { get; set; }

        /// <summary>
        /// Type de commentaire attendu N N-1 tous aucun d'entre eux.
        /// </summary>
        [MessageHeader()]
        public TypeCommentaireAttendu TypeCommentaires { get; set; }
        /// <summary>
        /// Indique si le calcul a comme interet de comparer les soldes Fiscal et Gestion entre N et N-1
        /// </summary>
        [MessageHeader()]

        public bool EstCalculComparaisonSolde { get; set; }

        /// <summary>
        /// Objet Exercice
        /// </summary>
        [MessageHeader()]
        public Exercice ExerciceP { get; set; }
        #endregion
    }
}
