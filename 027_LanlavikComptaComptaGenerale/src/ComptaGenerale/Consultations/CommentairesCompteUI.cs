using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// classe contenant la liste des commentaires d'un compte
    /// </summary>
    public class CommentairesCompteUI : IListeCommentaireUI
    {
        /// <summary>
        /// indique si la fenêtre des commentaires de compte est "Modifiable".
        /// En mode révision, la fenêtre n'est plus modifiable lorsque le compte est en ReadOnly
        /// </summary>
        public bool EstModifiable { get; set; }

        /// <summary>
        /// l'identifiant du compte
        /// </summary>
        public Guid? CompteId { get; set; }

        /// <summary>
        /// l'identifiant de la période courante cette donnée représente l'identifiant de la périodeFonctionnelle
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice 
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Etat du visa superviseur
        /// </summary>
        public EtatVisa? EtatVisaSuperviseur { get; set; }

        /// <summary>
        /// Permet de déduire si le user connecté est sur la branche superviseur pour la période en cours
        /// </summary>
        public Guid? IdFonctionnelBranche { get; set; }

        /// <summary>
        /// Identifiant de la branche 
        /// </summary>
        public Guid? BrancheId { get; set; }

        /// <summary>
        /// Est sur la branche suivie   
        /// </summary>
        public bool? EstBrancheSupervision { get; set; }

        /// <summary>
        /// Est ce revision consult ou revision associ 
        /// </summary>
        public bool EstAppelDepuisEcranRevision { get; set; }

        /// <summary>
        /// Permet d'appeler la fenêtre en mode Modale(true) ou Non modale(false)
        /// </summary>
        public bool EstModale { get; set; }

        /// <summary>
        /// identifiant de la periode de situation.
        /// </summary>
        public Guid? PeriodeSituationId { get; set; }

        /// <summary>
        /// liste des commentaires de chaque période 
        /// </summary>
        public List<CompteCommentairePeriode> ListeCommentaire { get; set; }

        /// <summary>
        /// liste des commentaires des branches
        /// </summary>
        public List<ProgTrvPerioBrancheCommentaire> ListeCommentaireBranche { get; set; }

        /// <summary>
        /// Dossier est associé par BellatroRévise
        /// </summary>
        public bool EstAssocieIsarevise { get; set; }

        /// <summary>
        /// Dossier est prest
        /// </summary>
        public bool EstPrest { get; set; }

        /// <summary>
        /// Le solde du compte
        /// </summary>
        public decimal? Solde { get; set; }
    }
}
