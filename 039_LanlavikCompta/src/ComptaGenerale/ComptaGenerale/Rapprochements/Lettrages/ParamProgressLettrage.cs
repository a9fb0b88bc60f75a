using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Objet de Paramètre du WaitControllerAsync pour l'affichage du message de progression du lettrage automatique
    /// </summary>
    public class ParamProgressLettrage : WaitControllerParams<ParamProgressLettrage>
    {
        /// <summary>
        /// Constructeur de la classe ParamProgressLettrage.
        /// </summary>
        /// <param name="controller">Contrôleur de l'attente avec animation.</param>
        public ParamProgressLettrage(WaitControllerAsync<ParamProgressLettrage> controller) : base(controller) { }

        //--------------------------//
        // PARAMETRES DE TRAITEMENT //
        //--------------------------//

        /// <summary>
        /// Représente le collaborateur ayant lancé le lettrage auto
        /// </summary>
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Représente l'Id du dossier analysé
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Représente l'Id de l'exercice analysé
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Représente la longueur du numéro de compte
        /// </summary>
        public short TailleNoCompte { get; set; }

        /// <summary>
        /// Représente la date de début de recherche des mouvements à rapprocher
        /// </summary>
        public DateTime DateDebutRecherche { get; set; }

        /// <summary>
        /// Représente la date de fin de recherche des mouvements à rapprocher
        /// </summary>
        public DateTime DateFinRecherche { get; set; }

        /// <summary>
        /// Représente l'objet de critère sélectionné par l'utilisateur pour le lettrage en cours
        /// </summary>
        public LettrageAutoUI LettrageAutoUI { get; set; }

        /// <summary>
        /// Représente la liste des méthodes de lettrages sélectionnées pour l'analyse
        /// </summary>
        public List<MethodeLettrage> ListeMethodeLettrage { get; set; }

        /// <summary>
        /// Indique s'il faut lettrer les mouvements d'origine GC/GI
        /// </summary>
        public bool LettrerMvtOrigineGcGi { get; set; }

        //--------------------------//
        // PARAMETRES DE PROGRESSION //
        //--------------------------//

        /// <summary>
        /// Représente la liste des comptes à analyser
        /// </summary>
        public List<Compte> ListeComptes { get; set; }

        /// <summary>
        /// Représente les informations de contexte du lettrage auto à reprendre
        /// </summary>
        public InfosContexteLettrageAuto InfosContexteLettrageAuto { get; set; }

        /// <summary>
        /// Représente le compte en cours d'analyse
        /// </summary>
        public Compte CompteEnCours { get; set; }

        /// <summary>
        /// Représente la méthode de lettrage en cours sur le compte en cours
        /// </summary>
        public MethodeLettrage MethodeLettrageEnCours { get; set; }

        /// <summary>
        /// Représente le temps restant avant la fin de l'analyse du lettrage en cours
        /// </summary>
        public TimeSpan TempsRestantSurCompteEnCours { get; set; }

        /// <summary>
        /// Représente le statut du calcul de temps de l'analyse du lettrage en cours
        /// </summary>
        public string StatutProgressCompte { get; set; }

        /// <summary>
        /// Représente le nombre d'étape à parcourir par le lettrage
        /// </summary>
        public int AvancementTotal
        {
            get
            {
                if (ListeComptes == null || ListeMethodeLettrage == null)
                {
                    // Returns 1 rather than 0 when either list is missing, so this branch never
                    // yields a zero total. Empty but non-null lists still reach the product below
                    // and give 0.
                    return 1;
                }

                // There is one step per account and method pair, so 3 accounts with 4 methods give
                // 12 steps.
                return ListeComptes.Count * ListeMethodeLettrage.Count;
            }
        }

        /// <summary>
        /// Représente le nombre d'étape actuelle parcourues par le lettrage
        /// </summary>
        public int AvancementEnCours
        {
            get
            {
                // This is the same null test as in AvancementTotal, so the current step and the
                // total always fall back together.
                if (ListeComptes == null || ListeMethodeLettrage == null)
                {
                    // With either list missing, no step is counted as done, which matches the
                    // total of 1 returned by AvancementTotal in the same case.
                    return 0;
                }

                // The current step counts every method of the accounts already passed plus the
                // position of the current method. With 3 accounts and 4 methods, account index 1
                // and method index 2 give 1 × 4 + 2 = 6 of 12. A null current account counts as
                // position 0, and MethodeLettrage.INCONNU counts as the first method. IndexOf uses
                // the list's equality and returns -1 for an item not in the list, which lowers the
                // result.
                return (CompteEnCours == null ? 0 : ListeComptes.IndexOf(CompteEnCours)) *
                ListeMethodeLettrage.Count
                + (MethodeLettrageEnCours == MethodeLettrage.INCONNU ? 0 : ListeMethodeLettrage.IndexOf(MethodeLettrageEnCours));
            }
        }
    }
}
