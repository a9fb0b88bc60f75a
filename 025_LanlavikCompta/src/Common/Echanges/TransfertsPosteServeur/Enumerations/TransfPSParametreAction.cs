using System.Collections.Generic;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Paramètres communs d'une action de transfert entre poste et serveur (envoi, réception, mises à jour).
    /// </summary>
    public class TransfPSParametreAction
    {
        /// <summary>
        /// Délai par défaut (en secondes) entre deux transferts d'un dossier, pris lorsque le délai demandé est négatif.
        /// </summary>
        public const long DefaultDifferenceMaJ = 3600;

        /// <summary>
        /// Initialise les paramètres : aucune liste de dossiers, tous les critères de sélection à renseigner.
        /// </summary>
        public TransfPSParametreAction()
        {
            CodesDossiers = new List<string>();
            CodesDossiersAvecTypeTransfert = new Dictionary<string, TypeDossierTransfert>();
            DossiersVises = new FiltreDossiersVises();
        }

        /// <summary>
        /// Type du transfert (sauvegarde, original, copie...).
        /// </summary>
        public TypeDossierTransfert TypeTransfert { get; set; }

        /// <summary>
        /// Critères de sélection des dossiers à traiter.
        /// </summary>
        public FiltreDossiersVises DossiersVises { get; set; }

        /// <summary>
        /// Codes des dossiers à traiter.
        /// </summary>
        public List<string> CodesDossiers { get; set; }

        /// <summary>
        /// Type de transfert propre à chaque dossier, par code de dossier.
        /// </summary>
        public Dictionary<string, TypeDossierTransfert> CodesDossiersAvecTypeTransfert { get; set; }

        /// <summary>
        /// Position, dans <see cref="CodesDossiers"/>, du dossier en cours de traitement.
        /// </summary>
        public int IndexDossierCourant { get; set; }

        /// <summary>
        /// Code du collaborateur qui lance l'action.
        /// </summary>
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Répertoire où écrire le rapport du transfert ; vide lorsqu'aucun rapport n'est demandé.
        /// </summary>
        public string CheminRepertoireRapport { get; set; }

        /// <summary>
        /// Indique si une sauvegarde des dossiers est demandée.
        /// </summary>
        public bool DemandeSauvegarde { get; set; }

        /// <summary>
        /// Délai minimal (en secondes) depuis le dernier transfert d'un dossier ; négatif pour le délai par défaut.
        /// </summary>
        public long DifferenceMaJ { get; set; }

        /// <summary>
        /// Indique si l'action est lancée depuis l'application fenêtrée (et non en ligne de commande).
        /// </summary>
        public bool WindowsMode { get; set; }
    }
}
