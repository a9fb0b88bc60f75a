/*
 * Declares the WCF service contract exposed as ICompteService, through which clients work with the
 * accounts of a dossier. Clients can load accounts singly, by list or by page, and can create,
 * save, renumber, resize and delete them, and manage their bank account links. Every operation
 * returns a Lanlavik.Data.BusinessResult, generic when a value travels back. The three paged
 * listings are the exception: they return a PaginatedBusinessResult keyed by a nullable Guid. Most
 * operations are scoped by a dossierId and many also by an exerciceId, while the SansExo variants
 * and several others take no exercise. Each overloaded C# method carries an explicit operation
 * Name, so every operation has a distinct wire name.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
   /// <summary>
   /// The Name given here, not the .NET interface name, is the contract name clients see. Renaming
   /// the interface leaves the wire contract unchanged, but changing this Name breaks bound
   /// clients. Operations without an explicit Name are exposed under their method name, so renaming
   /// such a method also changes what clients call.
   /// </summary>
   [Lanlavik.ServiceModel.StandardFaults()]
   [System.ServiceModel.ServiceContractAttribute(Name="ICompteService")]
   public interface ICompteServiceDynamic_ForWCF
   {

       /// <summary>
       /// Unlike the other loaders, this one is keyed by a tiersId and an EnumRoleTiers rather than
       /// by dossier and exercise, and it returns a SaisieCompteInfosTiers instead of a Compte.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiers> ChargerCompteInfosTiers(
                    System.Guid tiersId,
                    Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers);
       
       /// <summary>
       /// This is the first of four single-account loaders (by id, number, code alpha and code
       /// TVA). All four share the layout dossierId, exerciceId, key, niveauContenuCompte, and only
       /// the key argument differs between them.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParId(
                    System.Guid dossierId,
                    System.Guid exerciceId,
                    System.Guid compteId,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte);
       
       /// <summary>
       /// The key is a string here, as in ChargerCompteParCodeAlpha and ChargerCompteParCodeTva, so
       /// the three have identical parameter shapes. A number passed to the code alpha loader, or
       /// the reverse, compiles and is sent as is.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParNumero(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    string numeroCompte,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte);
       
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParCodeAlpha(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    string codeAlpha,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte);
       
       /// <summary>
       /// The two ChargerCompteIdParNumero overloads are exposed as ChargerCompteIdParNumero1 and
       /// ChargerCompteIdParNumero2. Clients call these wire names, not the C# signature, so
       /// neither Name can change without breaking them. The wrapped Guid is nullable, so callers
       /// must expect a result that carries no id.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute(Name="ChargerCompteIdParNumero1")]
       Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ChargerCompteIdParNumero(
                    System.Guid dossierId, 
                    string numeroCompte);
       
       /// <summary>
       /// This overload differs from the one above only by the int domaineId placed between dossier
       /// and number. A client built against the wire contract picks it by the 2 suffix.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute(Name="ChargerCompteIdParNumero2")]
       Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ChargerCompteIdParNumero(
                    System.Guid dossierId,
                    int domaineId,
                    string numeroCompte);

       /// <summary>
       /// The SansExo operations take no exerciceId, so the request rests on the dossier and the
       /// account number or id alone.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteSansExoParNumero(
                    System.Guid dossierId, 
                    string numeroCompte);

       /// <summary>
       /// This is the reverse of ChargerCompteSansExoParNumero: it takes an account id and returns
       /// only its number string instead of the whole Compte.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<string> ChargerNumeroCompteSansExoParId(
                    System.Guid dossierId, 
                    System.Guid compteId);

       /// <summary>
       /// This is the batch form of ChargerNumeroCompteSansExoParId, returning a dictionary keyed
       /// by account Guid, so the result holds at most one number per id. domaineId is nullable, so
       /// callers may send none.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> ChargerNumerosCompteSansExoParListeId(
                    System.Guid dossierId,
                    System.Collections.Generic.List<System.Guid> comptesId,
                    System.Nullable<int> domaineId);
       
       /// <summary>
       /// Same layout as the other single-account loaders, keyed by a code TVA string.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParCodeTva(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    string codeTva,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte);
       
       /// <summary>
       /// All selection criteria travel inside the FiltreCompte object, which WCF serializes whole
       /// into the request.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompte(
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltreCompte filtreCompte);

       /// <summary>
       /// Takes only a dossierId and returns a flat list of Guids, not Compte objects.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdCptCentralisateurDeCompteAuxiliaire(
                    System.Guid dossierId);
       
       /// <summary>
       /// listeCompteId is declared as IEnumerable&lt;Guid&gt;. WCF enumerates the sequence while
       /// serializing the request, so a lazily built query runs on the client when the call is
       /// sent.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteParId(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    System.Collections.Generic.IEnumerable<System.Guid> listeCompteId,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte);

       /// <summary>
       /// Returns bare number strings with no ids attached, whereas
       /// ChargerNumerosCompteSansExoParListeId returns a Guid-keyed dictionary of numbers.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNumeroCompteParListeId(
                    System.Guid dossierId,
                    System.Collections.Generic.List<System.Guid> listeCompteId);
       
       /// <summary>
       /// firstKey is a nullable Guid and the result's key type is the same nullable Guid, so a
       /// call can start with no key. This overload's wire name is set explicitly to its method
       /// name, which keeps it distinct from ChargerListeCompteParPageAvecLimite below.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute(Name="ChargerListeCompteParPage")]
       Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteParPage(
                    System.Nullable<System.Guid> firstKey, 
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltreCompte filtreCompte,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte);

       /// <summary>
       /// Adds an int limitePagination after the same three arguments as the overload above. It is
       /// reached by clients only through its own wire name.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute(Name="ChargerListeCompteParPageAvecLimite")]
       Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteParPage(
                    System.Nullable<System.Guid> firstKey,
                    FiltreCompte filtreCompte,
                    NiveauContenuCompte niveauContenuCompte,
                    int limitePagination);
       
       /// <summary>
       /// Takes a dossier and an IntervalleCompte but no exercise, matching the SansExo naming of
       /// the other exercise-free loaders.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteSansExoDossierParIntervalle(
                    System.Guid dossierId,
                    IntervalleCompte intervalleCompte);
       
       /// <summary>
       /// Paged like ChargerListeCompteParPage but with no filter: it takes only the start key and
       /// the dossierId and returns CompteEtalon entries.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteEtalon>> ChargerListeCompteEtalonParPage(
                    System.Nullable<System.Guid> firstKey, 
                    System.Guid dossierId);
       
       /// <summary>
       /// In WCF the parameter names form the request message, so renaming niveauComptenuCompte or
       /// any other parameter here changes what clients must send. tailleNumeroCompte is a short,
       /// as in CreerCompteSelonNumero and the CreerNouveauCompte overloads.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte> ChargerSaisieCompte(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    System.Guid compteId,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauComptenuCompte,
                    bool chargerInfosEtalonEtTiers,
                    short tailleNumeroCompte);

       /// <summary>
       /// Returns a non-generic BusinessResult, so no typed value comes back for the dossier and
       /// exercise.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult ReinitialiserCyclePC(
                    System.Guid dossierId,
                    System.Guid exerciceId);
       
       /// <summary>
       /// Saves one Compte with its CompteInfosEtalon at the given content level. exercicesId is a
       /// sequence, so one request can carry several exercise ids; like listeCompteId above, it is
       /// enumerated on the client during serialization.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult EnregistrerCompte(
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveau,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosEtalon infosEtalon,
                    System.Collections.Generic.IEnumerable<System.Guid> exercicesId);
       
       /// <summary>
       /// Unlike the CreerNouveauCompte overloads, this creation returns a Compte.
       /// idCompteCentralisateur is nullable, so the request may carry no centralising account.
       /// tailleNumeroCompte is a short while nbCaractRadical is an int.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> CreerCompteSelonNumero(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    string numeroCompte,
                    bool estDossierCibleEtalon,
                    short tailleNumeroCompte,
                    int nbCaractRadical,
                    string libelleCompte,
                    string codeAlpha,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte typeCompte,
                    Nullable<System.Guid> idCompteCentralisateur,
                    bool estCreationDepuisNouveauTiers);
       
       /// <summary>
       /// Exposed as CreerNouveauCompte and returns no value. The overload below adds a label and
       /// the closed-exercise flag under the wire name CreerNouveauCompteAvecLibelle.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute(Name="CreerNouveauCompte")]
       Lanlavik.Data.BusinessResult CreerNouveauCompte(
                    System.Guid dossierId, 
                    System.Guid exerciceId, 
                    string numeroCompte,
                    bool dossierCibleEstEtalon,
                    short tailleNumeroCompte,
                    int nbCaractRadical);

       /// <summary>
       /// Takes the same first six parameters as the overload above, in the same order, followed by
       /// libelleCompte and exerciceEstClos.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute(Name= "CreerNouveauCompteAvecLibelle")]
       Lanlavik.Data.BusinessResult CreerNouveauCompte(
                    System.Guid dossierId,
                    System.Guid exerciceId,
                    string numeroCompte,
                    bool dossierCibleEstEtalon,
                    short tailleNumeroCompte,
                    int nbCaractRadical,
                    string libelleCompte,
                    bool exerciceEstClos);

       /// <summary>
       /// This is the batch counterpart of CreerNouveauCompteAvecLibelle: each number and label
       /// arrive as a key and value of dicoNumeroEtLibelleCompte. Keys are unique, so a number
       /// appears once per call. For example, putting 401000 in a second time either throws (Add)
       /// or replaces the first label (indexer) on the client, before anything is sent.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult CreerListeNouveauCompte(
                    System.Guid dossierId,
                    System.Guid exerciceId,
                    bool dossierCibleEstEtalon,
                    short tailleNumeroCompte,
                    int nbCaractRadical,
                    System.Collections.Generic.Dictionary<string, string> dicoNumeroEtLibelleCompte,
                    bool exerciceEstClos);

       /// <summary>
       /// estComptePresentSurExo and exerciceEstClos are plain booleans supplied by the caller
       /// alongside exerciceId. The list form EnregistrerListeSaisieCompte has no
       /// estComptePresentSurExo.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult EnregistrerSaisieCompte(
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, 
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte donneesSaisieCompte, 
                    bool estComptePresentSurExo,
                    bool exerciceEstClos,
                    System.Guid exerciceId);

       /// <summary>
       /// Returns a ResultatCreation rather than a Compte. The etalon side is named by
       /// dossierEtalonId, domaineEtalonId and compteEtalonId, and the target by dossierCibleId and
       /// exerciceCreationCibleId. tailleNumeroCompteDossier is an int here, whereas other
       /// operations take the number size as a short.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalon(
                    System.Guid dossierCibleId,
                    System.Guid exerciceCreationCibleId,
                    System.Guid compteEtalonId,
                    System.Guid dossierEtalonId,
                    int domaineEtalonId,
                    int tailleNumeroCompteDossier);

       /// <summary>
       /// Same target and size arguments as the operation above, but the etalon account is located
       /// by numeroCompte. The etalon dossier and domaine are nullable, so the request may carry
       /// neither.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalonParNumero(
                    System.Guid dossierCibleId,
                    System.Guid exerciceCreationCibleId,
                    string numeroCompte,
                    Nullable<System.Guid> dossierEtalonParDefautId,
                    Nullable<int> domaineEtalonParDefautId,
                    int tailleNumeroCompteDossier);

       /// <summary>
       /// The two bank-account loaders take the same three Guids in different orders. This one
       /// wants dossierId, exerciceId, compteBancaireId, while
       /// ChargerListeComptesComptablesParCompteBancaire puts compteBancaireId first. All are
       /// Guids, so a swapped argument compiles and is sent as is. This one returns
       /// ComptePourCompteBancaire items; the other returns full Compte objects.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ComptePourCompteBancaire>> ChargerListeComptesParCompteBancaire(
                    System.Guid dossierId,
                    System.Guid exerciceId,
                    System.Guid compteBancaireId);

       ///<summary>
       /// Charger les comptes comptables liés à un compte bancaire   
       ///</summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeComptesComptablesParCompteBancaire(
                    Guid compteBancaireId,
                    System.Guid dossierId,
                    System.Guid exerciceId);

       /// <summary>
       /// typeTauxDefaut is a free string, so the compiler checks its value against no enumeration.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult ViderTypeTauxDefautCompteParamSaisieSelonTVA(
                    System.Guid dossierId,
                    System.Guid tvaDefautId,
                    string typeTauxDefaut);

       /// <summary>
       /// Addressed by the etalon dossier, an int domaine and the account id, with no exercise and
       /// no content level, unlike the dossier loaders above.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteDepuisEtalon(
                    System.Guid dossierEtalonId,
                    int domaineEtalonId,
                    System.Guid compteId);

       /// <summary>
       /// Takes one centralising account id within a dossier and returns a bool wrapped in
       /// BusinessResult.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(
                    System.Guid dossierId,
                    System.Guid compteCentralisateurId);

       /// <summary>
       /// Sends a whole List&lt;LibelleTraduit&gt; for one account of one dossier in a single call.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult EnregistrerCompteLibelleTraduit(
                    System.Guid dossierId,
                    System.Guid compteId,
                    List<LibelleTraduit> listeLibelleTraduit);

       /// <summary>
       /// Scoped by entrepriseId rather than dossierId. The bank account id is nullable, so the
       /// request may carry none.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<bool> ExisteCptBancaireDansComptesCompta(
                    System.Guid entrepriseId,
                    System.Nullable<System.Guid> compteBancaireId);

       /// <summary>
       /// Two renumbering operations exist. This one takes only numbers and a dossier. The
       /// TortaLia one below also accepts an optional current exercise.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult RecodifierCompteDepuisAppliExt(
                    string numCompteOrigine,
                    string numCompteDestinataire,
                    System.Guid dossierId);

       /// <summary>
       /// The parameters here are named noCompteOrigine and noCompteDestinataire, while the
       /// AppliExt operations use numCompteOrigine and numCompteDestinataire. WCF messages use
       /// parameter names, so clients must send the names of the operation they call. Origin comes
       /// before destination in both, and both are strings, so swapping them is not caught at
       /// compile time.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult RecodifierCompteDepuisTortaLia(
                    string noCompteOrigine,
                    string noCompteDestinataire,
                    System.Guid dossierId,
                    Nullable<Guid> exerciceCourantId);

       ///<summary>
       /// Indique si un compte est mouvementé
       ///</summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<bool> EstCompteMouvemente(
                    System.Guid dossierId,
                    System.Guid compteId);

       /// <summary>
       /// Checks a bank account within one dossier and returns a bool.
       /// ExisteCptBancaireDansComptesCompta is scoped by entreprise instead.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<bool> EstCompteBancaireUtilise(
                    System.Guid dossierId,
                    System.Guid compteBancaireId);
       
       /// <summary>
       /// Exclusions are given as account number strings, while the accounts to process are Guids,
       /// and epurerPC is a plain flag. The result carries a bool, unlike
       /// SupprimerListeCompteNonUtilises, which returns no value and takes numbers only.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(
                    System.Guid dossierId,
                    System.Collections.Generic.List<string> listeComptesExclus,
                    System.Collections.Generic.List<System.Guid> listeCompteATraiter,
                    bool epurerPC);

       /// <summary>
       /// Takes the whole Compte. WCF sends a serialized copy, so the service sees the values held
       /// at call time, and later changes to the caller's object do not reach it.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult SupprimerCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte);

       /// <summary>
       /// Méthode permettant de supprimer les comptes d'un dossier en fonction d'un filtre sur les numéros de comptes
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult SupprimerListeCompteNonUtilises(
                    System.Guid dossierId,
                    System.Collections.Generic.IEnumerable<string> listeNumeroCompte);

       /// <summary>
       /// Takes the same int tailleCpt as RetaillerComptes but over a list of dossier ids. It
       /// returns a Guid-keyed dictionary holding a list of strings per key.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>>> RecupererDossiersNonTraitablesRetailleCpt(
                    int tailleCpt,
                    System.Collections.Generic.List<System.Guid> listeIdDossier);

       /// <summary>
       /// Works on a single dossier with an int size, unlike
       /// RecupererDossiersNonTraitablesRetailleCpt, which takes a size for many dossiers.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult RetaillerComptes(
                    System.Guid dossierId,
                    int tailleCpt);     

       /// <summary>
       /// This is the list form of ChargerSaisieCompte: a FiltrePlanComptable replaces the dossier,
       /// exercise and account ids. The content level, the flag and the short number size keep the
       /// same types and order.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte>> ChargerListeSaisieCompte(
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltrePlanComptable filtre,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, 
                    bool chargerInfosEtalonEtTiers,
                    short tailleNumeroCompte);

       /// <summary>
       /// This is the list form of EnregistrerSaisieCompte, with the same trailing exerciceEstClos
       /// and exerciceId but no estComptePresentSurExo parameter.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult EnregistrerListeSaisieCompte(
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte,
                    System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte> listDonneesSaisieCompte,
                    bool exerciceEstClos,
                    System.Guid exerciceId);


       /// <summary>
       /// Takes the account as a string together with a list of LienDossierEtalon links, and no
       /// dossierId of its own.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.LigneCtrlCptAnaActi>> ChargerListeLigneCtrlCptAnaActi(
                    string compte,
                    System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLienDossierEtalon);
       

       /// <summary>
       /// Takes the same three arguments, in the same order, as RecodifierCompteDepuisAppliExt, so
       /// a caller can pass identical values to both. It returns a non-generic BusinessResult, so
       /// no typed answer comes back.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult EstRecodificationCptPossibleDepuisAppliExt(
                    string numCompteOrigine,
                    string numCompteDestinataire,
                    System.Guid dossierId);

       /// <summary>
       /// Targets the account by its numeroCompte string, whereas ModifierListeLibelleCompte keys
       /// its labels by account Guid.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult ModifierLibelleCompte(
                    System.Guid dossierId,
                    string numeroCompte,
                    string nouveauLibelle,
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenu);

       /// <summary>
       /// Because dicoLibelle is a dictionary, it holds at most one new label per account id in a
       /// call.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult ModifierListeLibelleCompte(
                    System.Guid dossierId, 
                    System.Collections.Generic.Dictionary<System.Guid, string> dicoLibelle);

       /// <summary>
       /// Maps each account Guid to one category Guid; dictionary keys being unique, an account
       /// gets one category per call.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult MettreAJourCategorieCompte(
                    System.Guid dossierId,
                    System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoCompteIdCategorieId);

       /// <summary>
       /// Input and output share one type, a dictionary from Guid to lists of ParametrageBancaire.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>> ChargerListeParametrageBancaireExistant(
                    System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>> listeParametrageBancaireAVerifier);
 
       /// <summary>
       /// Scoped by dossier and int domaine, with the estRetaillageBas flag, and it returns no
       /// typed value.
       /// </summary>
       [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult CtrlDoublonCptRetaillage(
                    System.Guid dossierId,
                    int domaineId,
                    bool estRetaillageBas);

      /// <summary>
      /// Receives the whole Compte plus estComptePresentSurExo, the same flag
      /// EnregistrerSaisieCompte takes.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute()]
      Lanlavik.Data.BusinessResult<bool> VerifierExistanceCodeAlpha(
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte,
                    bool estComptePresentSurExo);

      /// <summary>
      /// Argument order is domaineId then dossierId, the reverse of CtrlDoublonCptRetaillage. The
      /// types differ, so a swap fails to compile.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute()]
      Lanlavik.Data.BusinessResult SupprimerFlagGCComptesDossier(int domaineId, System.Guid dossierId);

      /// <summary>
      /// Takes the dossier and bank account ids but no account id, whereas
      /// EnregistrerCompteBancairePourCompte below also takes compteId.
      /// </summary>
      [System.ServiceModel.OperationContractAttribute()]
      Lanlavik.Data.BusinessResult SupprimerLienCompteBancaire(
          System.Guid dossierId,
          Guid compteBancaireId);

      /// <summary>
      /// Enregistre le compte bancaire pour le compte
      /// </summary>
      [System.ServiceModel.OperationContract()]
      Lanlavik.Data.BusinessResult EnregistrerCompteBancairePourCompte(
          System.Guid dossierId,
          Guid compteId,
          Guid compteBancaireId);

       /// <summary>
       /// En fonction d'un radical, on charge des intervalles de comptes.
       /// On regarde ensuite la taille du compte centralisateur.
       /// Ensuite on dit qu'on prend le plus petit ecart
       /// </summary>
      [System.ServiceModel.OperationContractAttribute()]
       Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ObtenirCompteCentralisateurPlusProche(
          System.Guid dossierId,
          string radicalNumeroCompte);
 
    }
}
