namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
    using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;

    /// <summary>
    /// Contract for applying the configured common correspondences (accounts, auxiliary accounts,
    /// contra account, journal, activity, payment method, VAT) to a structured import line. Each
    /// kind of correspondence is given as two lists, one with jokers and one without, so an
    /// implementation can treat exact matches and pattern matches separately. The account-based
    /// methods take longueurCompteDossier, so a mapped account number depends on the account length
    /// of the dossier. AppliquerCorrespondanceTVA has two overloads, one taking the common
    /// parameter set and one taking the two joker lists. Callers must choose by their argument
    /// types. According to its summary, InitialiserCorrespondanceCommune reads from a cached
    /// dictionary once the list has been initialised. Changes to the correspondence configuration
    /// may therefore not show until that cache is rebuilt.
    /// </summary>
    public interface IApplicationCorrespondancesRules
    {
        /// <summary>
        /// Alimenter le tva
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="tva">Représente la TVA</param>
        void AlimenterTauxTva(ImportLigneInfoStructurees importDossierLigne, TVAIpaV1 tva);

        /// <summary>
        ///  Si la correspondance est dans l'intervalle 14, on force la clé de Découpe Affaire ainsi que la clé de Plan de Cash.
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="paramConstituerEtControler">Contient le détail de l'intervalle pour les 14</param>
        /// <returns>Vrai si la correspondance est dans l'intervalle 14</returns>
        bool AppartientIntervale14(ImportLigneInfoStructurees importDossierLigne, ParamConstituerEtControlerEcriture paramConstituerEtControler);

        /// <summary>
        /// Affecter les codes tva
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="paramConstituerEtControler">Les paramètres de contrôle d'écritures</param>
        /// <param name="importDossier">Le document d'import</param>
        /// <param name="dicoEtatControleCompte">le detail des etats de durée de vie des comptes</param>
        void AffecterCodesTVA(
            ImportLigneInfoStructurees importDossierLigne,
            ParamConstituerEtControlerEcriture paramConstituerEtControler,
            ImportDossier importDossier,
            Dictionary<string, EtatControleCompteV1> dicoEtatControleCompte);

        /// <summary>
        /// Appliquer les correspondances sur les colonnes. 
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="listesCorrespondance">Le paramétrage des correspondances commune</param>
        /// <param name="longueurCompteDossier">La longueur du compte du dossier</param>
        /// <param name="estDecoupeRecuperee">Est la découpe récupérée.</param>
        /// <param name="listeJournaux">La liste de tout les journaux du dossier</param>
        void AppliquerCorrespondances(ImportLigneInfoStructurees importDossierLigne, ParamListeCorrespondanceCommunes listesCorrespondance, int longueurCompteDossier, bool estDecoupeRecuperee, List<JournalIpaV1> listeJournaux);

        /// <summary>
        /// Appliquer les correspondances TVA sur les colonnes.
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="listesCorrespondance">Le paramétrage des correspondances commune</param>
        void AppliquerCorrespondanceTVA(ImportLigneInfoStructurees importDossierLigne, ParamListeCorrespondanceCommunes listesCorrespondance);

        /// <summary>
        /// Appliquer les correspondances Mode de règlement sur les données.
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="listeCorrAvecJoker">Liste des correspondances contenant des jokers</param>
        /// <param name="listeCorrSansJoker">Liste des correspondances ne contenant pas de jokers</param>
        void AppliquerCorrespondanceModeReglement(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker);

        /// <summary>
        /// Appliquer les correspondances Activité sur les données.
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="listeCorrAvecJoker">Liste des correspondances contenant des jokers</param>
        /// <param name="listeCorrSansJoker">Liste des correspondances ne contenant pas de jokers</param>
        /// <param name="estDecoupeRecuperee">Est la découpe récupérée.</param>
        void AppliquerCorrespondanceActivite(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker, bool estDecoupeRecuperee);

        /// <summary>
        /// Appliquer les correspondances Journal sur les données.
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="listeCorrAvecJoker">Liste des correspondances contenant des jokers</param>
        /// <param name="listeCorrSansJoker">Liste des correspondances ne contenant pas de jokers</param>
        /// <param name="listeCorrespondanceAppliquees">L'ensemble des corrspondances communes appliquées aux établissement</param>
        /// <param name="listeJournaux">La liste de tout les journaux du dossier</param>
        void AppliquerCorrespondanceJournal(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker, List<CorrespondanceCommune> listeCorrespondanceAppliquees, List<JournalIpaV1> listeJournaux);

        /// <summary>
        /// Appliquer les correspondances TVA avec application d'un avoir sur les données.
        /// </summary>
        /// <param name="importDossierLigne">L'import des données saisies par l'utilisateur</param>
        /// <param name="listeCorrAvecJoker">Liste des correspondances contenant des jokers</param>
        /// <param name="listeCorrSansJoker">Liste des correspondances ne contenant pas de jokers</param>
        void AppliquerCorrespondanceTVA(ImportLigneInfoStructurees importDossierLigne, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker);

        /// <summary>
        /// Appliquer les correspondances sur le compte de contrepartie.
        /// </summary>
        /// <param name="importDossierLigneCompte">L'import des données du compte saisies par l'utilisateur.</param>
        /// <param name="listeCorrAvecJoker">Liste des correspondances contenant des jokers.</param>
        /// <param name="listeCorrSansJoker">Liste des correspondances ne contenant pas de jokers.</param>
        /// <param name="longueurCompteDossier">La longueur du compte du dossier.</param>
        void AppliquerCorrespondanceCompteContrepartie(ImportLigneInfoStructurees importDossierLigneCompte, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker, int longueurCompteDossier);

        /// <summary>
        /// Appliquer les correspondances Compte ou compte auxiliaire sur les données.
        /// </summary>
        /// <param name="importDossierLigneCompte">L'import des données du compte saisies par l'utilisateur.</param>
        ///  <param name="listeCorrAvecJoker">Liste des correspondances contenant des jokers.</param>
        /// <param name="listeCorrSansJoker">Liste des correspondances ne contenant pas de jokers.</param>
        /// <param name="estCompteAuxiliaire">Est ce que le compte est auxiliaire.</param> 
        /// <param name="longueurCompteDossier">La longueur du compte du dossier.</param>
        /// <returns>True, si une correspondance à été appliquée.</returns>
        bool AppliquerCorrespondanceCptOuCptAuxiliaire(ImportLigneInfoStructurees importDossierLigneCompte, List<CorrespondanceCommune> listeCorrAvecJoker, List<CorrespondanceCommune> listeCorrSansJoker, bool estCompteAuxiliaire, int longueurCompteDossier);

        /// <summary>
        /// Initialiser la correspondance commune
        /// Si la liste n'est pas encore initialisée l'initialiser
        /// Sinon récupérer les correspondances communes directement depuis 
        /// le dictionnaire en cache.
        /// </summary>
        /// <param name="interfaceDossier">L'interface du dossier</param>
        /// <returns>La correspondance commune</returns>
        ParamListeCorrespondanceCommunes InitialiserCorrespondanceCommune(InterfaceDossier interfaceDossier);

        /// <summary>
        /// Est ce que la découpe à été récupérée.
        /// </summary>
        /// <param name="interfaceParametrage">L'interface paramétrage.</param>
        /// <returns>Vrai si la découpe à été récupérée.</returns>
        bool EstDecoupeRecuperee(InterfaceParametrage interfaceParametrage);

    }
}
