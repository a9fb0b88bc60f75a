using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Informations pour l'entête de fichier d'exercice pour les échanges prestataires.
    /// </summary>
    public class InfosEnteteFichierExercice : IInfosEnteteFichierExercice
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public InfosEnteteFichierExercice()
        {

        }

        /// <summary>
        /// Date du début du premier exercice
        /// </summary>
        public Nullable<DateTime> DateDebutExercice1 { get; set; }

        /// <summary>
        /// Date de fin du premier exercice
        /// </summary>
        public Nullable<DateTime> DateFinExercice1 { get; set; }

        /// <summary>
        /// Est-ce que la case d'effacement  des écritures du dossier de l'exercice 1 a été cochée
        /// </summary>
        public Boolean EstSuppressionEcrituresDestinataireExercice1Cochee { get; set; }

        /// <summary>
        /// Date du début du deuxième exercice
        /// </summary>
        public Nullable<DateTime> DateDebutExercice2 { get; set; }

        /// <summary>
        /// Date de fin du deuxième exercice
        /// </summary>
        public Nullable<DateTime> DateFinExercice2 { get; set; }

        /// <summary>
        /// Est-ce que la case d'effacement des écritures du dossier de l'exercice 2 a été cochée
        /// </summary>
        public Boolean EstSuppressionEcrituresDestinataireExercice2Cochee { get; set; }
    }
}
