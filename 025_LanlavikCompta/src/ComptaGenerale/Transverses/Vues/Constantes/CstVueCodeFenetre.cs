namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes
{
    /// <summary>
    /// Fixed screen codes stored in Vue.CodeFenetre. Saved views are matched to a screen by string
    /// equality, so changing a value here orphans the views already saved under the old text. The
    /// fields are static readonly rather than const, so other assemblies read the value at run time
    /// instead of copying it at build time. Every code starts with the "CO." prefix; a new screen
    /// should follow the same pattern and must not reuse an existing value, or two screens would
    /// share their saved layouts. Some values differ from their field names, for example
    /// HistoriqueSauvegardeGE maps to "CO.HistoSvgGE", and the spelling of each value is what
    /// counts, not the name. The codes are plain strings with no check, so a typo in a caller
    /// simply finds no saved view for that screen.
    /// </summary>
    public static class CstVueCodeFenetre
    {
        /// <summary>
        /// Balance Générale Client
        /// </summary>
        public static readonly string BalanceClient = "CO.ConsultationBalanceClient";

        /// <summary>
        /// Balance Générale Fournisseur.
        /// </summary>
        public static readonly string BalanceFournisseur = "CO.ConsultationBalanceFournisseur";

        /// <summary>
        /// Balance Générale Revision.
        /// </summary>
        public static readonly string BalanceRevision = "CO.ConsultationBalanceRevision";

        /// <summary>
        /// Balance Générale Principale.
        /// </summary>
        public static readonly string BalancePrincipale = "CO.ConsultationBalancePrincipale";

        /// <summary>
        /// Balance Générale d'une section analytique
        /// </summary>
        public static readonly string BalanceAnalytique = "CO.BalanceAnalytique"; 

        /// <summary>
        /// Grand livre
        /// </summary>
        public static readonly string ConsultationGL = "CO.ConsultationGL";

        /// <summary>
        /// Grand livre Analytique
        /// </summary>
        public static readonly string ConsultationGLAnalytique = "CO.ConsultationGLAnalytique";

        /// <summary>
        /// Journaux
        /// </summary>
        public static readonly string ConsultationJournal = "CO.ConsultationJournal";
        
        /// <summary>
        /// Recherche d'écriture
        /// </summary>
        public static readonly string ConsultationRechEcri = "CO.ConsultationRechEcri";

        /// <summary>
        /// Lettrage
        /// </summary>
        public static readonly string ConsultationLettrage = "CO.ConsultationLettrage";


        /// <summary>
        /// Saisie des écritures : médiatisée
        /// </summary>
        public static readonly string EcritureSaisiePiece = "CO.EcritureSaisiePiece";
        
        /// <summary>
        /// Saisie des écritures : Bordereau
        /// </summary>
        public static readonly string EcritureSaisieBordereau = "CO.EcritureSaisieBordereau"; 

        /// <summary>
        /// Saisie des écritures : Achats
        /// </summary>
        public static readonly string EcritureSaisieAchats = "CO.EcritureSaisieAchats";

        /// <summary>
        /// Saisie des écritures : Ventes
        /// </summary>
        public static readonly string EcritureSaisieVentes = "CO.EcritureSaisieVentes";

        /// <summary>
        /// Saisie des écritures : Trésorerie
        /// </summary>
        public static readonly string EcritureSaisieTresorerie = "CO.EcritureSaisieTresorerie";

        /// <summary>
        /// Saisie des écritures : Opérations Diverses
        /// </summary>
        public static readonly string EcritureSaisieOD = "CO.EcritureSaisieOD";

        /// <summary>
        /// Saisie des écritures par releves bancaires
        /// </summary>
        public static readonly string EcritureReleveBancaire = "CO.EcritureReleveBancaire";
        
        /// <summary>
        /// Paramétrage des feuilles de trésorerie
        /// </summary>
        public static readonly string ParametrageFeuilTrv = "CO.ParametrageFeuilTrv";


        /// <summary>
        /// Dossier de controles
        /// </summary>
        public static readonly string ConsultationDossierControle = "CO.ConsultationDossierControle";


        /// <summary>
        /// Saisie du plan comptable sous forme de tableau éditable
        /// </summary>
        public static readonly string SaisiePlanComptableTableau = "CO.SaisiePlanComptableTableau";

        /// <summary>
        /// Saisie forme Compta Generale consultation
        /// </summary>
        public static readonly string ConsultationForme = "CO.ConsultationForme";

        /// <summary>
        /// Saisie etat de la compta generale consultation
        /// </summary>
        public static readonly string ConsultationEtat = "CO.ConsultationEtat";

        /// <summary>
        /// Saisie de sauvegarde, condition, information
        /// </summary>
        public static readonly string SauvegardeGE = "CO.SauvegardeGE";

        /// <summary>
        /// Saisie historique de sauvegarde 
        /// </summary>
        public static readonly string HistoriqueSauvegardeGE = "CO.HistoSvgGE";
        
        /// <summary>
        /// Affichage des reglements factures fournisseurs 
        /// </summary>
        public static readonly string ReglementFournisseur = "CO.ReglementFournisseur";

        /// <summary>
        /// Affichagede l'historique des connexion
        /// </summary>
        public static readonly string ConsultationHistoriqueConnexion = "CO.ConsultationHistoriqueConnexion";

        /// <summary>
        /// Affichagede l'historique des mise a jours
        /// </summary>
        public static readonly string ConsultationRapportTraitementsMAJ = "CO.ConsultationRapportTraitementsMAJ";

        /// <summary>
        /// Affichage des derniers et anciens fichiers de synchro recuperes
        /// </summary>
        public static readonly string ConsultationRecuperationFichiersSynhcronises = "CO.ConsultationRecuperationFichiersSynhcronises";

        /// <summary>
        /// Saisie des tiers sous forme de tableau éditable
        /// </summary>
        public static readonly string SaisieTiersTableau = "CO.SaisieTiersTableau";

        /// <summary>
        /// Saisie de paramétrages des libellés de RECO
        /// </summary>
        public static readonly string ParametrageLibelleReco = "CO.ParametrageLibelleReco";
    }
}
