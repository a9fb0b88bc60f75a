using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

    /// <summary>
    /// Interface du service comptes.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteService : IServiceBase
    {
        /// <summary>
        /// Charge le compte mouvementé depuis le tiers.
        /// </summary>
        /// <param name="tiersId">L'identifiant du tiers.</param>
        /// <param name="roleTiers">Le rôle du tiers.</param>
        /// <returns>Le compte.</returns>
        [OperationContract]
        BusinessResult<SaisieCompteInfosTiers> ChargerCompteInfosTiers(Guid tiersId, EnumRoleTiers roleTiers);

        /// <summary>
        /// Charge un compte par identifiant.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="compteId">L'identifiant du compte.</param>
        /// <param name="niveauContenuCompte">Le niveau d'icône de compte.</param>
        /// <returns>Le compte.</returns>
        [OperationContract]
        BusinessResult<Compte> ChargerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge un compte par numéro.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <param name="niveauContenuCompte">Le niveau d'icône de compte.</param>
        /// <returns>Le compte.</returns>
        [OperationContract]
        BusinessResult<Compte> ChargerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge un compte par son code alpha.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="codeAlpha">Le code alpha du compte.</param>
        /// <param name="niveauContenuCompte">Le niveau d'icône de compte.</param>
        /// <returns>Le compte.</returns>
        [OperationContract]
        BusinessResult<Compte> ChargerCompteParCodeAlpha(Guid dossierId, Guid exerciceId, string codeAlpha, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge l'ID d'un compte par numéro.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <returns>L'id d'un compte.</returns>
        [OperationContract(Name = "ChargerCompteIdParNumero1")]
        BusinessResult<Nullable<Guid>> ChargerCompteIdParNumero(Guid dossierId, string numeroCompte);

        /// <summary>
        /// Charge l'ID d'un compte par numéro.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <returns>L'id d'un compte.</returns>
        [OperationContract(Name = "ChargerCompteIdParNumero2")]
        BusinessResult<Nullable<Guid>> ChargerCompteIdParNumero(Guid dossierId, Int32 domaineId, string numeroCompte);

        /// <summary>
        /// Charge un compte sans exo par numéro.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <returns>Le compte sans exo.</returns>
        [OperationContract]
        BusinessResult<Compte> ChargerCompteSansExoParNumero(Guid dossierId, string numeroCompte);

        /// <summary>
        /// Charge le numéro d'un compte par son id
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <returns>Le numéro de compte</returns>
        [OperationContract]
        BusinessResult<String> ChargerNumeroCompteSansExoParId(Guid dossierId, Guid compteId);

        /// <summary>
        /// Charger les numeros des comptes sans un exo pour une liste d'ID de compte
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="comptesId">La liste des ID des comptes</param>
        /// <param name="domaineId">Domaine d'appartenance des comptes</param>
        /// <returns>La liste des numéros de compte</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, String>> ChargerNumerosCompteSansExoParListeId(Guid dossierId,
                                                                                           List<Guid> comptesId,
                                                                                           Int32? domaineId = null);

        /// <summary>
        /// Charge un compte par code tva.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="codeTva">Le code tva du compte.</param>
        /// <param name="niveauContenuCompte">Le niveau d contenu du compte.</param>
        /// <returns>Le compte.</returns>
        [OperationContract]
        BusinessResult<Compte> ChargerCompteParCodeTva(Guid dossierId, Guid exerciceId, string codeTva, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge une liste de comptes en fonction d'un filtre
        /// </summary>
        /// <param name="filtreCompte">Le filtrage associé à la liste à retourner</param>
        /// <returns>Les comptes</returns>
        [OperationContract]
        BusinessResult<List<Compte>> ChargerListeCompte(FiltreCompte filtreCompte);

        /// <summary>
        /// Charge la liste des id des comptes centralisateurs de compte auxiliaire
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns>La liste des id</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeIdCptCentralisateurDeCompteAuxiliaire(Guid dossierId);

        /// <summary>
        /// Charge une liste de compte à partir d'une liste d'identifiant.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="listeCompteId">La liste d'identifiant des comptes.</param>
        /// <param name="niveauContenuCompte">Le niveau d'icône de compte.</param>
        /// <returns>La liste des comptes.</returns>
        [OperationContract]
        BusinessResult<List<Compte>> ChargerListeCompteParId(Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeCompteId, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge la liste de numeros comptes à partir d'une liste d'identifiant.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="listeCompteId">La liste d'identifiant des comptes.</param>
        /// <returns>La liste des numeros comptes.</returns>
        [OperationContract]
        BusinessResult<List<String>> ChargerListeNumeroCompteParListeId(Guid dossierId, List<Guid> listeCompteId);

        /// <summary>
        /// Charge une page de comptes en suivant le paramètrage des listes de paramètres généraux.
        /// </summary>
        /// <param name="firstKey">Le premier élément.</param>
        /// <param name="filtreCompte">Le filtre des comptes à retourner.</param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte.</param>
        /// <returns>La liste des comptes.</returns>
        [OperationContract(Name = "ChargerListeCompteParPage")]
        PaginatedBusinessResult<Nullable<Guid>, List<Compte>> ChargerListeCompteParPage(Nullable<Guid> firstKey, FiltreCompte filtreCompte, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge une liste de page de comptes en suivant le paramètrage des listes de paramètres géneraux ainsi qu'une limite.
        /// </summary>
        /// <param name="firstKey">Le premier élément.</param>
        /// <param name="filtreCompte">Le filtre des comptes à retourner.</param>
        /// <param name="niveauContenuCompte">Le niveau du contenu compte.</param>
        /// <param name="limitePagination">La limite d'élément par page.</param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerListeCompteParPageAvecLimite")]
        PaginatedBusinessResult<Nullable<Guid>, List<Compte>> ChargerListeCompteParPage(Nullable<Guid> firstKey, FiltreCompte filtreCompte, NiveauContenuCompte niveauContenuCompte, int limitePagination);

        /// <summary>
        /// Charge la liste des comptes sans exo en suivant le paramètrage des listes de paramètres généraux.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="intervalleCompte">L'intervalle de compte a filtrer.</param>
        /// <returns>La liste des comptes.</returns>
        [OperationContract]
        BusinessResult<List<Compte>> ChargerListeCompteSansExoDossierParIntervalle(Guid dossierId, IntervalleCompte intervalleCompte);

        /// <summary>
        /// Charge la liste des comptes étalons.
        /// </summary>
        /// <param name="firstKey">La première clé à partir de laquelle charger la liste paginée.</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <returns>La liste des comptes étalons.</returns>
        [OperationContract]
        PaginatedBusinessResult<Nullable<Guid>, List<CompteEtalon>> ChargerListeCompteEtalonParPage(Nullable<Guid> firstKey, Guid dossierId);

        /// <summary>
        /// Charger les données d'un compte pour l'affichage dans la saisie d'un compte.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <param name="niveauComptenuCompte">Le niveau d'intégrité du compte</param>
        /// <param name="chargerInfosEtalonEtTiers">lorsque la valeur est défini à True, on charge des données en provenance du dossier étalon</param>
        /// <param name="tailleNumeroCompte">La taille de compte à afficher</param>
        /// <returns>Le compte</returns>
        [OperationContract]
        BusinessResult<SaisieCompte> ChargerSaisieCompte(Guid dossierId,
                                                            Guid exerciceId,
                                                            Guid compteId,
                                                            NiveauContenuCompte niveauComptenuCompte,
                                                            bool chargerInfosEtalonEtTiers,
                                                            Int16 tailleNumeroCompte);

        /// <summary>
        /// Réinitialise le cycle PC d'un dossier.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ReinitialiserCyclePC(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Enregistrer le compte
        /// </summary>
        /// <param name="niveau">Le niveau du contenu de compte</param>
        /// <param name="compte">Le compte à enregistrer</param>
        /// <param name="infosEtalon">Les informations venant de la société étalon</param>
        /// <param name="exercicesId">Les exercices concernés par l'enregistrement</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerCompte(NiveauContenuCompte niveau,
                                                Compte compte,
                                                CompteInfosEtalon infosEtalon,
                                                IEnumerable<Guid> exercicesId);

        /// <summary>
        /// Créer un nouveau compte en fonction du numéro de compte fourni
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier dans lequel le compte doit être crée</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="numeroCompte">Le numéro du nouveau compte</param>
        /// <param name="estDossierCibleEtalon">True si le dossier est un étalon</param>
        /// <param name="tailleNumeroCompte">Taille du compte</param>
        /// <param name="nbCaractRadical">Le nombre de caractère pour le radical</param>
        /// <param name="libelleCompte">Le libellé du compte</param>
        /// <param name="codeAlpha">Le code alpha du compte</param>
        /// <param name="typeCompte">Le type de compte</param>
        /// <param name="idCompteCentralisateur">Le compte centralisateur pour les compte auxiliaire</param>
        /// <param name="estCreationDepuisNouveauTiers">True si le compte est créé depuis le nouveau tiers</param>
        /// <returns>Le compte nouvellement créé</returns>
        [OperationContract]
        BusinessResult<Compte> CreerCompteSelonNumero(Guid dossierId,
                                                                Guid exerciceId,
                                                                string numeroCompte,
                                                                bool estDossierCibleEtalon,
                                                                Int16 tailleNumeroCompte,
                                                                int nbCaractRadical,
                                                                string libelleCompte,
                                                                string codeAlpha,
                                                                TypeCompte typeCompte,
                                                                Guid? idCompteCentralisateur,
                                                                bool estCreationDepuisNouveauTiers = false);

        /// <summary>
        /// Créer un nouveau compte en fonction de la position du compte par rapport
        /// aux autres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier dans lequel le compte doit être crée</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="numeroCompte">Le numéro du nouveau compte</param>
        /// <param name="dossierCibleEstEtalon">True si le dossier est un étalon</param>
        /// <param name="tailleNumeroCompte">Taille du compte</param>
        /// <param name="nbCaractRadical">Le nombre de caractère pour le radical</param>
        /// <returns>BusinessResult</returns>
        [OperationContract(Name = "CreerNouveauCompte")]
        BusinessResult CreerNouveauCompte(Guid dossierId,
                                                    Guid exerciceId,
                                                    string numeroCompte,
                                                    bool dossierCibleEstEtalon,
                                                    Int16 tailleNumeroCompte,
                                                    int nbCaractRadical);

        /// <summary>
        /// Créer un nouveau compte en fonction de la position du compte par rapport
        /// aux autres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier dans lequel le compte doit être crée</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="numeroCompte">Le numéro du nouveau compte</param>
        /// <param name="dossierCibleEstEtalon">True si le dossier est un étalon</param>
        /// <param name="tailleNumeroCompte">Taille du compte</param>
        /// <param name="nbCaractRadical">Le nombre de caractère pour le radical</param>
        /// <param name="libelleCompte">Le libellé du compte</param>
        /// <param name="exerciceEstClos">Indique si l'exercice est clos ou non</param>
        /// <returns>BusinessResult</returns>
        [OperationContract(Name = "CreerNouveauCompteAvecLibelle")]
        BusinessResult CreerNouveauCompte(Guid dossierId,
                                                    Guid exerciceId,
                                                    string numeroCompte,
                                                    bool dossierCibleEstEtalon,
                                                    Int16 tailleNumeroCompte,
                                                    int nbCaractRadical,
                                                    string libelleCompte,
                                                    bool exerciceEstClos);

        /// <summary>
        /// Créer un nouveau compte en fonction de la position du compte par rapport
        /// aux autres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier dans lequel le compte doit être crée</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="dossierCibleEstEtalon">True si le dossier est un étalon</param>
        /// <param name="tailleNumeroCompte">Taille du compte</param>
        /// <param name="nbCaractRadical">Le nombre de caractère pour le radical</param>
        /// <param name="dicoNumeroEtLibelleCompte">La liste de numéro et libellé de compte</param>
        /// <param name="exerciceEstClos">Indique si l'exercice est clos ou non</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult CreerListeNouveauCompte(Guid dossierId,
                                                        Guid exerciceId,
                                                        bool dossierCibleEstEtalon,
                                                        Int16 tailleNumeroCompte,
                                                        int nbCaractRadical,
                                                        Dictionary<string, string> dicoNumeroEtLibelleCompte,
                                                        bool exerciceEstClos);

        /// <summary>
        /// Enregistrer les données de la saisie d'un compte
        /// </summary>
        /// <param name="niveauContenuCompte">Le nuvieau d'intégrité du compte</param>
        /// <param name="donneesSaisieCompte">Les données de la saisie du compte</param>
        /// <param name="estComptePresentSurExo">True si le compte existe déjà sur l'exo</param>
        /// <param name="exerciceEstClos">True si l'exo est cloturé</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerSaisieCompte(NiveauContenuCompte niveauContenuCompte,
                                                SaisieCompte donneesSaisieCompte,
                                                bool estComptePresentSurExo,
                                                bool exerciceEstClos,
                                                Guid exerciceId);

        /// <summary>
        /// Créer le compte depuis l'étalon
        /// </summary>
        /// <param name="dossierCibleId">Identifiant du dossier</param>
        /// <param name="exerciceCreationCibleId">Identifiant de l'exercice</param>
        /// <param name="compteEtalonId">Le compte étalon</param>
        /// <param name="dossierEtalonId">L'identifiant du dossier étalon</param>
        /// <param name="domaineEtalonId">Le domaine de l'étalon</param>
        /// <param name="tailleNumeroCompteDossier">La taille du compte sur le dossier à copier</param>
        /// <returns>Le resultat de la création du compte</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerCompteDepuisEtalon(Guid dossierCibleId,
                                                                    Guid exerciceCreationCibleId,
                                                                    Guid compteEtalonId,
                                                                    Guid dossierEtalonId,
                                                                    Int32 domaineEtalonId,
                                                                    Int32 tailleNumeroCompteDossier);

        /// <summary>
        /// Création d'un compte depuis un étalon.
        /// </summary>
        /// <param name="dossierCibleId">Identifiant du dossier</param>
        /// <param name="exerciceCreationCibleId">Identifiant de l'exercice</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <param name="dossierEtalonParDefautId">L'identifiant du dossier étalon par défaut</param>
        /// <param name="domaineEtalonParDefautId">Le domaine de l'étalon par défaut</param>
        /// <param name="tailleNumeroCompteDossier">La taille du compte sur le dossier à copier</param>
        /// <returns>Le resultat de la création du compte</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerCompteDepuisEtalonParNumero(Guid dossierCibleId,
                                                                                    Guid exerciceCreationCibleId,
                                                                                    string numeroCompte,
                                                                                    Guid? dossierEtalonParDefautId,
                                                                                    Int32? domaineEtalonParDefautId,
                                                                                    Int32 tailleNumeroCompteDossier);

        /// <summary>
        /// Charger le comptes utilisés pour un compte bancaire
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier en cours</param>
        /// <param name="exerciceId">L'identifiant de l'exercice en cours</param>
        /// <param name="compteBancaireId">L'identifiant du compte bancaire</param>
        /// <returns>La liste des comptes</returns>
        [OperationContract]
        BusinessResult<List<ComptePourCompteBancaire>> ChargerListeComptesParCompteBancaire(Guid dossierId, Guid exerciceId, Guid compteBancaireId);

        /// <summary>
        /// Charger la liste de comptes comptables de type "client" ou "fournisseur" qui ne sont 
        /// pas rattachés à un compte bancaire ou qui sont rattachés au compte bancaire passé en paramètre.
        /// </summary>
        /// <param name="compteBancaireId">L'identifiant du compte bancaire</param>
        /// <param name="dossierId">Le dossier courant</param>
        /// <param name="exerciceId">L'exercice courant </param>
        /// <returns>Liste de comptes comptables (Client ou fournisseur).</returns>
        [OperationContract]
        BusinessResult<List<Compte>> ChargerListeComptesComptablesParCompteBancaire(Guid compteBancaireId, Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Vide le type de taux par défaut des comptes paramètrés par un type de TVA spécifique en paramètre saisie.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier de travail</param>
        /// <param name="tvaDefautId">L'identifiant de la tva défaut</param>
        /// <param name="typeTauxDefaut">Le type de taux à supprimer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ViderTypeTauxDefautCompteParamSaisieSelonTVA(Guid dossierId, Guid tvaDefautId, string typeTauxDefaut);

        /// <summary>
        /// Charger un compte étalon depuis le dossier étalon.
        /// </summary>
        /// <param name="dossierEtalonId">L'identifiant du dossier étalon</param>
        /// <param name="domaineEtalonId">Le domaine de l'étalon</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <returns>Le compte étalon</returns>
        [OperationContract]
        BusinessResult<Compte> ChargerCompteDepuisEtalon(Guid dossierEtalonId, Int32 domaineEtalonId, Guid compteId);

        /// <summary>
        /// Vérifie si le compte centralisateur possede des comptes auxiliaires
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier en cours</param>
        /// <param name="compteCentralisateurId">L'identifiant du compte centralisateur</param>
        /// <returns>True si des comptes auxiliaires existe</returns>
        [OperationContract]
        BusinessResult<Boolean> CompteCentralisateurAComptesAuxiliaires(Guid dossierId, Guid compteCentralisateurId);

        /// <summary>
        /// Enregistre les libellés traduits d'un compte.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <param name="listeLibelleTraduit">La liste des libellés traduits</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerCompteLibelleTraduit(Guid dossierId, Guid compteId, List<LibelleTraduit> listeLibelleTraduit);

        /// <summary>
        /// Indique si le compte bancaire pointé par le compte comptable existe dans CFGIP ou non.
        /// </summary>
        /// <param name="entrepriseId">L'identifiant de l'entreprise.</param>
        /// <param name="compteBancaireId">L'identifiant du compte bancaire.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> ExisteCptBancaireDansComptesCompta(Guid entrepriseId, Guid? compteBancaireId);

        /// <summary>
        /// Recodifier cpt depuis appli ext.
        /// </summary>
        /// <param name="numCompteOrigine">L'identifiant du compte origine</param>
        /// <param name="numCompteDestinataire">L'identifiant du compte destination</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult RecodifierCompteDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, Guid dossierId);

        /// <summary>
        /// Recodifier cpt depuis appli ext.
        /// </summary>
        /// <param name="noCompteOrigine">Numéro du compte à recodifier</param>
        /// <param name="noCompteDestinataire">Numéro du compte cible</param>
        /// <param name="dossierId">Identifiant du dossier ou l'on souhaite recodifier le compte </param>
        /// <param name="exerciceCourantId">Identifiant de l'exo en cours</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult RecodifierCompteDepuisTortaLia(string noCompteOrigine, string noCompteDestinataire, Guid dossierId, Guid? exerciceCourantId);

        /// <summary>
        /// Vérifier si le compte est mouvementé.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> EstCompteMouvemente(Guid dossierId, Guid compteId);

        /// <summary>
        /// Vérifier si le compte banacaire est utilisé.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="compteBancaireId">L'identifiant du compte bancaire.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> EstCompteBancaireUtilise(Guid dossierId, Guid compteBancaireId);

        /// <summary>
        /// Supprimer les comptes non utilisés.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="listeComptesExclus">Les comptés à exclure.</param>
        /// <param name="listeCompteATraiter">La liste de comptes à traiter.</param>
        /// <param name="epurerPC">True si la suppression de comptes non utilisés doit obligatoirement passer par l'épuration du PC</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> SupprimerComptesNonUtilises(Guid dossierId, List<String> listeComptesExclus, List<Guid> listeCompteATraiter, bool epurerPC);

        /// <summary>
        /// Supprimer un compte.
        /// </summary>
        /// <param name="compte">Le compte à supprimer.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerCompte(Compte compte);

        /// <summary>
        /// Supprimer une liste de comptes non utilisés.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="listeNumeroCompte">La liste des comptes numéro à supprimer.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeCompteNonUtilises(Guid dossierId, IEnumerable<String> listeNumeroCompte);

        /// <summary>
        /// Renvoi la liste des dossiers impossible à traiter dans la retaillage des comptes suivant la taille de compte prit en paramètre.
        /// </summary>
        /// <param name="tailleCpt">La taille du cpt à tester</param>
        /// <param name="listeIdDossier">La liste des dossiers à traiter</param>
        /// <returns>Liste de dossiers</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<String>>> RecupererDossiersNonTraitablesRetailleCpt(int tailleCpt, List<Guid> listeIdDossier);

        /// <summary>
        /// Procède au retaillage des numeros de comptes suivant la taille de compte prit en paramètre.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="tailleCpt">Taille des numeros des comptes à retailler</param>
        /// <returns>Rien</returns>
        [OperationContract]
        BusinessResult RetaillerComptes(Guid dossierId, int tailleCpt);

        /// <summary>
        /// Charger une liste de comptes sous forme SaisieCompte en suivant le paramètrage des listes de paramètres géneraux.
        /// </summary>
        /// <param name="filtre">Le filtre des comptes à retourner</param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte.</param>
        /// <param name="chargerInfosEtalonEtTiers">lorsque la valeur est défini à True, on charge des données en provenance du dossier étalon</param>
        /// <param name="tailleNumeroCompte">La taille d'affichage du compte</param>
        /// <returns>La liste des comptes</returns>
        [OperationContract]
        BusinessResult<List<SaisieCompte>> ChargerListeSaisieCompte(FiltrePlanComptable filtre,
                                                                    NiveauContenuCompte niveauContenuCompte,
                                                                    bool chargerInfosEtalonEtTiers,
                                                                    Int16 tailleNumeroCompte);

        /// <summary>
        /// Enregistrer les modifications de saisie compte d'une liste de comptes
        /// </summary>
        /// <param name="niveauContenuCompte">Le niveau d'intégrité du compte</param>
        /// <param name="listDonneesSaisieCompte">La liste des données à modifier pour incrementer chaque compte</param>
        /// <param name="exerciceEstClos">True si l'exo est cloturé</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerListeSaisieCompte(NiveauContenuCompte niveauContenuCompte,
                                                    List<SaisieCompte> listDonneesSaisieCompte,
                                                    bool exerciceEstClos,
                                                    Guid exerciceId);

        /// <summary>
        /// Charger les libelle_anal_acti depuis invent.anal_acti  des comptes renseignés en parametres
        /// </summary>
        /// <param name="compte">Le compte à controler</param>
        /// <param name="listeLienDossierEtalon">La liste de correspondance entre le dossier technique et le dossier étalon</param>
        /// <returns>Liste de libellés</returns>
        [OperationContract]
        BusinessResult<List<LigneCtrlCptAnaActi>> ChargerListeLigneCtrlCptAnaActi(string compte, List<LienDossierEtalon> listeLienDossierEtalon);

        /// <summary>
        /// Booléen indiquant si les comptes sont recodifiables depuis lanlavik appli ext.
        /// </summary>
        /// <param name="numCompteOrigine">Le compte d'origine</param>
        /// <param name="numCompteDestinataire">Le compte destinataire</param>
        /// <param name="dossierId">L'identifiant du dossier en cours de travail</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EstRecodificationCptPossibleDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, Guid dossierId);

        /// <summary>
        /// Modifie le libellé d'un compte.
        /// </summary>
        /// <param name="dossierId">Le dossier de travail</param>
        /// <param name="numeroCompte">Le numéro de compte à modifier</param>
        /// <param name="nouveauLibelle">Le nouveau libellé</param>
        /// <param name="niveauContenu">Le niveau de contenu du compte</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierLibelleCompte(Guid dossierId, string numeroCompte, string nouveauLibelle, NiveauContenuCompte niveauContenu);

        /// <summary>
        /// Modification du libellé de compte
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier en cours de traitement.</param>
        /// <param name="dicoLibelle">La dictionnaire contenant : <Id Compte, Nouveau libellé></param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierListeLibelleCompte(Guid dossierId, Dictionary<Guid, string> dicoLibelle);

        /// <summary>
        /// Mise à jour de la catégorie d'un compte.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier de travail.</param>
        /// <param name="dicoCompteIdCategorieId">Le dictionnaire categorie par compte <Id Compte, Id catégorie.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult MettreAJourCategorieCompte(Guid dossierId, Dictionary<Guid, Guid> dicoCompteIdCategorieId);

        /// <summary>
        /// Charger les parametrages bancaire pour chaque compte par cptReleveBancaire.compte_bancaire_id
        /// </summary>
        /// <param name="listeParametrageBancaireAVerifier">La liste des ids cptReleveBancaire.compte_bancaire_id à vérifier</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<ParametrageBancaire>>> ChargerListeParametrageBancaireExistant(
            Dictionary<Guid, List<ParametrageBancaire>> listeParametrageBancaireAVerifier);

        /// <summary>
        /// Contrôle doublons compte ds cadre Retaillage
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier de travail</param>
        /// <param name="domaineId">Le domaine du compte</param>
        /// <param name="estRetaillageBas">True si le retaillage est bas, false si le retaillage est haut</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult CtrlDoublonCptRetaillage(Guid dossierId, Int32 domaineId, Boolean estRetaillageBas);

        /// <summary>
        /// Vérifie si le code alpha saisie est déja utilisé pour un autre compte.
        /// </summary>
        /// <param name="compte">Le compte à vérifier</param>
        /// <param name="estComptePresentSurExo">True si le compte est présent sur l'exo</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> VerifierExistanceCodeAlpha(Compte compte, Boolean estComptePresentSurExo);

        /// <summary>
        /// Supprime le flag des comptes de contre-partie défini à 'oui' pour les comptes d'addition donnés.
        /// </summary>
        /// <param name="domaineId">Les domaine des comptes.</param>
        /// <param name="dossierId">Le dossier sur lequel travailler.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerFlagGCComptesDossier(Int32 domaineId, Guid dossierId);

        /// <summary>
        /// Supprime le lien entre un compte comptable et un compte bancaire s'il y a lieu
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteBancaireId">Id du compte bancaire</param>
        /// <returns>Résultat du service</returns>
        [OperationContract]
        BusinessResult SupprimerLienCompteBancaire(Guid dossierId, Guid compteBancaireId);

        /// <summary>
        /// Enregistrer l'identifiant du compte bancaire pour un compte comptable
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteId">Id du compte</param>
        /// <param name="compteBancaireId">Id du compte bancaire</param>
        /// <returns>Resultat du service</returns>
        [OperationContract]
        BusinessResult EnregistrerCompteBancairePourCompte(Guid dossierId, Guid compteId, Guid compteBancaireId);

        /// <summary>
        /// Obtenir le compte centralisateur le plus proche du radical saisi.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="radicalNumeroCompte">Radical du numéro compte à comparer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Compte> ObtenirCompteCentralisateurPlusProche(Guid dossierId, string radicalNumeroCompte);
    }
}
