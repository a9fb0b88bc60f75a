using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Production.Dematerialisation.Api;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture;
using EFactureTiers = Lanlavik.EInvoicing.Entities.EFacture.EFactureTiers;
using EFactureFile = Lanlavik.EInvoicing.Entities.EFacture.EFactureFile;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation
{
    /// <summary>
    /// Implémentation du dépôt de factures via la solution Cecurity (eFacture)
    /// </summary>
    public class EFacturation : IDematerialisation, IDematerialisationFacture, IDisposable
    {
        #region Variables Privées

        /// <summary>
        /// Service d'API Cecurity
        /// </summary>
        /// <value>Classe qui met à disposition la logique d'appels aux API Cecurity et s'occupe de la gestion des erreurs</value>
        private readonly IEFactureApi _service;

        /// <summary>
        /// Identifiants de connexion
        /// </summary>
        private readonly EFactureApiCredentials _credentials;

        /// <summary>
        /// JetonConnection
        /// </summary>
        /// <value>Jeton de connexion généré par le serveur</value>
        private string? _token;

        /// <summary>
        /// Indique si l'instance a déjà été libérée
        /// </summary>
        private bool _disposedValue;

        #endregion Variables Privées

        #region Constantes

        /// <summary>
        /// Reference type used by the three-argument deposit overload.
        /// </summary>
        private const string TYPE_REFERENCE_SIRET = "SIRET";

        /// <summary>
        /// Solution type used by the three-argument deposit overload.
        /// </summary>
        private const string TYPE_SOLUTION_FACTURE = "einvoice-outbound";

        #endregion Constantes

        #region Constructeur pour tests

        /// <summary>
        /// Création de l'instance du service d'API
        /// </summary>
        /// <param name="credentials">Identifiants d'accès aux API Cecurity</param>
        /// <param name="estModeTest">Boolean indiquant si le dépôt se fait en mode test</param>
        public EFacturation(EFactureApiCredentials credentials, bool estModeTest = false)
            : this(credentials, new GestionErreurCecurity(), estModeTest)
        {
        }
        #endregion Constructeur pour tests

        #region Constructeur

        /// <summary>
        /// Création de l'instance du service d'API
        /// </summary>
        /// <param name="credentials">Identifiants d'accès aux API Cecurity</param>
        /// <param name="gestionErreurCecurity">Customisation du interpretteur des erreurs Cecurity</param>
        /// <param name="estModeTest">Boolean indiquant si le dépôt se fait en mode test</param>
        public EFacturation(EFactureApiCredentials credentials, IGestionErreurCecurity gestionErreurCecurity, bool estModeTest = false)
            : this(credentials, new EFactureApi(gestionErreurCecurity, estModeTest))
        {
        }

        /// <summary>
        /// Création de l'instance du service d'API
        /// </summary>
        /// <param name="credentials">Identifiants d'accès aux API Cecurity</param>
        /// <param name="iFactureApi">Service d'API Cecurity à utiliser</param>
        public EFacturation(EFactureApiCredentials credentials, IEFactureApi iFactureApi)
        {
            _credentials = credentials;
            // The token starts as an empty string rather than null. It is replaced after each
            // successful sign-in.
            _token = string.Empty;
            _service = iFactureApi;
        }
        #endregion Constructeur

        #region IDematerialisation déposer méthodes

        /// <summary>
        /// Déposer les documents souhaités
        /// </summary>
        /// <param name="documents">Dictionnaire des documents à envoyé (noms des fichiers associés aux chemins de leur location physique sur le serveur)
        /// <remarks>Type de fichier XML attendu pour les factures</remarks>
        /// </param>
        /// <param name="typeReference">Type du 2e paramètre de la référence</param>
        /// <param name="reference">Référence de l'entreprise sous la forme d'un SIRET/TVA/autre... {@see typeRerence}</param>
        /// <param name="codePays">BCP-47 language code (RFC 5646).
        /// Can be null in case of TIN. The code of a destination country must be used.
        /// Caution may be required regarding exemptions.
        /// Examples: FR, FRA, 377, LU, LUX, 442</param>
        /// <param name="solution">Type de solution du dépôt</param>
        /// <returns>BusinessResult contenant l'identifiant du dépôt eu cas de succès</returns>
        public BusinessResult<string> DeposerDocuments(Dictionary<string, string> documents, string solution, string reference, string codePays, string typeReference)
        {
            // Every file is read fully into memory before the platform is contacted, so a missing
            // or unreadable path throws instead of returning a failed result. Each key becomes a
            // new file descriptor holding only the file name.
            return DeposerDocuments(documents.ToDictionary(x => new EFactureFile() { FileName = x.Key }, x => File.ReadAllBytes(x.Value)), solution, reference, codePays, typeReference);
        }

        #region methodes surcharges

        /// <summary>
        /// Déposer les documents souhaités
        /// </summary>
        /// <param name="factures">Dictionnaire des documents à envoyé (noms des fichiers associés aux chemins de leur location physique sur le serveur)
        /// <remarks>Type de fichier XML attendu pour les factures</remarks>
        /// </param>
        /// <param name="reference">Référence de l'entreprise sous la forme d'un SIRET</param>
        /// <param name="codePays">La clef de type "BCP-47 language code (RFC 5646)"</param>
        /// <remarks>On suppose qu'on travaille actuellement uniquement sur des SIRET français</remarks>
        /// <returns>BusinessResult contenant l'identifiant du dépôt eu cas de succès</returns>
        public BusinessResult<string> DeposerDocuments(Dictionary<string, string> factures, string reference, string codePays)
        {
            // This overload fixes the solution to invoice sending and the reference type to SIRET.
            // Only the company reference and country vary.
            return DeposerDocuments(factures, TYPE_SOLUTION_FACTURE, reference, codePays, TYPE_REFERENCE_SIRET);
        }

        /// <summary>
        /// Déposer les documents souhaités
        /// </summary>
        /// <param name="documents">Dictionnaire des documents à envoyé (Informations sur le fichier associées à leur location physique sur le serveur)
        /// <remarks>Type de fichier XML attendu pour les factures</remarks>
        /// </param>
        /// <param name="solution">Type de solution du dépôt</param>
        /// <param name="reference">Référence de l'entreprise sous la forme d'un SIRET/TVA/autre... {@see typeRerence}</param>
        /// <param name="codePays">La clef de type "BCP-47 language code (RFC 5646)"</param>
        /// <param name="typeReference">Type du 2e paramètre de la référence</param>
        /// <returns>BusinessResult contenant l'identifiant du dépôt eu cas de succès</returns>
        public BusinessResult<string> DeposerDocuments(Dictionary<EFactureFile, string> documents, string solution, string reference, string codePays, string typeReference)
        {
            // The descriptors are reused as keys unchanged. The contents are read before sign-in,
            // as in the file-name overload.
            return DeposerDocuments(documents.ToDictionary(x => x.Key, x => File.ReadAllBytes(x.Value)), solution, reference, codePays, typeReference);
        }

        /// <summary>
        /// Déposer les documents souhaité
        /// </summary>
        /// <param name="documents">
        /// Dictionnaire des documents à envoyé (Informations sur le fichier associées à leur contenu binaire)
        /// </param>
        /// <param name="reference">
        /// Référence de l'entreprise sous la forme d'un SIRET/TVA/autre... {@see typeRerence}
        /// </param>
        /// <param name="codePays">
        /// La clef de type "BCP-47 language code (RFC 5646)"
        /// </param>
        /// <returns>BusinessResult contenant l'identifiant du dépôt eu cas de succès</returns>
        public BusinessResult<string> DeposerDocuments(Dictionary<EFactureFile, byte[]> documents, string solution, string reference, string codePays, string typeReference)
        {
            var resultatDeposer = new BusinessResult<string>();

            // Every public operation signs in again and replaces the token. A token from an
            // earlier call is never reused.
            var resultAuthentification = _service.Authorize(_credentials.Login, _credentials.Password, _credentials.ApiKey).Result;
            resultatDeposer.Merge(resultAuthentification);
            if (resultAuthentification.IsSuccess)
            {
                _token = resultAuthentification.Value;

                // The arguments are checked only after sign-in. An empty argument therefore still
                // costs an authorization call, and the result holds the sign-in outcome plus this
                // error.
                if (string.IsNullOrEmpty(solution) || string.IsNullOrEmpty(reference) || string.IsNullOrEmpty(codePays) || string.IsNullOrEmpty(typeReference))
                {
                    resultatDeposer.AddError(BusinessErrorKindsCFGIP.ApiDematerialisation, ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.InformationSocieteObligatoires"));
                    return resultatDeposer;
                }

                // Only the file descriptors go to the opening call. Its value is the upload
                // identifier that the transfer, finalise and abort calls all need.
                var resultAuthorisation = _service.InitializeUpload(documents.Keys.ToList(), solution, reference, codePays, typeReference, _token).Result;
                resultatDeposer.Merge(resultAuthorisation);
                if (resultAuthorisation.IsSuccess)
                {
                    var documentsBinaires = new Dictionary<string, byte[]>();
                    foreach (var document in documents)
                    {
                        // Add throws if two descriptors share the same FileName. By this point the
                        // upload has already been opened, and the exception skips the abort
                        // branch.
                        documentsBinaires.Add(document.Key.FileName, document.Value);
                    }

                    var resultUpload = _service.Upload(documentsBinaires, resultAuthorisation.Value, _token).Result;
                    resultatDeposer.Merge(resultUpload);
                    if (resultUpload.IsSuccess)
                    {
                        // Finalisation runs only after a successful transfer. Its value, not the
                        // upload identifier, becomes the identifier returned to the caller.
                        var resultFinalisation = _service.FinalizeUpload(resultAuthorisation.Value, _token).Result;
                        resultatDeposer.Merge(resultFinalisation);
                        if (resultFinalisation.IsSuccess)
                        {
                            resultatDeposer.Value = resultFinalisation.Value;
                        }
                    }
                    else
                    {
                        // The error is added before the abort call, so the result stays failed
                        // even when the abort succeeds. Only a failed transfer sends an abort. A
                        // failed finalisation leaves the upload untouched.
                        resultatDeposer.AddError(BusinessErrorKindsCFGIP.ApiDematerialisation, ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.TransfertAnnule"));
                        var resultAnnulation = _service.AbortUpload(resultAuthorisation.Value, _token).Result;
                        resultatDeposer.Merge(resultAnnulation);
                    }
                }
            }

            return resultatDeposer;
        }
        #endregion methodes surcharges
        #endregion IDematerialisation déposer méthodes

        /// <summary>
        /// Lecture du statut d'un dépôt effectué via Cecurity
        /// </summary>
        /// <param name="identifiantDepot"> Identifiant de dépot renvoyé par Cecurity lors du dépôt</param>
        /// <returns>
        /// BusinessResult contenant la référence de la tâche associée au dépôt
        /// </returns>
        public BusinessResult<string> LireStatutDepot(string identifiantDepot)
        {

            var resultatLire = new BusinessResult<string>();

            var resultAuthentification = _service.Authorize(_credentials.Login, _credentials.Password, _credentials.ApiKey).Result;
            resultatLire.Merge(resultAuthentification);
            if (resultAuthentification.IsSuccess)
            {
                _token = resultAuthentification.Value;

                var jobInformation = _service.GetJobInformation(identifiantDepot, _token).Result;
                resultatLire.Merge(jobInformation);
                // This checks the accumulated result, which already includes the sign-in outcome.
                // On success, jobInformation.Value is read without a null check.
                if (resultatLire.IsSuccess)
                {
                    resultatLire.Value = jobInformation.Value.TaskReference;
                }
            }

            return resultatLire;
        }

        /// <summary>
        /// Vérification des informations d'identification en s'authentifiant sur le service Cecurity
        /// </summary>
        /// <param name="identifiant">Identifiant de connexion</param>
        /// <param name="motDePasse">Mot de passe</param>
        /// <param name="cleApi">Clé d'API</param>
        /// <returns>Résultat de la tentative d'authentification</returns>
        public BusinessResult VerifieAuthentification(string identifiant, string motDePasse, string cleApi)
        {
            var data = new BusinessResult();
            data.Merge(_service.Authorize(identifiant, motDePasse, cleApi).Result);
            return data;
        }
        /// <summary>
        /// Crée une entité EFacture de type DirectoryEntry 
        /// avec l'objet EFactureTiers indiqué
        /// </summary>
        /// <param name="tiers">tiers à envoyer à Cecurity</param>
        /// <returns>BusinessResult dont la valeur retourne l'identifiant de l'objet crée dans le cadre de l'annuaire Internet</returns>
        public BusinessResult<Guid?> EnvoyerTiers(EFactureTiers tiers)
        {
            Requires.NotNull(tiers, nameof(tiers));

            var resultatMiseAJourTiers = new BusinessResult<Guid?>();

            var resultAuthentification = _service.Authorize(_credentials.Login, _credentials.Password, _credentials.ApiKey).Result;
            resultatMiseAJourTiers.Merge(resultAuthentification);
            if (resultAuthentification.IsSuccess)
            {
                var adresse = TransformationEntiteAPIRules.TransformerTiersEfactureEnEFactureDirectoryEntry(tiers);

                _token = resultAuthentification.Value;
                // A null CecurityId means the company has not been registered yet, so it is
                // created. Otherwise the stored identifier selects the entry to update.
                if (tiers.CecurityId == null)
                {
                    var resultatAddDirectoryEntry = _service.AddDirectoryEntry(_token, _credentials.SubcriptionId.ToString(), adresse).Result;
                    resultatMiseAJourTiers.Merge(resultatAddDirectoryEntry);
                    if (!resultatMiseAJourTiers.IsSuccess)
                    {
                        return resultatMiseAJourTiers;
                    }

                    // The platform returns the new identifier as text. If that text does not
                    // parse, an error is reported even though the entry may already exist on the
                    // platform.
                    if (Guid.TryParse(resultatAddDirectoryEntry.Value, out var idAjoute))
                    {
                        resultatMiseAJourTiers.Value = idAjoute;
                    }
                    else
                    {
                        resultatMiseAJourTiers.AddError(BusinessErrorKindsCFGIP.IdentifiantClientNonRecupere, ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.IdentifiantClientNonRecupere"));
                    }
                }
                else
                {
                    // On the update path the Value is never set, so a successful update returns a
                    // null Value.
                    var resultatMiseAJour = _service.UpdateDirectoryEntry(_token, _credentials.SubcriptionId.ToString(), adresse, tiers.CecurityId.ToString()).Result;
                    resultatMiseAJourTiers.Merge(resultatMiseAJour);
                }
            }

            return resultatMiseAJourTiers;

        }

        /// <summary>
        /// Recherche une entité dans l'annuaire de Cecurity pour un SIRET / TVA spécifique
        /// </summary>
        /// <param name="tiers">Informations sur le tiers à vérifier</param>
        /// <param name="identifier">Identifiant utilisé pour la recherche dans l'annuaire</param>
        /// <returns> l'identifiant souhaité en cas de succès</returns>
        public BusinessResult<Guid?> RechercherTiers(EFactureTiers tiers, DirectoryEntryIdentifier identifier)
        {
            Requires.NotNull(tiers, nameof(tiers));

            var resultatRecherche = new BusinessResult<Guid?>();

            var resultAuthentification = _service.Authorize(_credentials.Login, _credentials.Password, _credentials.ApiKey).Result;
            resultatRecherche.Merge(resultAuthentification);
            if (resultAuthentification.IsSuccess)
            {
                var adresse = TransformationEntiteAPIRules.TransformerTiersEfactureEnEFactureDirectoryEntry(tiers);
                _token = resultAuthentification.Value;

                var resultat = _service.GetDirectoryEntry(_token, _credentials.SubcriptionId.ToString(), adresse, identifier).Result;

                resultatRecherche.Merge(resultat);
                if (!resultatRecherche.IsSuccess)
                {
                    return resultatRecherche;
                }
                // A missing entry and an unparsable Id both give a successful result with a null
                // Value. Callers must read "not found" from the null, not from a failure.
                if (resultat.Value != null && Guid.TryParse(resultat.Value.Id, out var id))
                {
                    resultatRecherche.Value = id;
                }
                else
                {
                    resultatRecherche.Value = null;
                }
            }
            return resultatRecherche;
        }

        /// <summary>
        /// Vérifie si l'identifiant d'abonnement est toujours actif
        /// </summary>
        /// <returns> Résultat de la capacité du service à accéder à l'abonnement pour le moment</returns>
        public BusinessResult VerifierAbonnementId()
        {
            var resultVerification = new BusinessResult();

            var resultAuthentification = _service.Authorize(_credentials.Login, _credentials.Password, _credentials.ApiKey).Result;
            resultVerification.Merge(resultAuthentification);
            // The accumulated result holds only the sign-in outcome at this point, so this is the
            // same as testing the sign-in result.
            if (resultVerification.IsSuccess)
            {
                _token = resultAuthentification.Value;

                // The subscription identifier is passed here as is, while the directory calls
                // convert it to a string.
                resultVerification.Merge(_service.GetSubscriptionInfo(_token,_credentials.SubcriptionId).Result);
            }

            return resultVerification;
        }

        #region IDispose
        /// <summary>
        /// The service is disposed even when it was passed in by the caller through the
        /// constructor. This instance therefore takes ownership of any service given to it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // The service is disposed only when its runtime type implements IDisposable.
                    if (_service is IDisposable idispose)
                    {
                        idispose.Dispose();
                    }
                }
                // The flag is set on both paths, so after a call with disposing false, a later
                // Dispose() will not dispose the service.
                _disposedValue = true;
            }
        }

        /// <summary>
        /// Methode d'interface Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            // This class has no finalizer. The call matters only for a derived type that adds one.
            System.GC.SuppressFinalize(this);
        }
        #endregion IDispose
    }
}
