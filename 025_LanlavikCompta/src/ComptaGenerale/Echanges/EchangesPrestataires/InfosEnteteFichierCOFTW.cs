using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Classe des variables de la deuxieme phase de l'echange (Import / Export) portant sur l'en-tete du fichier
    /// </summary>
    public class InfosEnteteFichierCOFTW : IInfosEnteteFichierExercice
    {
        #region Proprietes
        /// <summary>
        /// Destinataire de l'echange
        /// </summary>
        public TypeDestinataireEchange Destinataire { get; set; }

        /// <summary>
        /// Code du dossier d'import / export
        /// </summary>
        public string CodeDossier { get; set; }
        /// <summary>
        /// Libelle du dossier d'import / export
        /// </summary>
        public string LibelleDossier { get; set; }
        /// <summary>
        /// Indicateur d'écrasement des comptes généraux
        /// </summary>
        public bool EstComptesModifiable { get; set; }
        /// <summary>
        /// Indicateur d'écrasement des journaux
        /// </summary>
        public bool EstJournauxModifiable { get; set; }
        /// <summary>
        /// Indicateur d'écrasement du paramétrage TVA
        /// </summary>
        public bool EstTvaModifiable { get; set; }
        /// <summary>
        /// Indicateur d'écrasement du Journal des tva à éclater
        /// </summary>
        public bool EstEclaterProrataModifiable { get; set; }
        /// <summary>
        /// Indicateur d'écrasement du paramétrage analytique
        /// </summary>
        public bool EstParametrageAnalytiqueModifiable { get; set; }
        /// <summary>
        /// Export / Import des commmentaires
        /// </summary>
        public bool EstCommentairesSelectionne { get; set; }

        /// <summary>
        /// Export / Import du paramétrage analytique
        /// </summary>
        public bool EstParametrageAnalytiqueSelectionne { get; set; }
        /// <summary>
        /// Date de début du premier exercice
        /// </summary>
        public DateTime? DateDebutExercice1 { get; set; }
        /// <summary>
        /// Date de fin du premier exercice
        /// </summary>
        public DateTime? DateFinExercice1 { get; set; }

        /// <summary>
        /// Indicateur sur la suppression des ecritures destinataires à la date du premier exercice
        /// </summary>
        public bool EstSuppressionEcrituresDestinataireExercice1Cochee { get; set; }

        /// <summary>
        /// Date de début du second exercice
        /// </summary>
        public DateTime? DateDebutExercice2 { get; set; }
        /// <summary>
        /// Date de fin du second exercice
        /// </summary>
        public DateTime? DateFinExercice2 { get; set; }

        /// <summary>
        /// Indicateur sur la suppression des ecritures destinataires à la date du deuxième exercice
        /// </summary>
        public bool EstSuppressionEcrituresDestinataireExercice2Cochee { get; set; }

        /// <summary>
        /// Indique si une ligne exercice existe dans le fichier
        /// </summary>
        public bool ExisteLigneExerciceDansFichier { get; set; }

        /// <summary>
        /// Liste des journaux dans le fichier recu
        /// </summary>
        public List<JournalEchangesPrest> ListeJournauxRecus { get; set; }

        /// <summary>
        /// Liste des exercices dans le fichier recu
        /// </summary>
        public List<ExerciceEchangesPrest> ListeExoRecus { get; set; }

        /// <summary>
        /// Version du fichier Reçu
        /// </summary>
        public string VersionFichier { get; set; }

        /// <summary>
        /// Taille des comptes généraux
        /// </summary>
        public int TailleCompte { get; set; }

        #endregion
    }
}
