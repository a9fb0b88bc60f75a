/*
 * Reads and writes collaborator records for the current domain, together with each collaborator's
 * comment row and linked user. Write paths run stored procedures, and read paths run SELECT
 * statements built from view descriptions with the select, join and where helpers. Most operations
 * open a CFGIPDataAccessSession tied to a BusinessResult, merge the results of the calls they
 * make, and call Complete only while that result is still successful, so a failure is carried as a
 * result rather than thrown. EnregistrerCollaborateurs is the main save entry point. For each
 * collaborator it saves the personne physique, checks whether the collaborator exists, and then
 * either updates it (first making sure its user exists and is linked) or adds it (user, password,
 * collaborator row, comment, user link). The read methods fill the collaborator from one query and
 * the Commentaire from a second query on the comment view.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Element de données du modèle : Collaborateur
    /// </summary>
    public static class CollaborateurDalSql 
    {
        /// <summary>
        /// Ajouter un Collaborateur
        /// </summary>
        private static void AjouterCollaborateur(Collaborateur collaborateur, Data.ConnectBase connexion, Data.BusinessResult businessResult, Lanlavik.CFGIP.General.Tiers.Utilisateurs.TypeMotDePasse typeMotDePasse = Utilisateurs.TypeMotDePasse.ASOLOGUE)
        {
            // A null collaborator is rejected before any session is opened, so nothing is written
            // and the caller's businessResult is left unchanged. The exception message carries the
            // name AjouteCollaborateur as it stands.
            if (collaborateur == null)
            {
                throw new ArgumentException("CFGIP.CollaborateurDalSql.AjouteCollaborateur : argument null");
            }

            // The session shares the caller's connexion and businessResult. Complete at the end is
            // reached only when the user record, the password and the collaborator row have all
            // succeeded.
            using (var sessionDataAccess = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // si l'utilisateur n'est pas renseigné, on en crée un implicitement
                if (collaborateur.Utilisateur == null)
                {
                    // The new Utilisateur is assigned onto the caller's own collaborateur object.
                    // EnregistrerCollaborateurs depends on this, because after this method returns
                    // it reads collaborateur.Utilisateur.Id to create the user-tiers link.
                    collaborateur.Utilisateur = new Utilisateurs.Utilisateur();
                }

                // si l'id de l'utilisateur n'est pas renseigné on créer un nouvel id utilisateur pour l'enregistrer ou l'associer
                if (Lanlavik.GuidHelper.IsNullOrEmpty(collaborateur.Utilisateur.Id))
                {
                    // The user needs a real id before the next two calls: the user save and the
                    // password change both address the user by collaborateur.Utilisateur.Id.
                    // GuidHelper.IsNullOrEmpty also treats Guid.Empty as missing, so an id of
                    // Guid.Empty is replaced here.
                    collaborateur.Utilisateur.Id = Guid.NewGuid();
                }

                // businessResult belongs to the caller and may already hold a failure, for example
                // from the personne physique save. In that case nothing is written here and
                // Complete is skipped.
                if (businessResult.IsSuccess)
                {
                    // The user record is written before the password, because
                    // ModifierMotDePasseUtilisateur works on an existing user id. The password is
                    // collaborateur.Password, stored with typeMotDePasse, which defaults to
                    // ASOLOGUE.
                    businessResult.Merge(AjouterUtilisateurAssocieACollaborateur(collaborateur, connexion));
                    if (businessResult.IsSuccess)
                    {
                        businessResult.Merge(Utilisateurs.UtilisateursDalSql.ModifierMotDePasseUtilisateur(collaborateur.Utilisateur.Id, collaborateur.Password, connexion, typeMotDePasse));
                    }
                }
                
                if (businessResult.IsSuccess)
                {
                    // AjouterCollaborateurSansUtilisateur returns its own BusinessResult. Merging
                    // it here means a failed insert of the collaborator row or its comment
                    // prevents Complete on this outer session.
                    businessResult.Merge(AjouterCollaborateurSansUtilisateur(collaborateur));
                }

                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }
            }
        }

        /// <summary>
        /// Ajouter un Collaborateur
        /// </summary>
        private static Data.BusinessResult AjouterUtilisateurAssocieACollaborateur(Collaborateur collaborateur, Data.ConnectBase connexion)
        {
            // Ajout de l'utilisateur associé au Collaborateur
            Utilisateurs.Utilisateur utilisateur = Utilisateurs.UtilisateurRules.DonnerUtilisateurDepuisCollaborateur(collaborateur);
            // UtilisateurRules builds the single user to save, and it is wrapped in a one-item
            // list for EnregistrerListeUtilisateurs. The call passes two null arguments, the CFGIP
            // application and the Identification content with the caller's connexion. Both the add
            // path and AjouterUtilisateurAssocieSiBesoin use this method.
            return Utilisateurs.UtilisateursDalSql.EnregistrerListeUtilisateurs(new List<Utilisateurs.Utilisateur>() { utilisateur }, null, null, CFGIP.Common.Application.CFGIP, Utilisateurs.ContenuUtilisateur.Identification, connexion);
        }
        
        /// <summary>
        /// Ajouter un Collaborateur sans utilisateur
        /// </summary>
        private static Data.BusinessResult AjouterCollaborateurSansUtilisateur(Collaborateur collaborateur)
        {
            // A fresh result is created so that the returned status describes this insert alone.
            // AjouterCollaborateur and EnregistrerCollaborateurSansUtilisateur merge it into their
            // own result.
            Data.BusinessResult businessResult = new Data.BusinessResult();
            // This session is opened without a connection argument, unlike the one in
            // AjouterCollaborateur, which receives connexion.
            using (var sessionDataAccess = new CFGIPDataAccessSession(businessResult))
            {
                // The stored procedure is keyed by the collaborator Id, passed as
                // PersonnePhysiqueTiersId, and by the domain id taken from ServiceContext.Current.
                // Code is sent as given.
                using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurAjouter"))
                {
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.Name, collaborateur.Id);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.Code.Name, collaborateur.Code);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.DomaineId.Name, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    // PerimetreId is sent only when it holds a value other than Guid.Empty. For
                    // example, null or Guid.Empty leaves the parameter off the command entirely.
                    // ModifieCollaborateur, by contrast, always sends it, null included.
                    if (collaborateur.PerimetreId != null && collaborateur.PerimetreId.Value != Guid.Empty)
                    {
                        commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.PerimetreId.Name, collaborateur.PerimetreId);
                    }
                    commande.ExecuteNonQuery();
                }
                
                // The comment row is inserted only after the collaborator row succeeds. The insert
                // is attempted even when Commentaire is null, so a newly added collaborator gets a
                // comment row whenever the insert above works.
                if (businessResult.IsSuccess)
                {
                    Data.BusinessResult resultatCommentaire = AjouterCollaborateurCommentaire(collaborateur.Id, collaborateur.Commentaire);
                    businessResult.Merge(resultatCommentaire);
                    if (businessResult.IsSuccess)
                    {
                        sessionDataAccess.Complete();
                    }
                }
            }

            return businessResult;
        }
        
        /// <summary>
        /// Permet d'enregistrer une liste de Collaborateurs en fonction de l'existence de l'enregistrement
        /// en base de données. Si l'enregistrement existe il sera modifié sinon il sera ajouté.
        /// 
        /// Des informations complementaire sont ajoutés dans la structure Utilisateur pour decrire l'ContenuUtilisateur à mettre à jour.
        /// </summary>
        internal static Data.BusinessResult EnregistrerCollaborateurs(List<Collaborateur> listeCollaborateurs,
                                                                      Data.ConnectBase connexion,
                                                                      Lanlavik.CFGIP.General.Tiers.Utilisateurs.TypeMotDePasse typeMotDePasse = Utilisateurs.TypeMotDePasse.ASOLOGUE)
        {
            // A null or empty list returns null, not an empty successful result, so callers must
            // test for null before reading IsSuccess.
            if (listeCollaborateurs == null || listeCollaborateurs.Count == 0)
            {
                return null;
            }

            // One result is shared by every collaborator in the list, so the first failure stops
            // the whole batch.
            Data.BusinessResult businessResult = new Data.BusinessResult();

            // All collaborators are saved inside this single session on the caller's connexion.
            // Complete at the end covers the whole list or nothing.
            using (var sessionDataAccess = new CFGIPDataAccessSession(connexion, businessResult))
            {
                foreach (var collaborateur in listeCollaborateurs)
                {
                    // This check is at the top of each pass, so a failure on one collaborator
                    // leaves the rest of the list untouched and skips Complete.
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }

                    // The personne physique part is saved first, before the collaborator existence
                    // check, which looks the row up by collaborateur.Id.
                    PersonnePhysiqueDalSql.EnregistrerPersonnePhysique(collaborateur, connexion, businessResult);

                    if (businessResult.IsSuccess)
                    {
                        // The count query runs on the same connexion. A failure recorded in
                        // businessResult ends the loop before the add or update branch is chosen.
                        bool existeCollaborateur = CollaborateurExiste(collaborateur.Id, connexion, businessResult);
                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                        if (existeCollaborateur)
                        {
                            //on s'assure que l'utilisateur existe sinon on l'ajoute..
                            //cas rencontré dans le PDL où l'on modifie des utilisateurs non gérés & dont l'id est remplit mais avec guid.empty..
                            if (collaborateur.Utilisateur != null && !Lanlavik.GuidHelper.IsNullOrEmpty(collaborateur.Utilisateur.Id))
                            {
                                businessResult.Merge(AjouterUtilisateurAssocieSiBesoin(collaborateur, connexion));
                                if (!businessResult.IsSuccess)
                                {
                                    // This returns from inside the using block without reaching
                                    // Complete, so the session is disposed uncompleted.
                                    // Collaborators processed earlier in this call are part of
                                    // that same session.
                                    return businessResult;
                                }
                            }
                            // This is the update path. ModifieCollaborateur also inserts or
                            // updates the comment row.
                            ModifieCollaborateur(collaborateur, connexion, businessResult);

                        }
                        else
                        {
                            // This is the add path. AjouterCollaborateur guarantees that
                            // collaborateur.Utilisateur and its Id are set, which the link call
                            // below reads.
                            AjouterCollaborateur(collaborateur, connexion, businessResult, typeMotDePasse);
                            // #27170
                            if (businessResult.IsSuccess)
                            {
                                // After a successful add, the new user is linked to the
                                // collaborator's tiers id. The call uses the session's Connection
                                // rather than the connexion argument.
                                businessResult.Merge(new Utilisateurs.UtilisateursService().AjouteLienUtilisateurTiers(collaborateur.Id, collaborateur.Utilisateur.Id, sessionDataAccess.Connection));
                            }
                        }
                    }
                }               

                // Reached after the loop, whether it ended normally or by break. Complete runs
                // only if every processed collaborator succeeded.
                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Ajouter l'utilisateur associé au Collaborateur si besoin
        /// </summary>
        private static Data.BusinessResult AjouterUtilisateurAssocieSiBesoin(Collaborateur collaborateur, Data.ConnectBase connexion)
        {
            // This method has its own result. EnregistrerCollaborateurs merges it and returns at
            // once on failure.
            Data.BusinessResult businessResult = new Data.BusinessResult();
            // The existence check passes a null connection. Its result is merged first, and Value
            // is read only after that merge shows success.
            var existeUtilisateur = Lanlavik.CFGIP.General.Tiers.Utilisateurs.UtilisateursDalSql.UtilisateurExiste(collaborateur.Utilisateur.Id, null);
            businessResult.Merge(existeUtilisateur);
            if (!businessResult.IsSuccess)
            {
                return businessResult;
            }
            // The user record is created only when it is missing. For example, a collaborator
            // whose Utilisateur.Id is set but absent from the database gets a new user with that
            // id.
            if (!existeUtilisateur.Value)
            {
                businessResult.Merge(AjouterUtilisateurAssocieACollaborateur(collaborateur, connexion));
            }
            // The user-tiers link is requested whether the user already existed or was just
            // created, as long as the steps above succeeded.
            if (businessResult.IsSuccess)
            {
                Utilisateurs.UtilisateursService service = new Utilisateurs.UtilisateursService();
                businessResult.Merge(service.AjouteLienUtilisateurTiers(collaborateur.Id, collaborateur.Utilisateur.Id, connexion));
            }

            return businessResult;
        }
        
        /// <summary>
        /// Lire le Collaborateur demandé
        /// </summary>
        internal static Data.BusinessResult<Collaborateur> LireCollaborateurParId(Guid idPersonnePhysique)
        {
            // Value stays null when no row matches. Callers such as
            // ModifierCollaborateurSansUtilisateur treat a null Value as "no user".
            Data.BusinessResult<Collaborateur> result = new Data.BusinessResult<Collaborateur>();

            using (var sessionDataAccess = new CFGIPDataAccessSession(result))
            {
                // The command already carries both the domain and the id parameters. Its inner
                // join on the user view means a collaborator with no user row returns no row here.
                using (Data.SqlClient.DataAccessCommand commande = ObtenirCommandPourSelectionnerCollaborateur(sessionDataAccess, idPersonnePhysique))
                using (Data.SqlClient.DataAccessReaderResult reader = commande.ExecuteReader())
                {
                    // Only the first row is read.
                    if (reader.Read())
                    {
                        result.Value = ObtenirCollaborateurDepuisDataReader(reader);
                        // A user object is attached only when the joined UtilisateurId is neither
                        // null nor Guid.Empty. Otherwise Utilisateur keeps the value
                        // ObtenirCollaborateurDepuisDataReader left.
                        if (!Lanlavik.GuidHelper.IsNullOrEmpty(reader.GetNullableValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId)))
                        {
                            result.Value.Utilisateur = new Utilisateurs.Utilisateur();
                            result.Value.Utilisateur.Id = reader.GetNullableValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId).Value;
                        }
                    }
                }
                

                // Recherche des données complémentaires
                if (result.IsSuccess && result.Value != null)
                {
                    // Comments are fetched only when a collaborator was found. Complete is also
                    // reached only in this branch, so a lookup that found no row returns a
                    // successful result with a null Value but never completes the session.
                    var resultatCommentaire = LireCollaborateurCommentaire(idPersonnePhysique);
                    result.Merge(resultatCommentaire);
                    if (result.IsSuccess)
                    {
                        // This is null when the collaborator has no comment row.
                        result.Value.Commentaire = resultatCommentaire.Value;
                        sessionDataAccess.Complete();
                    }
                }

            }

            return result;
        }

        // #552590
        public static Data.BusinessResult<Collaborateur> LireCollaborateurParUtilisateurId(Guid utilisateurId)
        {
            // Same shape as LireCollaborateurParId, but the lookup is by user id, and the
            // collaborator id is taken from the row.
            Data.BusinessResult<Collaborateur> result = new Data.BusinessResult<Collaborateur>();
            using (var sessionDataAccess = new CFGIPDataAccessSession(result))
            {
                // new Guid() is Guid.Empty. It stays Guid.Empty when no row is read, and in that
                // case the comment lookup below is skipped.
                Guid tiersId = new Guid();
                using (Lanlavik.Data.SqlClient.DataAccessCommand commandePourSelectionnerCollaborateur = sessionDataAccess.CreateSqlCommand(GetLireCollaborateurParUtilisateurId()))
                {
                    // The single parameter of the query built by
                    // GetLireCollaborateurParUtilisateurId is filled here.
                    SetParamLireCollaborateurParUtilisateurId(commandePourSelectionnerCollaborateur, utilisateurId);

                    using (Lanlavik.Data.SqlClient.DataAccessReaderResult reader = commandePourSelectionnerCollaborateur.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // ConstruireCollaborateur does not set Id, so the collaborator id is
                            // read separately from the VueCollaborateur.Id column and kept in
                            // tiersId for the comment lookup.
                            result.Value = ConstruireCollaborateur(reader);
                            tiersId = reader.GetValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id);
                            result.Value.Id = tiersId;
                        }
                    }
                }
                // Recherche des données complémentaires
                if (result.IsSuccess && result.Value != null)
                {
                    // Comments are keyed by the collaborator's tiers id, not by the user id given
                    // to this method.
                    var resultatCommentaire = LireCollaborateurCommentaire(tiersId);
                    result.Merge(resultatCommentaire);
                    if (result.IsSuccess)
                    {
                        result.Value.Commentaire = resultatCommentaire.Value;
                        sessionDataAccess.Complete();
                    }
                }

            }
            return result;
        }

        private static string GetLireCollaborateurParUtilisateurId()
        {
                    // The query selects from VueCollaborateur and left joins
                    // VuePersonnePhysiqueV2, matching its domain and tiers id to the
                    // collaborator's domain and Id. Columns are listed by SqlName.
                    string requete =
                        Lanlavik.Data.JoinQueryHelper.AddJoinToQuery(
                                Lanlavik.Data.SelectQueryHelper.CreateSelectQuery(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id.SqlName,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId.SqlName,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Code.SqlName,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId.SqlName,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.EmailExpediteurNom.SqlName,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.EmailExpediteurTelephone.SqlName,
                                                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.PerimetreId.SqlName),
                             Lanlavik.Data.SqlClient.JoinType.LeftJoin,
                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2,
                             new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId, Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id
                                    },
                             new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId,
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId
                             });

                    // The second left join attaches the user view to VuePersonnePhysiqueV2's
                    // domain and tiers id. It must come after the first join, because it refers to
                    // that view's columns.
                    requete = Lanlavik.Data.JoinQueryHelper.AddJoinToQuery(requete,
                        Lanlavik.Data.SqlClient.JoinType.LeftJoin,
                        Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur,
                        new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId,
                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId
                        },
                        new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId,
                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId
                        });

            // The WHERE compares the user view's UtilisateurId with the parameter. A collaborator
            // with no user row has NULL in that column, and NULL never equals the parameter in
            // SQL, so only rows linked to the requested user are returned despite the left joins.
            string whereCondition = Lanlavik.Data.WhereQueryHelper.CreateParamConditionWhereClause(
                                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId);

                    // The where clause has one condition, on the user id, and no domain condition.
                    // Its one parameter is filled by SetParamLireCollaborateurParUtilisateurId.
                    return requete + whereCondition;
                }

        /// <summary>
        /// This is public and must be used with the query from
        /// GetLireCollaborateurParUtilisateurId, whose only parameter is the user view's
        /// UtilisateurId.
        /// </summary>
        public static void SetParamLireCollaborateurParUtilisateurId(Lanlavik.Data.SqlClient.DataAccessCommand commande, Guid utilisateurId)
        {
            // The parameter is bound through the field description rather than a .Name string,
            // like the other read queries in this class.
            commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId, utilisateurId);
        }
        private static Collaborateur ConstruireCollaborateur(Lanlavik.Data.SqlClient.DataAccessReaderResult reader)
        {
            // This builds Code, Utilisateur and PerimetreId only. The caller sets Id and
            // Commentaire.
            Collaborateur collaborateur = new Collaborateur();
            collaborateur.Code = reader.GetStringValue(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Code);
            collaborateur.Utilisateur = new Utilisateurs.Utilisateur();
            // UtilisateurId is read as a plain Guid, not a nullable one. On every row the WHERE
            // filter of that query makes the column equal to the requested user id.
            collaborateur.Utilisateur.Id = reader.GetValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId);
            // PerimetreId stays nullable, so a collaborator without a perimeter keeps null rather
            // than Guid.Empty.
            collaborateur.PerimetreId = reader.GetNullableValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.PerimetreId);
            return collaborateur;
        }
        /// <summary>
        /// Lire la liste des Collaborateurs selon la priorité
        /// </summary>
        internal static Data.BusinessResult<IEnumerable<Collaborateur>> LireListeCollaborateur()
        {
            // Value is set only after every row has been read. It is an empty list, not null, when
            // the domain has no matching collaborator.
            Data.BusinessResult<IEnumerable<Collaborateur>> businessResultFinal = new Data.BusinessResult<IEnumerable<Collaborateur>>();
            
            List<Collaborateur> listeDesCollaborateurs = new List<Collaborateur>();

            using (var sessionDataAccess = new CFGIPDataAccessSession(businessResultFinal))
            {
                // Construction sql requete selon la priorité
                string sqlSelectListeCollaborateurs = GetSqlLireListeCollaborateur();

                // The SQL comes from GetSqlLireListeCollaborateur. Its only parameter, the domain
                // id, is bound next.
                using (var commande = sessionDataAccess.CreateSqlCommand(sqlSelectListeCollaborateurs))
                {
                    commande.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        
                    
                    using (var reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Code and PerimetreId come from the shared reader helper. The
                            // remaining fields are filled from the other joined views.
                            Collaborateur collaborateur = ObtenirCollaborateurDepuisDataReader(reader);
                            // Description is created before NomUsage is assigned, because a new
                            // Collaborateur is not assumed to hold one.
                            collaborateur.Description = new PersonnePhysiqueDescription();
                            collaborateur.Id = reader.GetGuidValue(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id);
                            collaborateur.Prenom = reader.GetStringValue(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom);
                            collaborateur.Description.NomUsage = reader.GetStringValue(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage);
                            collaborateur.PerimetreId = reader.GetNullableValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.PerimetreId);
                            // As in LireCollaborateurParId, a user object is attached only for a
                            // non-null, non-empty UtilisateurId.
                            if (!Lanlavik.GuidHelper.IsNullOrEmpty(reader.GetNullableValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId)))
                            {
                                collaborateur.Utilisateur = new Utilisateurs.Utilisateur();
                                collaborateur.Utilisateur.Id = reader.GetNullableValue<Guid>(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId).Value;
                            }
                            listeDesCollaborateurs.Add(collaborateur);
                        }

                        businessResultFinal.Value = listeDesCollaborateurs;
                    }
                }

                // Recherche des données complémentaires
                if (businessResultFinal.IsSuccess)
                {
                    // Comment loading is a second query. The ids of the loaded collaborators form
                    // a set, the domain's comments are read, and only those whose id is in the set
                    // are kept. With an empty list, the set is empty and no comment is kept.
                    var resultatCommentaire = LireListeCollaborateurCommentaire(GetListeCollaborateurId(businessResultFinal.Value));
                    businessResultFinal.Merge(resultatCommentaire);
                    if (businessResultFinal.IsSuccess)
                    {
                        // Collaborators without an entry in the dictionary keep the Commentaire
                        // they already had.
                        foreach(var item in businessResultFinal.Value)
                        {
                            if (resultatCommentaire.Value.ContainsKey(item.Id))
                            {
                                item.Commentaire = resultatCommentaire.Value[item.Id];
                            }
                        }
                    }
                }

                // Complete needs both queries to have succeeded.
                if (businessResultFinal.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

            }
            return businessResultFinal;

        }

        /// <summary>
        /// Repeated ids collapse into one entry. For example, collaborators with ids A, B, A give
        /// the set {A, B}.
        /// </summary>
        private static HashSet<Guid> GetListeCollaborateurId(IEnumerable<Collaborateur> listeCollaborateur)
        {
            HashSet<Guid> hashset = new HashSet<Guid>();

            foreach (var collaborateur in listeCollaborateur)
            {
                if (!hashset.Contains(collaborateur.Id))
                {
                    hashset.Add(collaborateur.Id);
                }
            }
            return hashset;
        }

        /// <summary>
        /// The query selects UtilisateurId, Code and PerimetreId from VueCollaborateur inner joined
        /// to the user view on domain and tiers id, filtered on the collaborator's domain and Id.
        /// </summary>
        private static Data.SqlClient.DataAccessCommand ObtenirCommandPourSelectionnerCollaborateur(CFGIPDataAccessSession session, Guid idCollaborateur)
        {
            List<Data.SqlClient.DataAccessFieldDescription> liste = new List<Data.SqlClient.DataAccessFieldDescription>();
            liste.Add(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId);
            liste.Add(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Code);
            liste.Add(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.PerimetreId);

            string requete = Lanlavik.Data.JoinQueryHelper.AddJoinToQuery(
                Lanlavik.Data.SelectQueryHelper.CreateSelectQuery(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur,
                    liste.ToArray()),
                Lanlavik.Data.SqlClient.JoinType.InnerJoin,
                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur,
                new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>()
                {
                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId,
                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId
                },
                new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>()
                {
                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId,
                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id
                }
            );
            string whereCondition = Lanlavik.Data.WhereQueryHelper.CreateParamConditionWhereClause(
                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId);
            // AddParamConditionToWhereClause appends the Id condition to the domain condition, so
            // the WHERE needs both parameters.
            whereCondition = Lanlavik.Data.WhereQueryHelper.AddParamConditionToWhereClause(whereCondition,
                Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id);
            string requeteFinale = requete + whereCondition;
            Data.SqlClient.DataAccessCommand resultat = session.CreateSqlCommand(requeteFinale);
            // Both parameters are bound here, so the caller only needs to execute the returned
            // command and dispose of it.
            resultat.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            resultat.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id, idCollaborateur);

            return resultat;
        }

        /// <summary>
        /// Only Code and PerimetreId are set. Every caller fills the other fields it needs, such as
        /// Id, Utilisateur, Prenom or Description.
        /// </summary>
        private static Collaborateur ObtenirCollaborateurDepuisDataReader(Data.SqlClient.DataAccessReaderResult reader)
        {
            return new Collaborateur()
            {
                Code = reader.GetStringValue(CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Code),
                PerimetreId = reader.GetNullableValue<Guid>(CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.PerimetreId)
            };
        }
        /// <summary>
        /// Modifier un Collaborateur existant
        /// </summary>
        /// <param name="collaborateur"></param>
        /// <param name="connexion"></param>
        /// <param name="businessResult"></param>
        internal static void ModifieCollaborateur(Collaborateur collaborateur, Data.ConnectBase connexion,
            Data.BusinessResult businessResult)
        {
            // The session shares the caller's connexion and businessResult. Complete runs only
            // after both the update and the comment save succeed.
            using (var sessionDataAccess = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // The update sends Code, the collaborator Id as PersonnePhysiqueTiersId, and the
                // current domain id.
                using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurModifier"))
                {                  
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.Code.Name, collaborateur.Code);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.Name, collaborateur.Id);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.DomaineId.Name, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    // PerimetreId is always sent here, null included, whereas the insert in
                    // AjouterCollaborateurSansUtilisateur leaves it off when it is null or empty.
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.PerimetreId.Name, collaborateur.PerimetreId);
                    commande.ExecuteNonQuery();
                }
                // The comment is saved after the update as an insert-or-update: an existence check
                // picks the stored procedure.
                if (businessResult.IsSuccess)
                {
                    var existeCommentaire = ExisteCollaborateurCommentaire(collaborateur.Id);
                    businessResult.Merge(existeCommentaire);
                    if (businessResult.IsSuccess)
                    {
                        // For example, a collaborator saved before it ever had a comment row has
                        // none yet, so the else branch inserts one. Later saves take this branch
                        // and modify it.
                        if (existeCommentaire.Value)
                        {
                            var resultatCommentaire = ModifierCollaborateurCommentaire(collaborateur.Id, collaborateur.Commentaire);
                            businessResult.Merge(resultatCommentaire);
                        }
                        else
                        {
                            var resultatCommentaire = AjouterCollaborateurCommentaire(collaborateur.Id, collaborateur.Commentaire);
                            businessResult.Merge(resultatCommentaire);
                        }

                        if (businessResult.IsSuccess)
                        {
                            sessionDataAccess.Complete();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Contrôler l'existence d'un Collaborateur 
        /// </summary>
        internal static bool CollaborateurExiste(Guid idCollaborateur, Data.ConnectBase connexion, Data.BusinessResult businessResult)
        {
            // An empty id returns false without any query, and businessResult is left unchanged.
            if (Lanlavik.GuidHelper.IsNullOrEmpty(idCollaborateur))
            {
                return false;
            }

            int retour = 0;

            // The count query runs inside its own transaction scope from TransactionScopeHelper,
            // not inside a CFGIPDataAccessSession.
            using (System.Transactions.TransactionScope tx = Data.TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    // When no connexion is given, a new Progiciel Connect is created for this call
                    // only.
                    connexion = new Progiciel.Data.Connect();
                }
                // The state is captured before any Open, so that the finally block can tell
                // whether this method opened the connection.
                System.Data.ConnectionState statutConnexion = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == System.Data.ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // The query counts matching VueCollaborateur ids, filtered on domain and Id.
                    string requete = Data.SelectQueryHelper.CreeRequeteSelectCountSimple(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur,
                                                                                       Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id);
                    string whereCondition = Data.WhereQueryHelper.CreateParamConditionWhereClause(
                        Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId,
                        Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id
                        );

                    string requeteFinale = requete + whereCondition;

                    using (System.Data.SqlClient.SqlCommand commande = connexion.CreateSqlCommand(requeteFinale))
                    {
                        // Parameters are added as plain SqlParameters named by ParameterName,
                        // because this command is a System.Data.SqlClient.SqlCommand rather than a
                        // DataAccessCommand.
                        commande.Parameters.Add(Lanlavik.Data.SqlClient.SqlParameterHelper.GetParameter(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id.ParameterName, idCollaborateur));
                        commande.Parameters.Add(Lanlavik.Data.SqlClient.SqlParameterHelper.GetParameter(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId.ParameterName, Progiciel.ServiceModel.ServiceContext.Current.DomainId));
                        
                        // ExecuteScalar returns the single COUNT value as an object, which is
                        // unboxed to Int32 here.
                        retour = (Int32)commande.ExecuteScalar();
                    }

                }
                finally
                {
                    // The connection is closed only if it was closed on entry. A connection the
                    // caller passed in already open stays open after this method returns.
                    if (statutConnexion == System.Data.ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }
                
                // The caller's businessResult decides whether the scope completes. This method
                // never changes that result itself.
                if (businessResult.IsSuccess)
                {
                    tx.Complete();
                }
            }

            // The result is true only for a count of exactly one. For example, a count of 0 gives
            // false.
            return (retour == 1);
        }
        /// <summary>
        /// Supprimer un Collaborateur
        /// </summary>
        internal static void SupprimerCollaborateur(Guid idCollaborateur, Data.ConnectBase connexion, Data.BusinessResult businessResult)
        {
            // An empty id returns immediately, without touching the database or businessResult.
            if (Lanlavik.GuidHelper.IsNullOrEmpty(idCollaborateur))
            {
                return;
            }

            using (var sessionDataAccess = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // The comment row is deleted before the collaborator row. The delete stored
                // procedure runs only if that comment deletion succeeded.
                var resultatCommentaire = SupprimerCollaborateurCommentaire(idCollaborateur);
                businessResult.Merge(resultatCommentaire);
                
                if (businessResult.IsSuccess)
                {
                    using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurSupprimer"))
                    {
                        // The delete is keyed by the collaborator id and the current domain id.
                        commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.Name, idCollaborateur);
                        commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.DomaineId.Name, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                        commande.ExecuteNonQuery();
                    }
                }

                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }
            }
        }
        /// <summary>
        /// Recodifier un collaborateur 
        /// </summary>
        internal static void RecodifierCollaborateur(Guid idCollaborateur, String nouveauCode, Data.ConnectBase connexion, Data.BusinessResult businessResult)
        {
            // An empty id returns immediately, without touching the database or businessResult.
            if (Lanlavik.GuidHelper.IsNullOrEmpty(idCollaborateur))
            {
                return;
            }

            using (var sessionDataAccess = new CFGIPDataAccessSession(connexion, businessResult))
            {
                using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurRecodifier"))
                {
                    // nouveauCode is sent twice: as the collaborator Code and as the Utilisateur
                    // Login parameter. The same stored procedure call therefore receives the new
                    // code for both the collaborator and the user login.
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.Code.Name, nouveauCode);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.Name, idCollaborateur);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Collaborateur.DomaineId.Name, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DomainId);
                    commande.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.Utilisateur.Login.Name, nouveauCode);              
                    commande.ExecuteNonQuery();
                }

                // Complete runs only when the stored procedure left businessResult successful.
                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }
            }
        }

        /// <summary>
        /// Enregistrer le collaborateur sans enregistrer d'utilisateur
        /// </summary>
        internal static Data.BusinessResult EnregistrerCollaborateurSansUtilisateur(Collaborateur collaborateur)
        {
            // This method has its own result and a session without a connection. The personne
            // physique save and the existence check both receive a null connexion.
            Data.BusinessResult businessResult = new Data.BusinessResult();

            using (var sessionDataAccess = new CFGIPDataAccessSession(businessResult))
            {
                // As in EnregistrerCollaborateurs, the personne physique part is saved before the
                // collaborator row.
                PersonnePhysiqueDalSql.EnregistrerPersonnePhysique(collaborateur, null, businessResult);

                if (businessResult.IsSuccess)
                {
                    bool existeCollaborateur = CollaborateurExiste(collaborateur.Id, null, businessResult);
                    if (!businessResult.IsSuccess)
                    {
                        // This returns from inside the using block without calling Complete.
                        return businessResult;
                    }
                    if (existeCollaborateur)
                    {
                        // In the update branch, the collaborator is updated and its stored user
                        // record is saved again. In the insert branch, only the collaborator row
                        // and its comment are written.
                        businessResult.Merge(ModifierCollaborateurSansUtilisateur(collaborateur));
                    }
                    else
                    {
                        businessResult.Merge(AjouterCollaborateurSansUtilisateur(collaborateur));
                    }
                }

                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Permet de modifier le Collaborateur sans utilisateur.
        /// </summary>
        private static Data.BusinessResult ModifierCollaborateurSansUtilisateur(Collaborateur collaborateur)
        {
            // This method has its own result. EnregistrerCollaborateurSansUtilisateur merges it.
            Data.BusinessResult businessResult = new Data.BusinessResult();

            // The stored collaborator is read before the update, so the user handled below is the
            // one found in the database, not the one on the argument.
            var collabEnBase = LireCollaborateurParId(collaborateur.Id);
            businessResult.Merge(collabEnBase);
            if (!businessResult.IsSuccess)
            {
                return businessResult;
            }

            // A collaborator that exists but has no row in the user view gives a null Value and is
            // treated as having no user.
            bool hasUtilisateur = (collabEnBase.Value != null && (collabEnBase).Value.Utilisateur != null && !Lanlavik.GuidHelper.IsNullOrEmpty(collabEnBase.Value.Utilisateur.Id));

            // The update and comment save run with a null connexion, and they write into this
            // method's businessResult.
            ModifieCollaborateur(collaborateur, null, businessResult);

            if (hasUtilisateur)
            {
                Utilisateurs.UtilisateursService utilisateursService = new Utilisateurs.UtilisateursService();
                // The stored user is saved again by passing its id as a one-item list in the third
                // argument, with the CFGIP application and the Identification content.
                businessResult.Merge(utilisateursService.EnregistrerListeUtilisateurs(null, null, new List<Guid>() { collabEnBase.Value.Utilisateur.Id }, CFGIP.Common.Application.CFGIP, Utilisateurs.ContenuUtilisateur.Identification ));
            }

            return businessResult;
        }

        /// <summary>
        /// Construit la réquête sql pour la liste des collaborateurs
        /// </summary>
        private static string GetSqlLireListeCollaborateur()
        {
            // The query starts from VueCollaborateur and left joins VuePersonnePhysiqueV2 on
            // domain and tiers id, which provides Prenom.
            string sqlSelectListeCollaborateursV2 = 
                Lanlavik.Data.JoinQueryHelper.AddJoinToQuery(
                            Lanlavik.Data.SelectQueryHelper.CreateSelectQuery(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Code,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.PerimetreId,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id),
                            Lanlavik.Data.SqlClient.JoinType.LeftJoin,
                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2,
                            new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId,
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId
                            },
                            new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId,
                                    Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.Id
                            });

                        // The description view is left joined on VuePersonnePhysiqueV2's columns
                        // to provide NomUsage, so it must come after that view's join.
                        sqlSelectListeCollaborateursV2 = Lanlavik.Data.JoinQueryHelper.AddJoinToQuery(sqlSelectListeCollaborateursV2,
                                                                     Lanlavik.Data.SqlClient.JoinType.LeftJoin,
                                                                     Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2,
                                                                     new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                                                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId,
                                                                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId
                                                                        },
                                                                     new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                                                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId,
                                                                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId
                                                                       });

                        // The user view uses an inner join, unlike the two left joins above, so
                        // collaborators without a matching user row are left out of the list.
                        sqlSelectListeCollaborateursV2 = Lanlavik.Data.JoinQueryHelper.AddJoinToQuery(sqlSelectListeCollaborateursV2,
                                                                     Lanlavik.Data.SqlClient.JoinType.InnerJoin,
                                                                     Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur,
                                                                     new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                                                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId,
                                                                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId
                                                                    },
                                                                    new List<Lanlavik.Data.SqlClient.DataAccessFieldDescription>() {
                                                                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId,
                                                                             Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId
                                                                    });
            // The domain condition is the only filter. LireListeCollaborateur binds its parameter
            // from ServiceContext.Current.
            string whereCondition = Lanlavik.Data.WhereQueryHelper.CreateParamConditionWhereClause(
                                            Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateur.DomaineId);

            sqlSelectListeCollaborateursV2 += whereCondition;

            return sqlSelectListeCollaborateursV2;
        }

        /// <summary>
        /// Créer une nouvelle entrée dans la table CollaborateurCommentaire
        /// </summary>
        public static Lanlavik.Data.BusinessResult AjouterCollaborateurCommentaire(Guid collaborateurId, string commentaire)
        {
            // The comment insert has its own result and session. Its callers merge the result into
            // theirs.
            Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();

            // TransactionScopeOption.Required is the System.Transactions option that joins an
            // ambient transaction when one exists, instead of starting a separate one.
            using (var sessionDataAccess = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, businessResult))
            {
                using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurCommentaireAjouter"))
                {
                    // The parameters are domain, collaborator id and comment text, the same set
                    // the modify procedure uses.
                    SetParamEnregistrerCollaborateurCommentaire(commande, collaborateurId, commentaire);

                    commande.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

                // Returning inside the using block still disposes the command and the session
                // before control leaves the method.
                return businessResult;
            }
        }

        /// <summary>
        /// Modifier une entrée dans la table CollaborateurCommentaire
        /// </summary>
        public static Lanlavik.Data.BusinessResult ModifierCollaborateurCommentaire(Guid collaborateurId, string commentaire)
        {
            // Same pattern as the insert, with the modify stored procedure. ModifieCollaborateur
            // calls it only after an existence check has found a row.
            Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();

            using (var sessionDataAccess = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, businessResult))
            {
                using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurCommentaireModifier"))
                {
                    SetParamEnregistrerCollaborateurCommentaire(commande, collaborateurId, commentaire);

                    commande.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

                return businessResult;
            }
        }

        /// <summary>
        /// Supprimer une entrée dans la table CollaborateurCommentaire
        /// </summary>
        public static Lanlavik.Data.BusinessResult SupprimerCollaborateurCommentaire(Guid collaborateurId)
        {
            // Same pattern as the insert. Only domain and collaborator id are needed to delete the
            // row.
            Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();

            using (var sessionDataAccess = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, businessResult))
            {
                using (var commande = sessionDataAccess.CreateStoredProcCommand("CFGIP.CollaborateurCommentaireSupprimer"))
                {
                    SetParamSupprimerCollaborateurCommentaire(commande, collaborateurId);

                    commande.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

                return businessResult;
            }
        }

        /// <summary>
        /// Récupérer une entrée dans la table CollaborateurCommentaire
        /// </summary>
        public static Lanlavik.Data.BusinessResult<string> LireCollaborateurCommentaire(Guid personnePhysiqueId)
        {
            // Value stays null when the collaborator has no comment row.
            Lanlavik.Data.BusinessResult<string> result = new Lanlavik.Data.BusinessResult<string>();

            // This uses the same query as ExisteCollaborateurCommentaire, filtered on domain and
            // collaborator id.
            string sqlCmd = GetSqlLireCollaborateurCommentaire();

            using (var sessionDataAccess = new CFGIPDataAccessSession(result))
            {
                using (var commande = sessionDataAccess.CreateSqlCommand(sqlCmd))
                {
                    SetParamLireCollaborateurCommentaire(commande, personnePhysiqueId);

                    using (var reader = commande.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Only the first row is used.
                            result.Value = ObtenirCollaborateurCommentaireDepuisDataReader(reader);                            
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

                return result;
            }
        }

        /// <summary>
        /// Récupérer plusieurs entrées dans la table CollaborateurCommentaire
        /// </summary>
        public static Lanlavik.Data.BusinessResult<Dictionary<Guid, string>> LireListeCollaborateurCommentaire(HashSet<Guid> listeCollaborateurId)
        {
            Lanlavik.Data.BusinessResult<Dictionary<Guid, string>> result = new Lanlavik.Data.BusinessResult<Dictionary<Guid, string>>();
            // The dictionary is created up front, so callers can test keys on it even when no
            // comment row is read.
            result.Value = new Dictionary<Guid, string>();
            string sqlCmd = GetSqlLireListeCollaborateurCommentaire();
            Guid personnePhysiqueId = Guid.Empty;

            using (var sessionDataAccess = new CFGIPDataAccessSession(result))
            {
                using (var commande = sessionDataAccess.CreateSqlCommand(sqlCmd))
                {
                    // Only the domain is bound. Every comment of the domain is read, and the list
                    // of ids is applied in memory below.
                    SetParamLireListeCollaborateurCommentaire(commande);

                    using (var reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            personnePhysiqueId = Data.DataReaderHelper.GetGuidValue(reader, CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId.Name);
                            // Rows for collaborators not in the requested set are skipped. For
                            // example, requesting {A} when the domain holds comments for A and B
                            // keeps only A.
                            if (listeCollaborateurId.Contains(personnePhysiqueId))
                            {
                                // Dictionary.Add throws an ArgumentException if the same
                                // collaborator id is read on two rows.
                                result.Value.Add(personnePhysiqueId, Data.DataReaderHelper.GetStringValue(reader, CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.Commentaire.Name));
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

                return result;
            }
        }

        /// <summary>
        /// Vérifier la présence d'une entrée dans la table CollaborateurCommentaire
        /// </summary>
        public static Lanlavik.Data.BusinessResult<bool> ExisteCollaborateurCommentaire(Guid collaborateurId)
        {
            // The check reuses the single-comment query and looks only at whether a row exists.
            Lanlavik.Data.BusinessResult<bool> result = new Lanlavik.Data.BusinessResult<bool>();

            string sqlCmd = GetSqlLireCollaborateurCommentaire();

            using (var sessionDataAccess = new CFGIPDataAccessSession(result))
            {
                using (var commande = sessionDataAccess.CreateSqlCommand(sqlCmd))
                {
                    SetParamLireCollaborateurCommentaire(commande, collaborateurId);

                    using (var reader = commande.ExecuteReader())
                    {
                        // Read returns true when at least one row matches, so Value is true when a
                        // comment row exists for this domain and collaborator.
                        result.Value = reader.Read();
                    }
                }

                if (result.IsSuccess)
                {
                    sessionDataAccess.Complete();
                }

                return result;
            }
        }

        /// <summary>
        /// Construit la requete sql pour la selection du commentaire du collaborateur
        /// </summary>
        private static string GetSqlLireCollaborateurCommentaire()
        {
            // The query selects the collaborator id and the comment text from
            // VueCollaborateurCommentaire. Both LireCollaborateurCommentaire and
            // ExisteCollaborateurCommentaire use it.
            string sqlLireCollaborateurCommentaire = Lanlavik.Data.SelectQueryHelper.CreateSelectQuery(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire,
                                                                                                     Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId,
                                                                                                     Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.Commentaire);

            // Both the domain and the collaborator id conditions are applied, and
            // SetParamLireCollaborateurCommentaire binds both.
            string whereCondition = Lanlavik.Data.WhereQueryHelper.CreateParamConditionWhereClause(
                new Lanlavik.Data.SqlClient.DataAccessFieldDescription[] {
                        Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.DomaineId,
                        Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId }
                );
            return sqlLireCollaborateurCommentaire + whereCondition;
        }
                                             
        /// <summary>
        /// Construit la requete sql pour la selection de la liste de commentaires collaborateurs
        /// </summary>
        private static string GetSqlLireListeCollaborateurCommentaire()
        {
            // AppendLine places the select and the where clause on separate lines of the same
            // statement.
            System.Text.StringBuilder requete = new System.Text.StringBuilder();

            requete.AppendLine(Lanlavik.Data.SelectQueryHelper.CreateSelectQuery(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire,
                                                                               Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId,
                                                                               Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.Commentaire));

            // Only the domain filter is applied. LireListeCollaborateurCommentaire narrows the
            // rows to the wanted ids afterwards.
            requete.AppendLine(Lanlavik.Data.WhereQueryHelper.CreateParamConditionWhereClause(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.DomaineId));

            return requete.ToString();
        }

        /// <summary>
        /// Permet de renseigner les paramètres de requête pour la selection du commentaire du collaborateur
        /// </summary>
        private static void SetParamLireCollaborateurCommentaire(Data.SqlClient.DataAccessCommand command,
                                                                 Guid personnePhysiqueTiersId)
        {
            // The domain comes from ServiceContext.Current, so the lookup is limited to the
            // current domain.
            command.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.DomaineId, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId, personnePhysiqueTiersId);
        }

        /// <summary>
        /// Permet de renseigner les paramètres de requête pour la selection de la liste des commentaires collaborateurs
        /// </summary>
        private static void SetParamLireListeCollaborateurCommentaire(Data.SqlClient.DataAccessCommand command)
        {
            command.SetParam(Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP.VueCollaborateurCommentaire.DomaineId, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DomainId);
        }

        /// <summary>
        /// Permet de renseigner les paramètres de requête pour l'ajout et la modification de colaborateurCommentaire
        /// </summary>
        private static void SetParamEnregistrerCollaborateurCommentaire(
            Lanlavik.Data.SqlClient.DataAccessCommand command, Guid collaborateurId, string commentaire)
        {
            // These parameters are named from the CollaborateurCommentaire table description's
            // Name, as the stored procedures expect. The read queries bind through the view's
            // field descriptions instead.
            command.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.CollaborateurCommentaire.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.CollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId.Name, collaborateurId);
            command.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.CollaborateurCommentaire.Commentaire.Name, commentaire);
        }
        
        /// <summary>
        /// Permet de renseigner les paramètres de requête pour la suppression de colaborateurCommentaire
        /// </summary>
        private static void SetParamSupprimerCollaborateurCommentaire(
            Lanlavik.Data.SqlClient.DataAccessCommand command, Guid collaborateurId)
        {
            // Only domain and collaborator id are bound, because the delete procedure takes no
            // comment text.
            command.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.CollaborateurCommentaire.DomaineId.Name, Progiciel.ServiceModel.ServiceContext.Current.DomainId);
            command.SetParam(CFGIP.Common.DbDescription.DbDescription.CFGIP.CollaborateurCommentaire.CollaborateurPersonnePhysiqueTiersId.Name, collaborateurId);
        }

        /// <summary>
        /// Construit un string à partir d'un IDataReader
        /// </summary>
        private static string ObtenirCollaborateurCommentaireDepuisDataReader(Lanlavik.Data.SqlClient.DataAccessReaderResult reader)
        {
            // The column is read by its literal name, which must match the name the comment query
            // selects.
            return Lanlavik.Data.DataReaderHelper.GetStringValue(reader, "Commentaire");
        }
    }
}
