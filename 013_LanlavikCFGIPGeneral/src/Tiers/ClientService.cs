using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class ClientService : ServiceBase, IClientService
    {
        #region Methodes metier (methodes publiques)

        /// <summary>
        /// Méthode métier permettant de lire la liste des clients.
        /// </summary>
        /// <returns>Retourne la liste des client.</returns>
        public BusinessResult<List<ClientCFGIP>> LireListeClient()
        {
            // Appel la méthode de surcharge de la classe courante en passant "null" pour le paramètre Connebase.
            return LireListeClient((ConnectBase)null);
        }

        /// <summary>
        /// Méthode métier permettant d'ajouter une liste de clients à un compte.
        /// </summary>
        /// <param name="noCpte">Numéro du compte.</param>
        /// <param name="listeClientId">Liste des identifiants des clients.</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult AjouterListeClientCompte(string noCpte, List<Guid> listeClientId)
        {
            var businessResult = new BusinessResult(); // Résultat de l'opération.

            // Clients are linked one at a time, in list order. A null list throws before any link
            // is made.
            foreach (var clientId in listeClientId)
            {
                businessResult.Merge(this.AjouterClientCompte(clientId, noCpte));

                // IsSuccess reflects every result merged so far. After the first blocking error,
                // the remaining ids are skipped, but the links already made for earlier ids stay
                // in place.
                if (!businessResult.IsSuccess)
                {
                    break; // S'il y a une erreur bloquante, on arrête le traitement.
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode métier permettant de lire un client.
        /// </summary>
        /// <param name="idClient">Identifiant du client.</param>
        /// <returns>Retourne un "BusinessResult&lt;ClientCFGIP&gt;" :
        /// Succes, Avertissement ou Erreur bloquante ainsi que le résultat de l'opération (ClientCFGIP)</returns>
        public BusinessResult<ClientCFGIP> LireClient(Guid idClient)
        {
            // Appel la méthode de surcharge de la classe courante en passant "null" pour le paramètre ConnexionBase.
            return LireClient((ConnectBase)null, idClient);
        }

        /// <summary>
        /// Méthode métier permettant de lire un client sur un périmètre donné
        /// </summary>
        /// <param name="codeClient">Code du client</param>
        /// <param name="perimetreId">Identifiant du périmètre</param>
        /// <returns>Retourne un "BusinessResult<ClientCFGIP>" : Client sur le périmètre</returns>
        public BusinessResult<ClientCFGIP> LireClientSurPerimetre(string codeClient, Guid perimetreId)
        {
            ClientDalSql clientDalSql = new ClientDalSql();
            // A null connection is passed, so the data layer handles its own connection. No scope
            // lookup happens here; the caller chooses the scope.
            return clientDalSql.LireClient(null, codeClient, perimetreId);
        }

        /// <summary>
        /// Méthode métier permettant de lire un client via son code
        /// </summary>
        /// <param name="codeClient">Code du client</param>
        /// <returns>Retourne un "BusinessResult<ClientCFGIP>" : Succes, Avertissement ou Erreur bloquante
        /// ainsi que le résultat de l'opération (ClientCFGIP)</returns>
        public BusinessResult<ClientCFGIP> LireClient(string codeClient)
        {
            BusinessResult<ClientCFGIP> businessResult = new BusinessResult<ClientCFGIP>();

            PerimetreService perimetreService = new PerimetreService();
            // Codes are looked up in the scope of the caller's current domain, so the same code
            // can point to different clients in different domains.
            var retPerimetre = perimetreService.LirePerimetreDomaine(ServiceContext.Current.DomainId);
            businessResult.Merge(retPerimetre);

            // If the domain has no scope, or the scope lookup fails, the returned result holds no
            // client. The caller only gets the scope lookup's messages.
            if (retPerimetre.IsSuccess && retPerimetre.Value != null)
            {
                // This replaces the result instead of merging into it, so messages from the scope
                // lookup (such as warnings) are dropped once a scope is found.
                businessResult = LireClientSurPerimetre(codeClient, retPerimetre.Value.Id);
            }

            return businessResult;
        }

        /// <summary>
        /// Returns the ids of the clients linked to the given account number, with no scope filter
        /// applied at this level.
        /// </summary>
        public BusinessResult<List<Guid>> LireListeIdClientParNumeroCompte(string numeroCompte)
        {
            return ClientDalSql.LireListeIdClientPourNumeroCompte(numeroCompte);
        }

        /// <summary>
        /// Méthode métier permettant d'enregistrer un client.
        /// </summary>
        /// <param name="client">client à enregistrer.</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult EnregistreClient(ClientCFGIP client)
        {
            // Appel la méthode de surcharge de la classe courante en passant "null" pour le paramètre ConnexionBase.
            return this.EnregistreClient((ConnectBase)null, client);
        }

        /// <summary>
        /// Méthode métier permettant d'ajouter un client a un compte.
        /// </summary>
        /// <param name="clientId">ID Du client</param>
        /// <param name="noCpte">Numéro du compte.</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult AjouterClientCompte(Guid clientId, string noCpte)
        {
            return ClientDalSql.AjouterClientCompte(clientId, noCpte);
        }


        /// <summary>
        /// Méthode métier permettant d'enregistrer des clients.
        /// </summary>
        /// <param name="clients">Liste des clients à enregistrer.</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult EnregistreClients(IList<ClientCFGIP> clients)
        {
            // Appel la méthode de surcharge de la classe courante en passant "null" pour le paramètre ConnexionBase.
            return this.EnregistreClients((ConnectBase)null, clients);
        }

        /// <summary>
        /// Méthode métier permettant de mettre a jour le numéro de compte des liens Client/Compte
        /// Note : Ne doit être appelé que dans le cadre de la conversion du dossier.
        /// </summary>
        /// <param name="listeClientIdEtPerimetreId">Dictionnaire contenant l'identifiant du client (clef) et du périmètre (valeur) du dossier concerné</param>
        /// <param name="noCpte">Nouveau numéro de compte.</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult MettreAJourClientCompte(Dictionary<Guid, Guid> listeClientIdEtPerimetreId, string noCpte)
        {
            // Each dictionary key is a client and each value is its scope, so a client can appear
            // only once per call. Every entry gets the same new account number.
            return ClientDalSql.MettreAJourClientCompte(listeClientIdEtPerimetreId, noCpte);
        }

        /// <summary>
        /// Méthode métier permettant de supprimer un Client
        /// </summary>
        /// <param name="client">Client à supprimer</param>
        /// <returns>Retourne un BusinessResult : Succès, Avertissement ou Erreur bloquante</returns>
        public BusinessResult SupprimeClient(Guid client)
        {
            return this.SupprimeClient(null, client);
        }

        /// <summary>
        /// Removes the client/account links for this account number within the given scope only.
        /// </summary>
        public BusinessResult SupprimerLienClientCompte(Guid perimetreId, string numeroCompte)
        {
            return ClientDalSql.SupprimerLienClientCompte(perimetreId, numeroCompte);
        }

        /// <summary>
        /// Méthode métier permettant de savoir si un code client/contact existe deja (sur les clients/contacts + encours d'enregistrement)
        /// </summary>
        /// <param name="code">Code du client</param>
        /// <returns>Retourne un "BusinessResult&lt;bool&gt;" : Succes, Avertissement ou Erreur bloquante
        /// et l'état de unicité (true si aucune correspondance trouvée)</returns>
        public BusinessResult<bool> VerifieUniciteCode(string code)
        {
            return this.VerifieUniciteCode(null, code);
        }

        /// <summary>
        /// Méthode métier permettant de savoir si un code client/contact existe deja (sur les clients/contacts + encours d'enregistrement)
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="code">Code du client</param>
        /// <returns>Retourne un "BusinessResult&lt;bool&gt;" : Succes, Avertissement ou Erreur bloquante
        /// et l'état de unicité (true si aucune correspondance trouvée)</returns>
        public BusinessResult<bool> VerifieUniciteCode(ConnectBase connexion, string code)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            PerimetreService perimetreService = new PerimetreService();
            var retPerimetre = perimetreService.LirePerimetreDomaine(ServiceContext.Current.DomainId);
            businessResult.Merge(retPerimetre);

            // Without a scope, the returned result's Value keeps its default (false), which reads
            // as "not unique". Callers must check IsSuccess rather than the boolean alone.
            if (retPerimetre.IsSuccess && retPerimetre.Value != null)
            {
                // Only the uniqueness check's own result comes back here; the scope lookup's
                // messages are not included.
                return this.VerifieUniciteCode(connexion, retPerimetre.Value.Id, code);
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode métier permettant de savoir si un code client/contact/fournisseur existe deja au sein d'un périmètre GF (sur les clients/contacts + encours d'enregistrement)
        /// </summary>
        /// <param name="perimetreId">identifiant du périmètre</param>
        /// <param name="code">Code du client</param>
        /// <returns>Retourne un "BusinessResult&lt;bool&gt;" : Succes, Avertissement ou Erreur bloquante
        /// et l'état de unicité (true si aucune correspondance trouvée)</returns>
        public BusinessResult<bool> VerifieUniciteCode(Guid perimetreId, string code)
        {
            return this.VerifieUniciteCode(null, perimetreId, code);
        }

        /// <summary>
        /// Méthode métier permettant de savoir si un code client/contact/fournisseur existe deja au sein d'un périmètre GF (sur les clients/contacts + encours d'enregistrement)
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="perimetreId">identifiant du périmètre</param>
        /// <param name="code">Code du client</param>
        /// <returns>Retourne un "BusinessResult&lt;bool&gt;" : Succes, Avertissement ou Erreur bloquante
        /// et l'état de unicité (true si aucune correspondance trouvée)</returns>
        public BusinessResult<bool> VerifieUniciteCode(ConnectBase connexion, Guid perimetreId, string code)
        {
            // True means no client or contact in the scope uses the code, including records still
            // being saved.
            return ClientDalSql.VerifieUniciteCode(connexion, perimetreId, code);
        }

        #endregion Methodes métier (methodes publiques)

        #region Methodes Techniques (méthodes publiques)

        /// <summary>
        /// Méthode Technique permettant de lire la liste des clients.
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <returns>Retourne un "BusinessResult&lt;List&lt;ClientCFGIP&gt;&gt;" : 
        /// Succes, Avertissement ou Erreur bloquante ainsi que la liste des clients.</returns>
        public BusinessResult<List<ClientCFGIP>> LireListeClient(ConnectBase connexion)
        {
            ClientDalSql clientSql = new ClientDalSql();
            return clientSql.LireListeClient(connexion);
        }

        /// <summary>
        /// Méthode métier permettant de lire la liste des clients pour un périmètre donné et un compte donné
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="perimetreId">Identifiant du périmètre</param>
        /// <param name="numeroCompte">Numéro de compte</param>
        /// <returns>Retourne un "BusinessResult&lt;List&lt;ClientCFGIP&gt;&gt;" : 
        /// Succes, Avertissement ou Erreur bloquante ainsi que la liste des clients.</returns>
        public BusinessResult<List<ClientCFGIP>> LireListeClient(ConnectBase connexion, Guid perimetreId, string numeroCompte)
        {
            return ClientDalSql.LireListeClient(connexion, perimetreId, numeroCompte);
        }


        /// <summary>
        /// Méthode métier permettant de lire un client.
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="idClient">Identifiant du client</param>
        /// <returns>Retourne un "BusinessResult&lt;ClientCFGIP&gt;" : 
        /// Succes, Avertissement ou Erreur bloquante ainsi que le résultat de l'opération (ClientCFGIP)</returns>
        public BusinessResult<ClientCFGIP> LireClient(ConnectBase connexion, Guid idClient)
        {
            ClientDalSql clientSql = new ClientDalSql();
            return clientSql.LireClient(connexion, idClient);
        }

        /// <summary>
        /// Méthode technique permettant d'enregistrer un client.
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="client">Client à enregistrer</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult EnregistreClient(ConnectBase connexion, ClientCFGIP client)
        {
            // Saving a single client goes through the batch method so that both paths share the
            // same save logic.
            List<ClientCFGIP> clients = new List<ClientCFGIP>(); // List des clients à traiter.
            clients.Add(client); // ajout du client dans la liste des clients.
            return this.EnregistreClients(connexion, clients);
        }

        /// <summary>
        /// Méthode technique permettant d'enregistrer des clients.
        /// Prise en compte du Perimetre GF de l'utilisateur
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="clients">Liste des clients à enregistrer.</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult EnregistreClients(ConnectBase connexion, IList<ClientCFGIP> clients)
        {
            ClientDalSql clientSql = new ClientDalSql();
            return clientSql.EnregistreClients(connexion, clients);
        }

        /// <summary>
        /// Méthode technique permettant de supprimer un Client
        /// </summary>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="client">Client à supprimer</param>
        /// <returns>Retourne un "BusinessResult" : Succes, Avertissement ou Erreur bloquante</returns>
        public BusinessResult SupprimeClient(ConnectBase connexion, Guid client)
        {
            // A null connection is passed through as-is to the data layer, as for the other
            // overloads that take a connection.
            ClientDalSql clientDalSql = new ClientDalSql();
            return clientDalSql.SupprimeClientEnBase(connexion, client);
        }

        /// <summary>
        /// Méthode technique permettant de mettre à jour le code d'un tiers client.
        /// </summary>
        /// <param name="idClient">Identifiant du tiers client.</param>
        /// <param name="ancienCode">Ancien code du tiers client.</param>
        /// <param name="nouveauCode">Nouveau code du tiers client.</param>
        /// <param name="connexion">Connexion base ouverte</param>
        /// <param name="businessResult">Business Result</param>
        public void RecodifierClient(Guid idClient, string ancienCode, string nouveauCode, ConnectBase connexion, BusinessResult businessResult)
        {
            // ancienCode is passed to the data layer separately from the client id, so callers
            // must give the code as it is currently stored.
            ClientDalSql.RecodifierClient(idClient, ancienCode, nouveauCode, connexion, businessResult);
        }

        public void RecodifierClient(Guid idClient, string nouveauCode, ConnectBase connexion, BusinessResult businessResult)
        {
            // Both the old-code and new-code arguments get nouveauCode, so the caller has no old
            // code to supply and the data layer is told the old and new codes are the same.
            this.RecodifierClient(idClient, nouveauCode, nouveauCode, connexion, businessResult);
        }

        /// <summary>
        /// Méthode métier permettant de mettre à jour le numéro de compte des clients de la liste affectés aiu compte a modifier
        /// </summary>
        /// <param name="dossierId">Dossier concerné</param>
        /// <param name="ancienCompte">Ancien numéro de compte</param>
        /// <param name="nouveauCompte">Nouveau Numéro de compte</param>
        public BusinessResult RecodifierNumeroCompteListeClient(Guid dossierId, string ancienCompte, string nouveauCompte)
        {
            BusinessResult businessResult = new BusinessResult();

            PerimetreService perimetreService = new PerimetreService();
            // The scope comes from the current domain and the given folder. If no scope is found,
            // nothing is changed and only the scope lookup's result is returned.
            var retPerimetre = perimetreService.LirePerimetreDossier(ServiceContext.Current.DomainId, dossierId);
            businessResult.Merge(retPerimetre);

            //  Récupération de la liste des id des clients concernés
            if (businessResult.IsSuccess && retPerimetre.Value != null)
            {
                // Only clients of the folder's scope that are linked to ancienCompte are loaded.
                // Passing null lets the data layer use its own connection.
                var retClients = this.LireListeClient(null, retPerimetre.Value.Id, ancienCompte);
                businessResult.Merge(retClients);

                // retClients is never null at this point, since Merge was already called on it.
                // The loop below relies on retClients.Value being a non-null list whenever the
                // result is a success.
                if (businessResult.IsSuccess && retClients != null)
                {
                    foreach (ClientCFGIP clientCFGIP in retClients.Value)
                    {
                        if (clientCFGIP.ListeNumeroCompte != null)
                        {
                            for (int i = 0; i < clientCFGIP.ListeNumeroCompte.Count; i++)
                            {
                                // Every entry equal to ancienCompte is replaced, so a client
                                // holding the old account twice ends up with the new account
                                // twice. Entries for other accounts keep their position and value.
                                if (clientCFGIP.ListeNumeroCompte[i] == ancienCompte)
                                {
                                    clientCFGIP.ListeNumeroCompte[i] = nouveauCompte;
                                }
                            }
                        }

                        // The client is saved even when ListeNumeroCompte is null or nothing
                        // matched. Each save runs without a connection, one call per client, so a
                        // failure on a later client leaves the earlier ones already saved. The
                        // loop never stops on an error; every result is merged into one.
                        businessResult.Merge(this.EnregistreClient(clientCFGIP));
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// A null connection is passed, so the data layer handles its own connection for the
        /// address book query.
        /// </summary>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeClientPourCarnetAdresses(CriteresListeCarnetAdresses criteres)
        {
            return this.LireListeClientPourCarnetAdresses(null, criteres);
        }

        public BusinessResult<List<TiersCarnetAdresses>> LireListeClientPourCarnetAdresses(ConnectBase connexion, CriteresListeCarnetAdresses criteres)
        {
            ClientDalSql clientDalSql = new ClientDalSql();
            return clientDalSql.LireListeClientPourCarnetAdressees(connexion, criteres);
        }

        public BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            return ClientDalSql.LireListeTiersInfosListe(filtres, listePerimetreId);
        }


        /// <summary>
        /// Returns a single client id for an account, restricted to the listed scopes. Use
        /// ObtenirListeClientPourUnCompte when every matching client is needed.
        /// </summary>
        public BusinessResult<Guid?> ObtenirClientPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            BusinessResult<Guid?> businessResult = new BusinessResult<Guid?>();

            BusinessResult<List<Guid>> retListeClientId = ClientDalSql.ObtenirListeClientPourUnCompte(domaineId, numeroCompte, listePerimetreId);
            businessResult.Merge(retListeClientId);

            if (businessResult.IsSuccess && EnumerableHelper.IsNullOrEmpty(retListeClientId.Value) == false)
            {
                // Only the first id is returned when several clients share the account. The order
                // depends on what the data layer returns. With an empty or null list, Value stays
                // unset and the call still succeeds.
                businessResult.Value = retListeClientId.Value[0];
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode technique permettant d'obtenir le clientId correspondant à un numero de compte 10
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="numeroCompte">Numero de compte 10 caractères</param>
        /// <param name="listePerimetreId">Liste des périmètres autorisés à lire</param>
        public BusinessResult<List<Guid>> ObtenirListeClientPourUnCompte(int domaineId, string numeroCompte, List<Guid> listePerimetreId)
        {
            return ClientDalSql.ObtenirListeClientPourUnCompte(domaineId, numeroCompte, listePerimetreId);
        }

        #endregion Methodes Techniques (méthodes publiques)
    }
}
