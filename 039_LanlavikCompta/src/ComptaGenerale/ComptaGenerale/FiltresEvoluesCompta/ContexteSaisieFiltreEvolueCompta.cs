namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Contexte de saisie d'un filtre évolué en comptabilité
    /// </summary>    
    public class ContexteSaisieFiltreEvolueCompta
    {
        /// <summary>
        /// Est-ce qu'on est en mode consultation ?
        /// </summary>
        public bool EstModeConsultation { get; set; }

        /// <summary>
        /// Est-ce qu'on veut afficher la formule du filtre plutôt que le libellé en clair ?
        /// </summary>
        public bool EstAffichageFormule { get; set; }

        /// <summary>
        /// Est-ce qu'on veut afficher le bouton des autres champs ?
        /// </summary>
        public bool EstAutresChampsVisible { get; set; }

        /// <summary>
        /// Est-ce qu'on veut rendre inaccessible les niveaux collaborateur des exercices et écritures ?
        /// </summary>
        public bool EstNiveauCollaborateurInterdit { get; set; }

        /// <summary>
        /// Filtre évolué par défaut
        /// </summary>
        public FiltreEvolueCompta ValeursParDefautSaisie { get; set; }

        /// <summary>
        /// Est-ce qu'on veut permettre la saisie de données paramétrées dans le filtre ?
        /// </summary>
        public bool ProposerDonneesParametrees { get; set; }
    }
}
