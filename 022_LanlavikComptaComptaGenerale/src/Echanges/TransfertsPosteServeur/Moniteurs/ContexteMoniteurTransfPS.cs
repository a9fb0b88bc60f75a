using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs
{
    /// <summary>
    /// Contexte partagé entre un transfert poste/serveur et son moniteur : avancée, état, rapport et
    /// demande d'abandon. Le dossier en cours est celui des paramètres de l'action suivie.
    /// </summary>
    public class ContexteMoniteurTransfPS
    {
        private readonly TransfPSParametreAction _parametreAction;
        private readonly BusinessResult _businessResult = new BusinessResult();

        /// <summary>
        /// Crée le contexte du suivi de l'action décrite par <paramref name="parametreAction"/>.
        /// </summary>
        /// <param name="titre">Titre du moniteur.</param>
        /// <param name="parametreAction">Paramètres de l'action suivie.</param>
        public ContexteMoniteurTransfPS(string titre, TransfPSParametreAction parametreAction)
        {
            if (parametreAction == null)
            {
                throw new ArgumentNullException(nameof(parametreAction));
            }
            Titre = titre;
            _parametreAction = parametreAction;
            RapportTransfertGlobal = string.Empty;
            EtatTransfertGlobal = TreatmentState.InProgress;
        }

        /// <summary>
        /// Titre du moniteur.
        /// </summary>
        public string Titre { get; private set; }

        /// <summary>
        /// Résultat du suivi ; le moniteur ne tient compte des réponses que s'il est un succès.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }

        /// <summary>
        /// Nombre total d'étapes de la jauge.
        /// </summary>
        public int NbrEtapesTotal { get; set; }

        /// <summary>
        /// Avancée globale du transfert, en étapes.
        /// </summary>
        public double AvanceeGlobale { get; set; }

        /// <summary>
        /// Avancée globale déjà affichée par le moniteur.
        /// </summary>
        public double AvanceeGlobalePrecedente { get; set; }

        /// <summary>
        /// Texte de l'étape en cours du transfert.
        /// </summary>
        public string RapportTransfertGlobal { get; set; }

        /// <summary>
        /// Etat global du transfert.
        /// </summary>
        public TreatmentState EtatTransfertGlobal { get; set; }

        /// <summary>
        /// Indique que l'utilisateur a demandé l'abandon du transfert.
        /// </summary>
        public bool DemandeAbandon { get; set; }

        /// <summary>
        /// Indique que le traitement d'un nouveau dossier (ou d'une nouvelle mise à jour) commence.
        /// </summary>
        public bool DebuteTraitementNouvelElement { get; set; }

        /// <summary>
        /// Codes des dossiers traités.
        /// </summary>
        public List<string> ListeCodesDossiers
        {
            get { return _parametreAction.CodesDossiers ?? (_parametreAction.CodesDossiers = new List<string>()); }
        }

        /// <summary>
        /// Nombre de dossiers traités.
        /// </summary>
        public int TotalDossiers
        {
            get { return ListeCodesDossiers.Count; }
        }

        /// <summary>
        /// Position du dossier en cours dans <see cref="ListeCodesDossiers"/>.
        /// </summary>
        public int IndexDossierCourant
        {
            get { return _parametreAction.IndexDossierCourant; }
        }

        /// <summary>
        /// Code du dossier en cours ; vide hors de la liste.
        /// </summary>
        public string CodeDossierCourant
        {
            get
            {
                int index = IndexDossierCourant;
                return (index >= 0 && index < ListeCodesDossiers.Count) ? ListeCodesDossiers[index] : string.Empty;
            }
        }

        /// <summary>
        /// Indique que l'action suivie porte sur des dossiers (envoi, sauvegarde ou réception).
        /// </summary>
        public bool EstSuiviDossier
        {
            get { return _parametreAction is TransfPSParametreEnvoi || _parametreAction is TransfPSParametreReception; }
        }

        /// <summary>
        /// Indique que l'action suivie porte sur des mises à jour.
        /// </summary>
        public bool EstSuiviMiseAJour
        {
            get { return _parametreAction is TransfPSParametreActionMaJ; }
        }
    }
}
