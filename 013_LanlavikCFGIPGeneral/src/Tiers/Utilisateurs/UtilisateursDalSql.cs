/*
 * Reads and writes the users of the current domain: their identification, application links,
 * global roles and roles on companies and establishments, their link to a person record, passwords
 * and Azure object id, plus lists of companies with their establishments. Each entry point opens a
 * CFGIPDataAccessSession, on the given connection or on its own, runs parameterised SQL built from
 * DbDescription names, and calls Complete only while its BusinessResult is still successful.
 * Nested calls pass session.Connection so that they run on the caller's connection. The readers
 * fill user objects in two steps: base rows first, then link rows attached through a dictionary
 * keyed by id. The writers replace link rows by deleting within the application filter and then
 * inserting one row per item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Security.Cryptography;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Couche DAL spécifique (SQL) aux utilisateurs CFGIP : identification, applications, rôles globaux,
    /// rôles par entreprise et par établissement, lien avec la personne physique (tiers) de l'utilisateur.
    /// Toutes les lectures et écritures portent sur le domaine du contexte courant.
    /// </summary>
    public static class UtilisateursDalSql
    {
        #region Constantes

        private const string ParamListeUtilisateurId = "@ListeUtilisateurId";
        private const string ParamListeTiersId = "@ListeTiersId";
        private const string ParamListeCodeUtilisateurAExclure = "@ListeCodeUtilisateurAExclure";
        private const string ParamListeApplicationId = "@ListeApplicationId";
        /// <summary>
        /// Alias of the 0/1 column computed by the company-role query in CompleterUtilisateurs. The
        /// reader looks the value up by this same name, so the SQL and the read must keep sharing
        /// the constant.
        /// </summary>
        private const string ColonneEstEtablissement = "EstEtablissement";

        #endregion

        #region Lecture des utilisateurs

        /// <summary>
        /// Liste les utilisateurs du domaine liés à l'une des applications données, avec le contenu demandé.
        /// Les utilisateurs techniques n'en font pas partie (voir <see cref="LireListeUtilisateurTechnique"/>).
        /// </summary>
        /// <param name="applicationsConcernees">Applications (Aucune : toutes)</param>
        /// <param name="criteres">Contenu à charger</param>
        /// <param name="domaineId">Domaine des utilisateurs</param>
        /// <param name="filtreSurUtilisateursInterne">Vrai : seuls les utilisateurs liés à un collaborateur</param>
        /// <returns>BusinessResult contenant la liste des utilisateurs</returns>
        internal static BusinessResult<List<Utilisateur>> LireListeUtilisateurs(Application applicationsConcernees, ContenuUtilisateur criteres, int domaineId, bool filtreSurUtilisateursInterne)
        {
            // The query keeps users of the given domain that are not technical and are linked to
            // at least one of the applications. With Aucune the EXISTS still requires a link to
            // some application, so a user with no application link at all is never listed here.
            BusinessResult<List<Utilisateur>> br = new BusinessResult<List<Utilisateur>>();
            string requete = GetSqlSelectUtilisateur()
                + " WHERE " + DbDescription.CFGIP.Utilisateur.DomaineId.GetSqlName("U") + " = " + DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName
                + " AND " + GetSqlConditionNonTechnique()
                + " AND " + GetSqlConditionExisteApplication(applicationsConcernees);
            // Un utilisateur interne est un utilisateur lié à un collaborateur ; les autres sont externes.
            if (filtreSurUtilisateursInterne)
            {
                // The added EXISTS goes through the person link to the collaborator table, so
                // users whose linked person is not a collaborator, or who have no person link, are
                // dropped. It correlates on U's own columns and needs no extra parameter.
                requete += " AND " + GetSqlConditionEstCollaborateur();
            }

            // This session is opened from br alone, without a connection argument, unlike the
            // readers that take a ConnectBase. Every later step tests br.IsSuccess before going
            // on.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domaineId);
                    // Binds @ListeApplicationId only when the filter is not Aucune, matching the
                    // clause GetSqlConditionExisteApplication put into the query text.
                    SetParamApplication(commande, applicationsConcernees);
                    br.Value = LireUtilisateurs(commande);
                }

                // Content is loaded only after the base rows were read successfully.
                // CompleterUtilisateurs runs its own queries on the same session and fills the
                // users held in br.Value in place, so nothing has to be reassigned afterwards.
                if (br.IsSuccess)
                {
                    CompleterUtilisateurs(session, br.Value, applicationsConcernees, criteres, domaineId);
                }

                if (br.IsSuccess)
                {
                    // Complete is reached only when every step left br successful; a failed
                    // content query leaves the session uncompleted even though the base rows were
                    // read.
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Lit la liste des utilisateurs techniques du domaine (identification seule).
        /// </summary>
        /// <param name="domaineId">Domaine des utilisateurs</param>
        /// <returns>BusinessResult contenant la liste des utilisateurs techniques</returns>
        internal static BusinessResult<List<Utilisateur>> LireListeUtilisateurTechnique(int domaineId)
        {
            // Technical users are selected by their flag alone: there is no application condition
            // and no content loading, so the returned users carry only their identification. The
            // flag must equal 1 here, while the non-technical condition used elsewhere treats null
            // as 0, so a null flag puts a user in neither list of technical users.
            BusinessResult<List<Utilisateur>> br = new BusinessResult<List<Utilisateur>>();
            string requete = GetSqlSelectUtilisateur()
                + " WHERE " + DbDescription.CFGIP.Utilisateur.DomaineId.GetSqlName("U") + " = " + DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName
                + " AND " + DbDescription.CFGIP.Utilisateur.EstUtilisateurTechnique.GetSqlName("U") + " = 1";

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domaineId);
                    br.Value = LireUtilisateurs(commande);
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Lit un utilisateur lié à au moins une application du domaine, avec le contenu demandé.
        /// </summary>
        /// <returns>BusinessResult contenant l'utilisateur (null s'il n'existe pas)</returns>
        internal static BusinessResult<Utilisateur> LireUtilisateur(Guid utilisateurId, ContenuUtilisateur contenuACharger, ConnectBase connexion)
        {
            // Requires a link to at least one application (avecApplication true) and loads content
            // across all applications, since Aucune means no application filter for both the
            // EXISTS and the content queries.
            return LireUtilisateur(utilisateurId, Application.Aucune, contenuACharger, true, connexion);
        }

        /// <summary>
        /// Lit un utilisateur lié à l'une des applications données ; le contenu chargé est limité à ces applications.
        /// </summary>
        /// <returns>BusinessResult contenant l'utilisateur (null s'il n'existe pas)</returns>
        internal static BusinessResult<Utilisateur> LireUtilisateurApplication(Guid utilisateurId, Application applicationsConcernees, ContenuUtilisateur contenuACharger, ConnectBase connexion)
        {
            // Same read with a filter: the user must be linked to one of applicationsConcernees,
            // and the loaded applications and roles are restricted to those applications as well.
            return LireUtilisateur(utilisateurId, applicationsConcernees, contenuACharger, true, connexion);
        }

        /// <summary>
        /// Lit un utilisateur du domaine, qu'il soit lié ou non à une application.
        /// </summary>
        /// <returns>BusinessResult contenant l'utilisateur (null s'il n'existe pas)</returns>
        internal static BusinessResult<Utilisateur> LireUtilisateurSansApplication(Guid utilisateurId, ContenuUtilisateur contenuACharger, ConnectBase connexion)
        {
            // avecApplication false drops the EXISTS clause entirely, so a user of the domain with
            // no application link is still returned; content loading then uses no application
            // filter.
            return LireUtilisateur(utilisateurId, Application.Aucune, contenuACharger, false, connexion);
        }

        /// <summary>
        /// Lit les utilisateurs du domaine dont les identifiants sont donnés, avec le contenu demandé.
        /// </summary>
        /// <returns>BusinessResult contenant les utilisateurs trouvés</returns>
        internal static BusinessResult<IEnumerable<Utilisateur>> LireListeUtilisateur(IEnumerable<Guid> listeUtilisateurId, ContenuUtilisateur contenuACharger, ConnectBase connexion)
        {
            // Ids are made distinct before filling the table parameter. The INNER JOIN on
            // @ListeUtilisateurId restricts users to the list, and ids unknown in the domain
            // simply yield no row. Unlike the single reads, no application or technical condition
            // is applied, so technical users in the list are returned too.
            BusinessResult<IEnumerable<Utilisateur>> br = new BusinessResult<IEnumerable<Utilisateur>>();
            DataAccessTableParameterGuid parametreListe = CreerParametreListe(ParamListeUtilisateurId, listeUtilisateurId.Distinct());
            string requete = GetSqlSelectUtilisateur()
                + " INNER JOIN " + ParamListeUtilisateurId + " L ON L.[Value] = " + DbDescription.CFGIP.Utilisateur.Id.GetSqlName("U")
                + " WHERE " + DbDescription.CFGIP.Utilisateur.DomaineId.GetSqlName("U") + " = " + DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                List<Utilisateur> utilisateurs;
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(parametreListe);
                    // The domain comes from ServiceContext.Current rather than from an argument,
                    // and the same value is passed on to CompleterUtilisateurs so both steps stay
                    // in one domain.
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    utilisateurs = LireUtilisateurs(commande);
                }

                if (br.IsSuccess)
                {
                    CompleterUtilisateurs(session, utilisateurs, Application.Aucune, contenuACharger, ServiceContext.Current.DomainId);
                    // br.Value is set only after a successful read and completion of content; on
                    // failure it keeps its default.
                    br.Value = utilisateurs;
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Lit un utilisateur du domaine courant.
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur</param>
        /// <param name="applicationsConcernees">Applications (Aucune : toutes)</param>
        /// <param name="contenuACharger">Contenu à charger</param>
        /// <param name="avecApplication">Vrai : l'utilisateur doit être lié à l'une des applications</param>
        /// <param name="connexion">Connexion en cours</param>
        private static BusinessResult<Utilisateur> LireUtilisateur(Guid utilisateurId, Application applicationsConcernees, ContenuUtilisateur contenuACharger, bool avecApplication, ConnectBase connexion)
        {
            // One query serves the three public single-user reads: domain and id are always
            // tested, the application EXISTS only when avecApplication is true.
            BusinessResult<Utilisateur> br = new BusinessResult<Utilisateur>();
            string requete = GetSqlSelectUtilisateur()
                + " WHERE " + DbDescription.CFGIP.Utilisateur.DomaineId.GetSqlName("U") + " = " + DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName
                + " AND " + DbDescription.CFGIP.Utilisateur.Id.GetSqlName("U") + " = " + DbDescription.CFGIP.Utilisateur.Id.ParameterName;
            if (avecApplication)
            {
                requete += " AND " + GetSqlConditionExisteApplication(applicationsConcernees);
            }

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                List<Utilisateur> utilisateurs;
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateurId);
                    // The application parameter is bound under the same avecApplication test as
                    // the clause above, so the parameter and the SQL that names it stay paired.
                    if (avecApplication)
                    {
                        SetParamApplication(commande, applicationsConcernees);
                    }
                    utilisateurs = LireUtilisateurs(commande);
                }

                // When no row matches, br stays successful and Value stays null, which is how
                // callers learn that the user does not exist. Content is loaded for all rows read,
                // but only the first user is returned.
                if (br.IsSuccess && utilisateurs.Count > 0)
                {
                    CompleterUtilisateurs(session, utilisateurs, applicationsConcernees, contenuACharger, ServiceContext.Current.DomainId);
                    br.Value = utilisateurs[0];
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Lit les utilisateurs renvoyés par la commande.
        /// </summary>
        private static List<Utilisateur> LireUtilisateurs(DataAccessCommand commande)
        {
            // Reads every row of the command, in order, into new users. All callers build their
            // query from GetSqlSelectUtilisateur, so the columns RemplirUtilisateur reads are
            // always present.
            List<Utilisateur> utilisateurs = new List<Utilisateur>();
            using (DataAccessReaderResult reader = commande.ExecuteReader())
            {
                while (reader.Read())
                {
                    utilisateurs.Add(RemplirUtilisateur(reader));
                }
            }
            return utilisateurs;
        }

        /// <summary>
        /// Remplit un utilisateur et son identification (sans le mot de passe) depuis la ligne lue.
        /// </summary>
        private static Utilisateur RemplirUtilisateur(DataAccessReaderResult reader)
        {
            // Columns match GetSqlSelectUtilisateur. A null consultation or technical flag reads
            // as false, and ObjectId and expiry date stay null when absent. Applications, Roles
            // and the two role lists are left unset here and are filled later by
            // CompleterUtilisateurs only for the content requested.
            return new Utilisateur
            {
                Id = reader.GetGuidValue(DbDescription.CFGIP.Utilisateur.Id),
                Identification = new IdentificationUtilisateur
                {
                    Login = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Login),
                    Email = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Email),
                    Nom = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Nom),
                    Prenom = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Prenom),
                    EstConsultationSeule = reader.GetValue(DbDescription.CFGIP.Utilisateur.EstConsultationSeule, false),
                    AzureLanlavikObjectId = reader.GetNullableValue<Guid>(DbDescription.CFGIP.Utilisateur.AzureLanlavikObjectId),
                    EstUtilisateurTechniqe = reader.GetValue(DbDescription.CFGIP.Utilisateur.EstUtilisateurTechnique, false),
                    DateExpiration = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.Utilisateur.DateExpiration)
                }
            };
        }

        /// <summary>
        /// Charge le contenu demandé (applications, rôles, rôles entreprise, rôles établissement) des utilisateurs,
        /// limité aux applications données (Aucune : toutes).
        /// </summary>
        private static void CompleterUtilisateurs(CFGIPDataAccessSession session, List<Utilisateur> utilisateurs, Application applicationsConcernees, ContenuUtilisateur contenu, int domaineId)
        {
            // An empty list returns at once, so no link query ever runs with an empty
            // @ListeUtilisateurId.
            if (utilisateurs.Count == 0)
            {
                return;
            }

            // The dictionary maps each id to the user object that link rows are attached to.
            // GroupBy with First lets a list holding the same id twice build without a
            // duplicate-key error; rows for that id then go to the first of those objects. The
            // table parameter is built once from the distinct keys and reused by all three link
            // queries.
            Dictionary<Guid, Utilisateur> dicoUtilisateurs = utilisateurs.GroupBy(u => u.Id).ToDictionary(g => g.Key, g => g.First());
            DataAccessTableParameterGuid parametreListe = CreerParametreListe(ParamListeUtilisateurId, dicoUtilisateurs.Keys);

            // Every user's Applications list is reset to empty first, so a user without any link
            // row ends with an empty list rather than null or a previous value.
            if ((contenu & ContenuUtilisateur.Applications) == ContenuUtilisateur.Applications)
            {
                foreach (Utilisateur utilisateur in utilisateurs)
                {
                    utilisateur.Applications = new List<Application>();
                }
                string requete = string.Format(CultureInfo.InvariantCulture,
                    "SELECT UA.{1}, UA.{2} FROM {0} UA INNER JOIN {3} L ON L.[Value] = UA.{1} WHERE UA.{4} = {5}",
                    DbDescription.CFGIP.UtilisateurApplication.SqlName,
                    DbDescription.CFGIP.UtilisateurApplication.UtilisateurId.SqlName,
                    DbDescription.CFGIP.UtilisateurApplication.ApplicationId.SqlName,
                    ParamListeUtilisateurId,
                    DbDescription.CFGIP.UtilisateurApplication.DomaineId.SqlName,
                    DbDescription.CFGIP.UtilisateurApplication.DomaineId.ParameterName);
                // With a filter, only links to the requested applications are read. The
                // application id column holds the code produced by GetDataValue, which
                // GetValueOfEnum turns back into the enum value on reading.
                if (applicationsConcernees != Application.Aucune)
                {
                    requete += " AND UA." + DbDescription.CFGIP.UtilisateurApplication.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
                }
                LireLiensUtilisateurs(session, requete, parametreListe, applicationsConcernees, domaineId, reader =>
                {
                    // The dictionary lookup cannot miss: the join on the table parameter only
                    // returns rows of listed users. The Contains test keeps a code read twice from
                    // adding the same application twice.
                    Utilisateur utilisateur = dicoUtilisateurs[reader.GetGuidValue(DbDescription.CFGIP.UtilisateurApplication.UtilisateurId)];
                    Application application = EnumHelper.GetValueOfEnum<Application>(reader.GetStringValue(DbDescription.CFGIP.UtilisateurApplication.ApplicationId));
                    if (!utilisateur.Applications.Contains(application))
                    {
                        utilisateur.Applications.Add(application);
                    }
                });
            }

            // Global roles come from GetSqlLireRoles, which joins the role table so that the
            // application filter can apply to each role's own application.
            if ((contenu & ContenuUtilisateur.Roles) == ContenuUtilisateur.Roles)
            {
                foreach (Utilisateur utilisateur in utilisateurs)
                {
                    utilisateur.Roles = new List<Guid>();
                }
                string requete = GetSqlLireRoles(applicationsConcernees);
                LireLiensUtilisateurs(session, requete, parametreListe, applicationsConcernees, domaineId, reader =>
                {
                    // Role ids are added once per user; a role returned on two rows is kept a
                    // single time.
                    Utilisateur utilisateur = dicoUtilisateurs[reader.GetGuidValue(DbDescription.CFGIP.UtilisateurRole.UtilisateurId)];
                    Guid roleId = reader.GetGuidValue(DbDescription.CFGIP.UtilisateurRole.RoleId);
                    if (!utilisateur.Roles.Contains(roleId))
                    {
                        utilisateur.Roles.Add(roleId);
                    }
                });
            }

            // Both flags are read once. One query serves both kinds of role, and each row is
            // routed by its EstEtablissement column.
            bool avecRolesEntreprise = (contenu & ContenuUtilisateur.RolesEntreprise) == ContenuUtilisateur.RolesEntreprise;
            bool avecRolesEtablissement = (contenu & ContenuUtilisateur.RolesEtablissement) == ContenuUtilisateur.RolesEtablissement;
            if (avecRolesEntreprise || avecRolesEtablissement)
            {
                // Only the lists of the requested kinds are reset; a kind not requested keeps
                // whatever the user object already held.
                foreach (Utilisateur utilisateur in utilisateurs)
                {
                    utilisateur.RolesEntreprise = avecRolesEntreprise ? new List<RoleEntreprise>() : utilisateur.RolesEntreprise;
                    utilisateur.RolesEtablissement = avecRolesEtablissement ? new List<RoleEntreprise>() : utilisateur.RolesEtablissement;
                }
                // Les liens de l'utilisateur avec une entreprise ou un établissement (tiers), avec leurs rôles des applications
                // concernées ; le tiers est un établissement quand il figure parmi les établissements du domaine.
                string requete = string.Format(CultureInfo.InvariantCulture,
                    "SELECT URE.{1}, URE.{2}, RURE.{3}, CASE WHEN {4} THEN 1 ELSE 0 END AS {5} FROM {0} URE"
                    + " INNER JOIN {6} L ON L.[Value] = URE.{1}"
                    + " LEFT JOIN ({7} RURE INNER JOIN {8} R ON R.{9} = RURE.{10} AND R.{11} = RURE.{3}{12})"
                    + " ON RURE.{10} = URE.{13} AND RURE.{14} = URE.{1} AND RURE.{15} = URE.{2}"
                    + " WHERE URE.{13} = {16}",
                    DbDescription.CFGIP.UtilisateurRoleEntreprise.SqlName,
                    DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId.SqlName,
                    DbDescription.CFGIP.UtilisateurRoleEntreprise.EntrepriseTiersId.SqlName,
                    DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.RoleId.SqlName,
                    GetSqlConditionEstEtablissement("URE", true),
                    ColonneEstEtablissement,
                    ParamListeUtilisateurId,
                    DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.SqlName,
                    DbDescription.CFGIP.Role.SqlName,
                    DbDescription.CFGIP.Role.DomaineId.SqlName,
                    DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.DomaineId.SqlName,
                    DbDescription.CFGIP.Role.Id.SqlName,
                    applicationsConcernees == Application.Aucune ? string.Empty : " AND R." + DbDescription.CFGIP.Role.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")",
                    DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.SqlName,
                    DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.UtilisateurId.SqlName,
                    DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.EntrepriseTiersId.SqlName,
                    DbDescription.CFGIP.UtilisateurApplication.DomaineId.ParameterName);
                // The nested LEFT JOIN (RURE INNER JOIN R) keeps one row per company link even
                // when the link has no role, or only roles outside the applications: RoleId is
                // then null. A link with two matching roles gives two rows. The query names
                // UtilisateurApplication's domain parameter explicitly, which is the one
                // LireLiensUtilisateurs binds.
                LireLiensUtilisateurs(session, requete, parametreListe, applicationsConcernees, domaineId, reader =>
                {
                    Utilisateur utilisateur = dicoUtilisateurs[reader.GetGuidValue(DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId)];
                    // The CASE yields 1 when the tiers is found among the domain's establishments,
                    // else 0. A row is kept only if its kind was requested; with RolesEntreprise
                    // alone, for example, every establishment row is skipped.
                    bool estEtablissement = reader.GetValue<int>(ColonneEstEtablissement) == 1;
                    if (estEtablissement ? avecRolesEtablissement : avecRolesEntreprise)
                    {
                        // A null RoleId still creates the entry for the tiers, with an empty Roles
                        // list, so a link without any role stays visible to the caller.
                        AjouterRoleEntreprise(estEtablissement ? utilisateur.RolesEtablissement : utilisateur.RolesEntreprise,
                            reader.GetGuidValue(DbDescription.CFGIP.UtilisateurRoleEntreprise.EntrepriseTiersId),
                            reader.GetNullableValue<Guid>(DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.RoleId));
                    }
                });
            }
        }

        /// <summary>
        /// Ajoute le rôle à l'entrée de l'entreprise (ou de l'établissement) dans la liste, créée au besoin.
        /// </summary>
        private static void AjouterRoleEntreprise(List<RoleEntreprise> rolesEntreprise, Guid entrepriseTiersId, Guid? roleId)
        {
            // Looks the entry up by tiers id so that several rows for one tiers merge into one
            // RoleEntreprise. Rows (T1, R1), (T1, R2), (T1, null) give one entry for T1 with roles
            // R1 and R2; a repeated role is not added again.
            RoleEntreprise roleEntreprise = rolesEntreprise.FirstOrDefault(r => r.EntrepriseTiersId == entrepriseTiersId);
            if (roleEntreprise == null)
            {
                roleEntreprise = new RoleEntreprise { EntrepriseTiersId = entrepriseTiersId, Roles = new List<Guid>() };
                rolesEntreprise.Add(roleEntreprise);
            }
            if (roleId.HasValue && !roleEntreprise.Roles.Contains(roleId.Value))
            {
                roleEntreprise.Roles.Add(roleId.Value);
            }
        }

        /// <summary>
        /// Exécute une requête de lecture des liens des utilisateurs de la liste et traite chaque ligne.
        /// </summary>
        private static void LireLiensUtilisateurs(CFGIPDataAccessSession session, string requete, DataAccessTableParameterGuid parametreListe, Application applicationsConcernees, int domaineId, Action<DataAccessReaderResult> traiterLigne)
        {
            // Binds the parameters every link query may use: the user list, the domain under
            // UtilisateurApplication's parameter name, and the application list when the filter is
            // set. Each row is handed to traiterLigne while the reader is open, so the callback
            // only reads the current row.
            using (DataAccessCommand commande = session.CreateSqlCommand(requete))
            {
                commande.SetParam(parametreListe);
                commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.DomaineId, domaineId);
                SetParamApplication(commande, applicationsConcernees);
                using (DataAccessReaderResult reader = commande.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        traiterLigne(reader);
                    }
                }
            }
        }

        /// <summary>
        /// Requête de lecture des rôles globaux des utilisateurs de la liste, limités aux rôles des applications données.
        /// </summary>
        private static string GetSqlLireRoles(Application applicationsConcernees)
        {
            // The INNER JOIN to the role table drops user-role rows whose role is not found in the
            // same domain, even with no application filter. The domain parameter named here is
            // UtilisateurRole's, while LireLiensUtilisateurs binds UtilisateurApplication's; this
            // rests on the shared naming stated on EnregistrerLiens.
            string requete = string.Format(CultureInfo.InvariantCulture,
                "SELECT T.{1}, T.{2} FROM {0} T INNER JOIN {3} L ON L.[Value] = T.{1} INNER JOIN {4} R ON R.{5} = T.{6} AND R.{7} = T.{2} WHERE T.{6} = {8}",
                DbDescription.CFGIP.UtilisateurRole.SqlName,
                DbDescription.CFGIP.UtilisateurRole.UtilisateurId.SqlName,
                DbDescription.CFGIP.UtilisateurRole.RoleId.SqlName,
                ParamListeUtilisateurId,
                DbDescription.CFGIP.Role.SqlName,
                DbDescription.CFGIP.Role.DomaineId.SqlName,
                DbDescription.CFGIP.UtilisateurRole.DomaineId.SqlName,
                DbDescription.CFGIP.Role.Id.SqlName,
                DbDescription.CFGIP.UtilisateurRole.DomaineId.ParameterName);
            // The filter applies to the role's application, not to the user's application links,
            // so a role is read only if it belongs to a concerned application.
            if (applicationsConcernees != Application.Aucune)
            {
                requete += " AND R." + DbDescription.CFGIP.Role.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
            }
            return requete;
        }

        /// <summary>
        /// Lit les applications auxquelles l'utilisateur est lié dans le domaine.
        /// </summary>
        /// <returns>Les applications de l'utilisateur</returns>
        internal static IEnumerable<Application> LireApplicationsPourUnUtilisateur(Guid utilisateurId, int domaineId, ConnectBase connexion, BusinessResult br)
        {
            // Unlike the other readers, this one returns the list itself and reports errors only
            // through the br passed in; on failure the list holds whatever was read before. Codes
            // read twice are kept once.
            List<Application> applications = new List<Application>();
            string requete = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.UtilisateurApplication, DbDescription.CFGIP.UtilisateurApplication.ApplicationId)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.UtilisateurApplication.DomaineId, DbDescription.CFGIP.UtilisateurApplication.UtilisateurId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.DomaineId, domaineId);
                    commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.UtilisateurId, utilisateurId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Application application = EnumHelper.GetValueOfEnum<Application>(reader.GetStringValue(DbDescription.CFGIP.UtilisateurApplication.ApplicationId));
                            if (!applications.Contains(application))
                            {
                                applications.Add(application);
                            }
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return applications;
        }

        #endregion

        #region Identifiants et existence

        /// <summary>
        /// Charge les identifiants de l'utilisateur du domaine ayant le login donné, et ceux du collaborateur associé s'il existe.
        /// </summary>
        /// <returns>BusinessResult contenant les identifiants (null si le login est inconnu)</returns>
        internal static BusinessResult<IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login)
        {
            // Left joins keep a user who has no person link or whose person is not a collaborator:
            // IdCollaborateur is then null and the code is read from a null column. The login is
            // compared within the current domain only.
            BusinessResult<IdentifiantsUtilisateurAuthentifie> br = new BusinessResult<IdentifiantsUtilisateurAuthentifie>();
            string requete = string.Format(CultureInfo.InvariantCulture,
                "SELECT U.{1}, U.{2}, C.{4}, C.{5} FROM {0} U LEFT JOIN {3} PPU ON PPU.{6} = U.{7} AND PPU.{8} = U.{1} LEFT JOIN {9} C ON C.{10} = PPU.{6} AND C.{4} = PPU.{11} WHERE U.{7} = {12} AND U.{2} = {13}",
                DbDescription.CFGIP.Utilisateur.SqlName,
                DbDescription.CFGIP.Utilisateur.Id.SqlName,
                DbDescription.CFGIP.Utilisateur.Login.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.SqlName,
                DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.Collaborateur.Code.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.Utilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.SqlName,
                DbDescription.CFGIP.Collaborateur.SqlName,
                DbDescription.CFGIP.Collaborateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName,
                DbDescription.CFGIP.Utilisateur.Login.ParameterName);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.Login, login);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        // Only the first row is read. For an unknown login br.Value stays null
                        // while br remains successful.
                        if (reader.Read())
                        {
                            br.Value = new IdentifiantsUtilisateurAuthentifie
                            {
                                IdUtilisateur = reader.GetGuidValue(DbDescription.CFGIP.Utilisateur.Id),
                                Login = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Login),
                                IdCollaborateur = reader.GetNullableValue<Guid>(DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId),
                                CodeCollaborateur = reader.GetStringValue(DbDescription.CFGIP.Collaborateur.Code)
                            };
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Récupère l'identifiant de la personne physique collaborateur associée à l'utilisateur.
        /// </summary>
        /// <returns>BusinessResult contenant l'id du collaborateur (Guid.Empty s'il n'y en a pas)</returns>
        internal static BusinessResult<Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(Guid idUtilisateur, ConnectBase connexion)
        {
            // The inner join on the collaborator table means a user linked to a person who is not
            // a collaborator gives no row. GetValueOrDefault then turns the absent value into
            // Guid.Empty, which callers take as no collaborator.
            BusinessResult<Guid> br = new BusinessResult<Guid>();
            string requete = string.Format(CultureInfo.InvariantCulture,
                "SELECT C.{1} FROM {0} PPU INNER JOIN {2} C ON C.{3} = PPU.{4} AND C.{1} = PPU.{5} WHERE PPU.{4} = {6} AND PPU.{7} = {8}",
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.SqlName,
                DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.Collaborateur.SqlName,
                DbDescription.CFGIP.Collaborateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.ParameterName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.ParameterName);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId, idUtilisateur);
                    br.Value = commande.ExecuteScalar().CommandResultAsGuid.GetValueOrDefault();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Indique si un utilisateur du domaine a l'identifiant donné.
        /// </summary>
        internal static BusinessResult<bool> UtilisateurExiste(Guid idUtilisateur, ConnectBase connexion)
        {
            // COUNT over domain and id: Compter binds the domain, this lambda binds the id, and
            // the result is true when the count is above zero.
            string requete = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.Utilisateur, DbDescription.CFGIP.Utilisateur.Id)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Id);
            return Compter(requete, connexion, commande => commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, idUtilisateur));
        }

        /// <summary>
        /// Indique si un utilisateur du domaine a le code (login) donné.
        /// </summary>
        internal static BusinessResult<bool> CodeUtilisateurExiste(string code, ConnectBase connexion)
        {
            // Same count on the Login column, so the code tested here is the login.
            string requete = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.Utilisateur, DbDescription.CFGIP.Utilisateur.Id)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Login);
            return Compter(requete, connexion, commande => commande.SetParam(DbDescription.CFGIP.Utilisateur.Login, code));
        }

        /// <summary>
        /// Vérifie qu'aucun autre utilisateur du domaine que l'utilisateur courant n'a l'adresse mail donnée.
        /// </summary>
        internal static BusinessResult VerifieUniciteMailUtilisateur(string email)
        {
            // If the context user id is not a Guid, TryParse leaves Guid.Empty in the variable, so
            // the not-equal condition excludes no existing user and every user with this email
            // counts.
            BusinessResult br = new BusinessResult();
            Guid utilisateurCourantId;
            Guid.TryParse(ServiceContext.Current.UserId, out utilisateurCourantId);
            string requete = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.Utilisateur, DbDescription.CFGIP.Utilisateur.Id)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Email);
            // Appends a not-equal test on the id to the WHERE built on domain and email, so the
            // current user's own row is not counted as a duplicate of itself.
            requete = WhereQueryHelper.AddParamConditionToWhereClause(requete, DbDescription.CFGIP.Utilisateur.Id, SQLComparisonOperator.NotEqualTo);

            BusinessResult<bool> existe = Compter(requete, null, commande =>
            {
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Email, email);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateurCourantId);
            });
            // The count's result is merged into br first; the duplicate error is added only when
            // the count itself succeeded and found another user, so a failed count is reported as
            // that failure and not as a used email.
            br.Merge(existe);
            if (br.IsSuccess && existe.Value)
            {
                br.AddError(BusinessErrorKindsCFGIP.LoginDejaUtilise, "CFGIP.Common.AnnuaireErreurs.PlusieursUtilisateursAvecUpn", email);
            }
            return br;
        }

        /// <summary>
        /// Indique si l'utilisateur a une licence en consultation seule.
        /// </summary>
        internal static BusinessResult<bool> EstUtilisateurEnConsultationSeule(Guid utilisateurId)
        {
            // With no matching user br.Value stays false, the same as a user without the flag; a
            // null column also reads as false.
            BusinessResult<bool> br = new BusinessResult<bool>();
            string requete = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.Utilisateur, DbDescription.CFGIP.Utilisateur.EstConsultationSeule)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Id);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateurId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            br.Value = reader.GetValue(DbDescription.CFGIP.Utilisateur.EstConsultationSeule, false);
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Nombre d'utilisateurs (hors utilisateurs techniques) liés à l'une des applications données.
        /// </summary>
        internal static BusinessResult<int> ObtenirNombreUtilisateurs(IEnumerable<Application> applicationsConcernees)
        {
            // Null for both extra filters: no consultation condition and no exclusion.
            return ObtenirNombreUtilisateurs(applicationsConcernees, null, null);
        }

        /// <summary>
        /// Nombre d'utilisateurs (hors utilisateurs techniques) liés à l'une des applications données,
        /// filtrés sur la consultation seule (si elle est donnée), hors codes exclus.
        /// </summary>
        internal static BusinessResult<int> ObtenirNombreUtilisateurs(IEnumerable<Application> applicationsConcernees, bool? estConsultationSeule, List<string> listeCodeUtilisateurAExclure)
        {
            BusinessResult<int> br = new BusinessResult<int>();
            // The list is folded into one flag value with OR: two applications give their union,
            // while a null or empty list gives Aucune, which removes the application filter but
            // still requires a link to some application.
            Application applications = (applicationsConcernees ?? Enumerable.Empty<Application>()).Aggregate(Application.Aucune, (cumul, application) => cumul | application);
            string requete = "SELECT COUNT(" + DbDescription.CFGIP.Utilisateur.Id.GetSqlName("U") + ") FROM " + DbDescription.CFGIP.Utilisateur.SqlName + " U"
                + " WHERE " + DbDescription.CFGIP.Utilisateur.DomaineId.GetSqlName("U") + " = " + DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName
                + " AND " + GetSqlConditionNonTechnique()
                + " AND " + GetSqlConditionExisteApplication(applications);
            // ISNULL maps a null flag to 0, so asking for false also counts users whose flag is
            // null.
            if (estConsultationSeule.HasValue)
            {
                requete += " AND ISNULL(" + DbDescription.CFGIP.Utilisateur.EstConsultationSeule.GetSqlName("U") + ", 0) = " + DbDescription.CFGIP.Utilisateur.EstConsultationSeule.ParameterName;
            }
            // An empty exclusion list is treated like null, so the NOT IN clause and its table
            // parameter are added together only when there is at least one code to exclude.
            bool avecExclusions = listeCodeUtilisateurAExclure != null && listeCodeUtilisateurAExclure.Count > 0;
            if (avecExclusions)
            {
                requete += " AND " + DbDescription.CFGIP.Utilisateur.Login.GetSqlName("U") + " NOT IN (SELECT [Value] FROM " + ParamListeCodeUtilisateurAExclure + ")";
            }

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    SetParamApplication(commande, applications);
                    if (estConsultationSeule.HasValue)
                    {
                        commande.SetParam(DbDescription.CFGIP.Utilisateur.EstConsultationSeule, estConsultationSeule.Value);
                    }
                    if (avecExclusions)
                    {
                        DataAccessTableParameterString parametreCodes = new DataAccessTableParameterString(ParamListeCodeUtilisateurAExclure);
                        foreach (string code in listeCodeUtilisateurAExclure)
                        {
                            parametreCodes.AddLine(code);
                        }
                        commande.SetParam(parametreCodes);
                    }
                    // A null scalar is counted as 0.
                    br.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Exécute une requête de comptage sur le domaine courant : vrai si elle compte au moins une ligne.
        /// </summary>
        private static BusinessResult<bool> Compter(string requete, ConnectBase connexion, Action<DataAccessCommand> setParams)
        {
            // Binds Utilisateur's domain parameter itself, so every query passed in must use that
            // parameter name for its domain test; setParams adds the rest. The result is true for
            // any positive count.
            BusinessResult<bool> br = new BusinessResult<bool>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    setParams(commande);
                    br.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        #endregion

        #region Lien utilisateur / tiers

        /// <summary>
        /// Obtient l'id de l'utilisateur lié au tiers (personne physique) donné, Guid.Empty s'il n'y en a pas.
        /// </summary>
        internal static BusinessResult<Guid> LireUtilisateurIdPourTiersId(Guid tiersId, ConnectBase connexion)
        {
            // ExecuteScalar gives a single value, taken from the first row; with no link,
            // GetValueOrDefault returns Guid.Empty.
            BusinessResult<Guid> br = new BusinessResult<Guid>();
            string requete = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur, DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId, DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId, tiersId);
                    br.Value = commande.ExecuteScalar().CommandResultAsGuid.GetValueOrDefault();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Obtient le dictionnaire tiersId / utilisateurId des tiers donnés qui ont un utilisateur.
        /// </summary>
        internal static BusinessResult<Dictionary<Guid, Guid>> LireListeUtilisateurIdPourTiersId(List<Guid> listeTiersId, ConnectBase connexion)
        {
            // The dictionary is created before the early return, so a null or empty list yields an
            // empty dictionary and runs no query.
            BusinessResult<Dictionary<Guid, Guid>> br = new BusinessResult<Dictionary<Guid, Guid>> { Value = new Dictionary<Guid, Guid>() };
            if (listeTiersId == null || listeTiersId.Count == 0)
            {
                return br;
            }

            string requete = string.Format(CultureInfo.InvariantCulture,
                "SELECT V.{1}, V.{2} FROM {0} V INNER JOIN {3} L ON L.[Value] = V.{1} WHERE V.{4} = {5}",
                DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.SqlName,
                DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId.SqlName,
                ParamListeTiersId,
                DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId.ParameterName);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    // Distinct ids fill the table parameter. The dictionary indexer overwrites, so
                    // if a tiers has several users the last row read is the one kept.
                    commande.SetParam(CreerParametreListe(ParamListeTiersId, listeTiersId.Distinct()));
                    commande.SetParam(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId, ServiceContext.Current.DomainId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            br.Value[reader.GetGuidValue(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId)] =
                                reader.GetGuidValue(DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId);
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Ajoute le lien entre l'utilisateur et le tiers (personne physique) s'il n'existe pas déjà.
        /// </summary>
        internal static BusinessResult AjouteLienUtilisateurTiers(Guid tiersId, Guid utilisateurId, ConnectBase connexion)
        {
            // IF NOT EXISTS makes the call repeatable: two calls for the same domain, tiers and
            // user insert one row. The test covers the whole triple, so the same user can still be
            // linked to another tiers by another call.
            BusinessResult br = new BusinessResult();
            string requete = string.Format(CultureInfo.InvariantCulture,
                "IF NOT EXISTS (SELECT 1 FROM {0} WHERE {1} = {4} AND {2} = {5} AND {3} = {6}) INSERT INTO {0} ({1}, {2}, {3}) VALUES ({4}, {5}, {6})",
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.ParameterName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.ParameterName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.ParameterName);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId, tiersId);
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId, utilisateurId);
                    commande.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        /// <summary>
        /// Supprime le lien entre l'utilisateur et son tiers.
        /// </summary>
        internal static BusinessResult SupprimeLienUtilisateurTiers(Guid utilisateurId, ConnectBase connexion)
        {
            // Deletes every person link of the user in the domain, whatever the tiers; having
            // nothing to delete is not an error.
            BusinessResult br = new BusinessResult();
            string requete = DeleteQueryHelper.CreateDeleteQuery(DbDescription.CFGIP.PersonnePhysiqueUtilisateur,
                WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId, DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId));

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId, utilisateurId);
                    commande.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return br;
        }

        #endregion

        #region Enregistrement des utilisateurs

        /// <summary>
        /// Enregistre les utilisateurs : suppressions, puis ajouts, puis modifications, dans une même transaction.
        /// Le contenu enregistré (identification, applications, rôles) est celui des critères, limité aux applications concernées.
        /// </summary>
        internal static BusinessResult EnregistrerListeUtilisateurs(List<Utilisateur> utilisateursAjoutes, List<Utilisateur> utilisateursModifies, List<Guid> idUtilisateursSupprimes,
            Application applicationsConcernees, ContenuUtilisateur criteres, ConnectBase connexion)
        {
            // Nested calls receive session.Connection so that they run on this session's
            // connection. Deletions go first, so an id present in both the deleted and the added
            // lists ends with a freshly inserted row.
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                if (idUtilisateursSupprimes != null && idUtilisateursSupprimes.Count > 0)
                {
                    br.Merge(SupprimeUtilisateurs(idUtilisateursSupprimes, session.Connection));
                }

                if (utilisateursAjoutes != null)
                {
                    foreach (Utilisateur utilisateur in utilisateursAjoutes)
                    {
                        // The check comes before each user, so a failure while writing the
                        // previous user's content also stops the loop.
                        if (!br.IsSuccess)
                        {
                            break;
                        }
                        AjouterUtilisateur(session, utilisateur);
                        // Content is written only when the insert left br successful.
                        if (br.IsSuccess)
                        {
                            EnregistrerContenuUtilisateur(session, utilisateur, applicationsConcernees, criteres);
                        }
                    }
                }

                // Modifications run only when deletions and additions succeeded;
                // ModifieUtilisateurs returns its own result, which is merged here.
                if (br.IsSuccess && utilisateursModifies != null && utilisateursModifies.Count > 0)
                {
                    br.Merge(ModifieUtilisateurs(utilisateursModifies, criteres, applicationsConcernees, session.Connection));
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Modifie les utilisateurs : identification si les critères la contiennent, puis applications et rôles.
        /// </summary>
        internal static BusinessResult ModifieUtilisateurs(List<Utilisateur> utilisateurs, ContenuUtilisateur contenuUtilisateur, Application application, ConnectBase connexion)
        {
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                foreach (Utilisateur utilisateur in utilisateurs)
                {
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                    // Identification is rewritten only when requested and present; a user sent
                    // with content alone keeps its stored identification.
                    if ((contenuUtilisateur & ContenuUtilisateur.Identification) == ContenuUtilisateur.Identification && utilisateur.Identification != null)
                    {
                        ModifierIdentification(session, utilisateur);
                    }
                    if (br.IsSuccess)
                    {
                        // Applications and roles are replaced according to contenuUtilisateur even
                        // when the identification was not updated.
                        EnregistrerContenuUtilisateur(session, utilisateur, application, contenuUtilisateur);
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Ajoute l'utilisateur s'il n'existe pas encore (son identification), puis enregistre ses applications,
        /// ses rôles, ses rôles entreprise et établissement selon le contenu donné.
        /// </summary>
        internal static void AjouterUtilisateurRoleEntreprise(Utilisateur utilisateur, ContenuUtilisateur contenuUtilisateur, Application application, ConnectBase connexion, BusinessResult br)
        {
            // The existence check runs on this session's connection and the user row is inserted
            // only when missing, so calling again for an existing user only rewrites its content.
            // Errors go into the caller's br; nothing is returned.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                BusinessResult<bool> existe = UtilisateurExiste(utilisateur.Id, session.Connection);
                br.Merge(existe);
                if (br.IsSuccess && !existe.Value)
                {
                    AjouterUtilisateur(session, utilisateur);
                }
                if (br.IsSuccess)
                {
                    EnregistrerContenuUtilisateur(session, utilisateur, application, contenuUtilisateur);
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Enregistre l'utilisateur technique (identification seule, mot de passe déjà encodé).
        /// </summary>
        internal static BusinessResult EnregistrerUtilisateurTechnique(Utilisateur utilisateurTechnique)
        {
            // The flag is forced on so the inserted row is marked technical. A null Identification
            // is left as is, and AjouterUtilisateur then inserts default values.
            if (utilisateurTechnique.Identification != null)
            {
                utilisateurTechnique.Identification.EstUtilisateurTechniqe = true;
            }
            // Application.CFGIP with Identification only: no application, role or company link is
            // written, only the user row.
            return EnregistrerListeUtilisateurs(new List<Utilisateur> { utilisateurTechnique }, null, null, Application.CFGIP, ContenuUtilisateur.Identification, null);
        }

        /// <summary>
        /// Supprime les utilisateurs du domaine, avec leurs rôles, leurs applications et leur lien avec un tiers.
        /// </summary>
        internal static BusinessResult SupprimeUtilisateurs(List<Guid> listeUtilisateurId, ConnectBase connexion)
        {
            BusinessResult br = new BusinessResult();
            if (listeUtilisateurId == null || listeUtilisateurId.Count == 0)
            {
                return br;
            }

            // The shared WHERE template takes the domain column as {0} and the user column as {1}.
            // Each statement ends with a semicolon, so the six deletes run as one batch sharing
            // one set of parameters.
            string condition = " WHERE {0} = " + DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName + " AND {1} IN (SELECT [Value] FROM " + ParamListeUtilisateurId + ");";
            // Link tables are emptied before the user table: role rows on companies, company
            // links, global roles, application links and the person link, then the users
            // themselves, so no link row is left pointing to a removed user.
            string requete = string.Format(CultureInfo.InvariantCulture, "DELETE FROM " + DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.SqlName + condition, DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.DomaineId.SqlName, DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.UtilisateurId.SqlName)
                + string.Format(CultureInfo.InvariantCulture, "DELETE FROM " + DbDescription.CFGIP.UtilisateurRoleEntreprise.SqlName + condition, DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.SqlName, DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId.SqlName)
                + string.Format(CultureInfo.InvariantCulture, "DELETE FROM " + DbDescription.CFGIP.UtilisateurRole.SqlName + condition, DbDescription.CFGIP.UtilisateurRole.DomaineId.SqlName, DbDescription.CFGIP.UtilisateurRole.UtilisateurId.SqlName)
                + string.Format(CultureInfo.InvariantCulture, "DELETE FROM " + DbDescription.CFGIP.UtilisateurApplication.SqlName + condition, DbDescription.CFGIP.UtilisateurApplication.DomaineId.SqlName, DbDescription.CFGIP.UtilisateurApplication.UtilisateurId.SqlName)
                + string.Format(CultureInfo.InvariantCulture, "DELETE FROM " + DbDescription.CFGIP.PersonnePhysiqueUtilisateur.SqlName + condition, DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.SqlName, DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.SqlName)
                + string.Format(CultureInfo.InvariantCulture, "DELETE FROM " + DbDescription.CFGIP.Utilisateur.SqlName + condition, DbDescription.CFGIP.Utilisateur.DomaineId.SqlName, DbDescription.CFGIP.Utilisateur.Id.SqlName);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(CreerParametreListe(ParamListeUtilisateurId, listeUtilisateurId.Distinct()));
                    commande.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Ajoute l'utilisateur (un identifiant lui est donné s'il n'en a pas). Sans mot de passe fourni, il reçoit
        /// le mot de passe vide encodé ; un mot de passe fourni est enregistré tel quel (déjà encodé).
        /// </summary>
        private static void AjouterUtilisateur(CFGIPDataAccessSession session, Utilisateur utilisateur)
        {
            // A missing id is generated here and written back on the object, so
            // EnregistrerContenuUtilisateur and the caller see the new id.
            if (GuidHelper.IsNullOrEmpty(utilisateur.Id))
            {
                utilisateur.Id = Guid.NewGuid();
            }
            // A null Identification is replaced by an empty one, so the row is inserted with empty
            // fields rather than failing on a null access.
            IdentificationUtilisateur identification = utilisateur.Identification ?? new IdentificationUtilisateur();
            string requete = InsertQueryHelper.CreateInsertQuery(DbDescription.CFGIP.Utilisateur,
                DbDescription.CFGIP.Utilisateur.Id,
                DbDescription.CFGIP.Utilisateur.DomaineId,
                DbDescription.CFGIP.Utilisateur.Login,
                DbDescription.CFGIP.Utilisateur.Nom,
                DbDescription.CFGIP.Utilisateur.Prenom,
                DbDescription.CFGIP.Utilisateur.Email,
                DbDescription.CFGIP.Utilisateur.Password,
                DbDescription.CFGIP.Utilisateur.EstAdmin,
                DbDescription.CFGIP.Utilisateur.EstConsultationSeule,
                DbDescription.CFGIP.Utilisateur.EstUtilisateurTechnique,
                DbDescription.CFGIP.Utilisateur.AzureLanlavikObjectId,
                DbDescription.CFGIP.Utilisateur.DateExpiration);

            using (DataAccessCommand commande = session.CreateSqlCommand(requete))
            {
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateur.Id);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Login, identification.Login);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Nom, identification.Nom);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Prenom, identification.Prenom);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Email, identification.Email);
                // The stored password is always an encoded value: without one, the encoded form of
                // an empty password is computed; otherwise the given value is stored unchanged, so
                // callers encode it first, as DonnerMotDePasseAEnregistrer does.
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Password, string.IsNullOrEmpty(identification.Password) ? string.Empty.CryptPassword().EncodePassword() : identification.Password);
                // New users are always inserted as non-administrators; no method here sets that
                // flag.
                commande.SetParam(DbDescription.CFGIP.Utilisateur.EstAdmin, false);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.EstConsultationSeule, identification.EstConsultationSeule);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.EstUtilisateurTechnique, identification.EstUtilisateurTechniqe);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.AzureLanlavikObjectId, identification.AzureLanlavikObjectId);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.DateExpiration, identification.DateExpiration);
                commande.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Modifie l'identification de l'utilisateur (hors mot de passe).
        /// </summary>
        private static void ModifierIdentification(CFGIPDataAccessSession session, Utilisateur utilisateur)
        {
            // The password, the admin and technical flags and the Azure ObjectId are not in the
            // SET list, so this update never changes them. Identification must not be null, which
            // ModifieUtilisateurs checks before calling.
            string requete = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Utilisateur,
                DbDescription.CFGIP.Utilisateur.Login,
                DbDescription.CFGIP.Utilisateur.Nom,
                DbDescription.CFGIP.Utilisateur.Prenom,
                DbDescription.CFGIP.Utilisateur.Email,
                DbDescription.CFGIP.Utilisateur.EstConsultationSeule,
                DbDescription.CFGIP.Utilisateur.DateExpiration)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Id);

            using (DataAccessCommand commande = session.CreateSqlCommand(requete))
            {
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Login, utilisateur.Identification.Login);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Nom, utilisateur.Identification.Nom);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Prenom, utilisateur.Identification.Prenom);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Email, utilisateur.Identification.Email);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.EstConsultationSeule, utilisateur.Identification.EstConsultationSeule);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.DateExpiration, utilisateur.Identification.DateExpiration);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateur.Id);
                commande.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Remplace les applications et les rôles de l'utilisateur par ceux qu'il porte, pour les parties
        /// présentes dans le contenu et dans la limite des applications concernées (Aucune : toutes).
        /// </summary>
        private static void EnregistrerContenuUtilisateur(CFGIPDataAccessSession session, Utilisateur utilisateur, Application applicationsConcernees, ContenuUtilisateur contenu)
        {
            // Replacement is delete then insert. The delete is limited to the concerned
            // applications, so links to other applications survive.
            if ((contenu & ContenuUtilisateur.Applications) == ContenuUtilisateur.Applications)
            {
                string suppression = DeleteQueryHelper.CreateDeleteQuery(DbDescription.CFGIP.UtilisateurApplication,
                    WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.UtilisateurApplication.DomaineId, DbDescription.CFGIP.UtilisateurApplication.UtilisateurId));
                if (applicationsConcernees != Application.Aucune)
                {
                    suppression += " AND " + DbDescription.CFGIP.UtilisateurApplication.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
                }
                // Kept applications exclude Aucune and, under a filter, must share at least one
                // bit with it: with a filter on one application, a link to another is not written.
                // Distinct avoids inserting the same link twice.
                IEnumerable<Application> applications = (utilisateur.Applications ?? new List<Application>())
                    .Where(a => a != Application.Aucune && (applicationsConcernees == Application.Aucune || (a & applicationsConcernees) != 0))
                    .Distinct();
                // Each item becomes an action binding only the application code; EnregistrerLiens
                // binds domain and user itself.
                EnregistrerLiens(session, suppression, applicationsConcernees, utilisateur.Id,
                    InsertQueryHelper.CreateInsertQuery(DbDescription.CFGIP.UtilisateurApplication,
                        DbDescription.CFGIP.UtilisateurApplication.DomaineId,
                        DbDescription.CFGIP.UtilisateurApplication.UtilisateurId,
                        DbDescription.CFGIP.UtilisateurApplication.ApplicationId),
                    applications.Select(a => (Action<DataAccessCommand>)(commande => commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.ApplicationId, a.GetDataValue()))));
            }

            if ((contenu & ContenuUtilisateur.Roles) == ContenuUtilisateur.Roles)
            {
                // Role ids are only made distinct here; the application limit applies to the
                // delete built by GetSqlSupprimerRoles.
                IEnumerable<Guid> roles = (utilisateur.Roles ?? new List<Guid>()).Distinct();
                EnregistrerLiens(session,
                    GetSqlSupprimerRoles(applicationsConcernees),
                    applicationsConcernees, utilisateur.Id,
                    InsertQueryHelper.CreateInsertQuery(DbDescription.CFGIP.UtilisateurRole,
                        DbDescription.CFGIP.UtilisateurRole.DomaineId,
                        DbDescription.CFGIP.UtilisateurRole.UtilisateurId,
                        DbDescription.CFGIP.UtilisateurRole.RoleId),
                    roles.Select(r => (Action<DataAccessCommand>)(commande => commande.SetParam(DbDescription.CFGIP.UtilisateurRole.RoleId, r))));
            }

            if ((contenu & ContenuUtilisateur.RolesEntreprise) == ContenuUtilisateur.RolesEntreprise)
            {
                // false selects companies and true establishments; each call only touches rows of
                // its own kind.
                EnregistrerRolesEntreprise(session, utilisateur.Id, utilisateur.RolesEntreprise, false, applicationsConcernees);
            }

            if ((contenu & ContenuUtilisateur.RolesEtablissement) == ContenuUtilisateur.RolesEtablissement)
            {
                EnregistrerRolesEntreprise(session, utilisateur.Id, utilisateur.RolesEtablissement, true, applicationsConcernees);
            }
        }

        /// <summary>
        /// Remplace les rôles de l'utilisateur sur les entreprises (ou sur les établissements) : suppression de ses rôles des
        /// applications concernées et des liens restés sans rôle, puis un lien par tiers et une ligne par rôle.
        /// </summary>
        private static void EnregistrerRolesEntreprise(CFGIPDataAccessSession session, Guid utilisateurId, List<RoleEntreprise> rolesEntreprise, bool etablissement, Application applicationsConcernees)
        {
            // First statement: deletes the user's role rows on tiers of the requested kind, joined
            // to the role table so that the application filter can test each role's application.
            string suppressionRoles = string.Format(CultureInfo.InvariantCulture,
                "DELETE T FROM {0} T INNER JOIN {1} R ON R.{2} = T.{3} AND R.{4} = T.{5} WHERE T.{3} = {6} AND T.{7} = {8} AND {9}",
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.SqlName,
                DbDescription.CFGIP.Role.SqlName,
                DbDescription.CFGIP.Role.DomaineId.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.DomaineId.SqlName,
                DbDescription.CFGIP.Role.Id.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.RoleId.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.DomaineId.ParameterName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.UtilisateurId.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.UtilisateurId.ParameterName,
                GetSqlConditionEstEtablissement("T", etablissement));
            if (applicationsConcernees != Application.Aucune)
            {
                suppressionRoles += " AND R." + DbDescription.CFGIP.Role.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
            }
            // Second statement, joined after a semicolon: removes the user's links of that kind
            // that no longer have any role row. A link still holding a role of another application
            // survives.
            string suppressionLiens = string.Format(CultureInfo.InvariantCulture,
                "; DELETE T FROM {0} T WHERE T.{1} = {2} AND T.{3} = {4} AND {5} AND NOT EXISTS (SELECT 1 FROM {6} X WHERE X.{7} = T.{1} AND X.{8} = T.{3} AND X.{9} = T.{10})",
                DbDescription.CFGIP.UtilisateurRoleEntreprise.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.ParameterName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId.ParameterName,
                GetSqlConditionEstEtablissement("T", etablissement),
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.DomaineId.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.UtilisateurId.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.EntrepriseTiersId.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.EntrepriseTiersId.SqlName);
            // Per couple, the link is inserted once per tiers, guarded by IF NOT EXISTS because
            // several couples share a tiers; the role row is inserted only when the role parameter
            // is not null. The placeholders use UtilisateurRoleEntreprise's parameter names while
            // binding goes through RoleUtilisateurRoleEntreprise's fields, which rests on the
            // shared naming.
            string insertion = string.Format(CultureInfo.InvariantCulture,
                "IF NOT EXISTS (SELECT 1 FROM {0} WHERE {1} = {4} AND {2} = {5} AND {3} = {6}) INSERT INTO {0} ({1}, {2}, {3}) VALUES ({4}, {5}, {6}); "
                + "IF {8} IS NOT NULL INSERT INTO {7} ({1}, {2}, {3}, {9}) VALUES ({4}, {5}, {6}, {8})",
                DbDescription.CFGIP.UtilisateurRoleEntreprise.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.EntrepriseTiersId.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.ParameterName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.UtilisateurId.ParameterName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.EntrepriseTiersId.ParameterName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.SqlName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.RoleId.ParameterName,
                DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.RoleId.SqlName);

            // Entries T1 with roles R1 and R2 and T2 with none give couples (T1, R1), (T1, R2),
            // (T2, null): one link for T1 with two role rows, and T2's link alone.
            EnregistrerLiens(session, suppressionRoles + suppressionLiens, applicationsConcernees, utilisateurId, insertion,
                DonnerCouplesTiersRole(rolesEntreprise).Select(c => (Action<DataAccessCommand>)(commande =>
                {
                    commande.SetParam(DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.EntrepriseTiersId, c.Key);
                    commande.SetParam(DbDescription.CFGIP.RoleUtilisateurRoleEntreprise.RoleId, c.Value);
                })));
        }

        /// <summary>
        /// Donne les couples (tiers entreprise ou établissement, rôle) distincts portés par la liste ;
        /// un tiers sans rôle donne un couple sans rôle (le lien seul).
        /// </summary>
        private static IEnumerable<KeyValuePair<Guid, Guid?>> DonnerCouplesTiersRole(List<RoleEntreprise> rolesEntreprise)
        {
            // Null entries are skipped, and Distinct on KeyValuePair compares tiers and role, so a
            // role listed twice for one tiers gives a single couple.
            return (rolesEntreprise ?? new List<RoleEntreprise>())
                .Where(r => r != null)
                .SelectMany(r => r.Roles == null || r.Roles.Count == 0
                    ? new[] { new KeyValuePair<Guid, Guid?>(r.EntrepriseTiersId, null) }
                    : r.Roles.Select(role => new KeyValuePair<Guid, Guid?>(r.EntrepriseTiersId, role)))
                .Distinct();
        }

        /// <summary>
        /// Requête de suppression des rôles globaux de l'utilisateur, limitée aux rôles des applications concernées.
        /// </summary>
        private static string GetSqlSupprimerRoles(Application applicationsConcernees)
        {
            // Deletes only rows whose role exists in the domain, since the role table is inner
            // joined; the optional application clause narrows it further.
            string requete = string.Format(CultureInfo.InvariantCulture,
                "DELETE T FROM {0} T INNER JOIN {1} R ON R.{2} = T.{3} AND R.{4} = T.{5} WHERE T.{3} = {6} AND T.{7} = {8}",
                DbDescription.CFGIP.UtilisateurRole.SqlName,
                DbDescription.CFGIP.Role.SqlName,
                DbDescription.CFGIP.Role.DomaineId.SqlName,
                DbDescription.CFGIP.UtilisateurRole.DomaineId.SqlName,
                DbDescription.CFGIP.Role.Id.SqlName,
                DbDescription.CFGIP.UtilisateurRole.RoleId.SqlName,
                DbDescription.CFGIP.UtilisateurRole.DomaineId.ParameterName,
                DbDescription.CFGIP.UtilisateurRole.UtilisateurId.SqlName,
                DbDescription.CFGIP.UtilisateurRole.UtilisateurId.ParameterName);
            if (applicationsConcernees != Application.Aucune)
            {
                requete += " AND R." + DbDescription.CFGIP.Role.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
            }
            return requete;
        }

        /// <summary>
        /// Supprime les liens de l'utilisateur puis insère une ligne par élément (chaque action donne les paramètres propres à la ligne).
        /// Les paramètres DomaineId et UtilisateurId portent les mêmes noms dans toutes les tables de liens.
        /// </summary>
        private static void EnregistrerLiens(CFGIPDataAccessSession session, string requeteSuppression, Application applicationsConcernees, Guid utilisateurId, string requeteInsertion, IEnumerable<Action<DataAccessCommand>> lignes)
        {
            // The delete always runs, even with no lines, so an empty list clears the user's links
            // within the filter. Binding uses UtilisateurApplication's field names for every link
            // table.
            using (DataAccessCommand commande = session.CreateSqlCommand(requeteSuppression))
            {
                commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.DomaineId, ServiceContext.Current.DomainId);
                commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.UtilisateurId, utilisateurId);
                SetParamApplication(commande, applicationsConcernees);
                commande.ExecuteNonQuery();
            }

            foreach (Action<DataAccessCommand> setParams in lignes)
            {
                // Stops before the next insert as soon as the session's result is in error.
                if (!session.BusinessResult.IsSuccess)
                {
                    return;
                }
                using (DataAccessCommand commande = session.CreateSqlCommand(requeteInsertion))
                {
                    commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.UtilisateurApplication.UtilisateurId, utilisateurId);
                    setParams(commande);
                    commande.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Mot de passe et compte Azure

        /// <summary>
        /// Modifie le mot de passe d'un utilisateur ; la valeur enregistrée dépend du type de mot de passe reçu
        /// (voir <see cref="DonnerMotDePasseAEnregistrer"/>). Sans valeur à enregistrer, le mot de passe reste inchangé.
        /// </summary>
        internal static BusinessResult ModifierMotDePasseUtilisateur(Guid utilisateurId, string motDePasse, ConnectBase connexion, TypeMotDePasse typeMotDePasse)
        {
            BusinessResult br = new BusinessResult();
            string motDePasseEnregistre = DonnerMotDePasseAEnregistrer(motDePasse, typeMotDePasse);
            // Null means no change: the method returns success without opening a session.
            if (motDePasseEnregistre == null)
            {
                return br;
            }

            string requete = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Utilisateur, DbDescription.CFGIP.Utilisateur.Password)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Id);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.Password, motDePasseEnregistre);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateurId);
                    commande.ExecuteNonQuery();
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Modifie les mots de passe des utilisateurs (dictionnaire utilisateur Id / mot de passe) dans une même transaction.
        /// </summary>
        internal static BusinessResult ModifierMotDePasseUtilisateurs(Dictionary<Guid, string> dicUtiMotDePasse, ConnectBase connexion, TypeMotDePasse typeMotDePasse)
        {
            BusinessResult br = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                // A null dictionary is treated as empty; each call runs on this session's
                // connection and the loop stops at the first failure.
                foreach (KeyValuePair<Guid, string> utiMotDePasse in dicUtiMotDePasse ?? new Dictionary<Guid, string>())
                {
                    br.Merge(ModifierMotDePasseUtilisateur(utiMotDePasse.Key, utiMotDePasse.Value, session.Connection, typeMotDePasse));
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Donne la valeur du mot de passe à enregistrer en base (forme encodée de <see cref="PasswordHelper"/>) :
        /// Encode : déjà encodé, enregistré tel quel ; Crypte : crypté, il est encodé ;
        /// DecryptageMobile : chiffré par le client, il est déchiffré puis crypté et encodé ;
        /// CryptageAvecGestionActif et ASOLOGUE : en clair, il est crypté et encodé.
        /// Null (aucune modification) quand le mot de passe est absent, ou vide avec CryptageAvecGestionActif.
        /// </summary>
        internal static string DonnerMotDePasseAEnregistrer(string motDePasse, TypeMotDePasse typeMotDePasse)
        {
            // An empty password with CryptageAvecGestionActif returns null and leaves the password
            // unchanged; with Crypte it returns the encoded empty string, and with the default
            // branch the crypted then encoded empty string.
            if (motDePasse == null
                || (typeMotDePasse == TypeMotDePasse.CryptageAvecGestionActif && motDePasse.Length == 0))
            {
                return null;
            }

            switch (typeMotDePasse)
            {
                case TypeMotDePasse.Encode:
                    return motDePasse;
                case TypeMotDePasse.Crypte:
                    return motDePasse.EncodePassword();
                // The decrypted value then goes through the same crypt and encode as the default
                // branch.
                case TypeMotDePasse.DecryptageMobile:
                    return SymetricCryptography.DecryptString(motDePasse).CryptPassword().EncodePassword();
                // Any type not listed above is handled as clear text.
                default:
                    return motDePasse.CryptPassword().EncodePassword();
            }
        }

        /// <summary>
        /// Enregistre l'identifiant Azure (ObjectId) de l'utilisateur.
        /// </summary>
        internal static BusinessResult MettreAJourObjectId(Guid utilisateurId, Guid objectId)
        {
            BusinessResult br = new BusinessResult();
            string requete = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Utilisateur, DbDescription.CFGIP.Utilisateur.AzureLanlavikObjectId)
                + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId, DbDescription.CFGIP.Utilisateur.Id);

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.AzureLanlavikObjectId, objectId);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, utilisateurId);
                    // Unlike the other updates here, the affected row count is checked.
                    using (DataAccessNonQueryResult resultat = commande.ExecuteNonQuery())
                    {
                        // Aucune ligne modifiée : l'utilisateur n'existe pas dans le domaine.
                        if (br.IsSuccess && resultat.CommandResult == 0)
                        {
                            br.AddError(FrameworkBusinessErrorKinds.DomainRef.UserIdNotFound, "CFGIP.Common.AnnuaireErreurs.UserIdNotFound");
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        #endregion

        #region Entreprises et établissements

        /// <summary>
        /// Liste des entreprises (dossiers) de l'application, avec leur code, leur dénomination et leur nom commercial.
        /// </summary>
        internal static BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(Application applicationsConcernees, ConnectBase connexion)
        {
            // Value starts as an empty list, so a failed or empty read still returns a list.
            BusinessResult<List<PresentationEntrepriseEtablissementSimple>> br = new BusinessResult<List<PresentationEntrepriseEtablissementSimple>> { Value = new List<PresentationEntrepriseEtablissementSimple>() };
            // Joining the dossier-application table can give one row per application of a dossier;
            // DISTINCT folds them. The description is a LEFT JOIN on the latest description id and
            // date, so a company without one is listed with null names.
            string requete = string.Format(CultureInfo.InvariantCulture,
                "SELECT DISTINCT D.{1}, D.{2}, ED.{3}, ED.{4} FROM {0} D"
                + " INNER JOIN {5} DA ON DA.{6} = D.{7} AND DA.{8} = D.{1}"
                + " INNER JOIN {9} E ON E.{10} = D.{7} AND E.{11} = D.{1}"
                + " LEFT JOIN {12} ED ON ED.{13} = E.{10} AND ED.{14} = E.{15} AND ED.{16} = E.{17}"
                + " WHERE D.{7} = {18}",
                DbDescription.CFGIP.VueDossier.SqlName,
                DbDescription.CFGIP.VueDossier.EntrepriseTiersId.SqlName,
                DbDescription.CFGIP.VueDossier.Code.SqlName,
                DbDescription.CFGIP.VueEntrepriseDescription.Denomination.SqlName,
                DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial.SqlName,
                DbDescription.CFGIP.VueDossierApplication.SqlName,
                DbDescription.CFGIP.VueDossierApplication.DomaineId.SqlName,
                DbDescription.CFGIP.VueDossier.DomaineId.SqlName,
                DbDescription.CFGIP.VueDossierApplication.DossierEntrepriseTiersId.SqlName,
                DbDescription.CFGIP.VueEntrepriseV2.SqlName,
                DbDescription.CFGIP.VueEntrepriseV2.DomaineId.SqlName,
                DbDescription.CFGIP.VueEntrepriseV2.TiersId.SqlName,
                DbDescription.CFGIP.VueEntrepriseDescription.SqlName,
                DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.SqlName,
                DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.SqlName,
                DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionEntrepriseId.SqlName,
                DbDescription.CFGIP.VueEntrepriseDescription.ADate.SqlName,
                DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate.SqlName,
                DbDescription.CFGIP.VueDossier.DomaineId.ParameterName);
            // The filter keeps dossiers linked to a concerned application.
            if (applicationsConcernees != Application.Aucune)
            {
                requete += " AND DA." + DbDescription.CFGIP.VueDossierApplication.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
            }
            // Results are ordered by dossier code.
            requete += " ORDER BY D." + DbDescription.CFGIP.VueDossier.Code.SqlName;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand(requete))
                {
                    commande.SetParam(DbDescription.CFGIP.VueDossier.DomaineId, ServiceContext.Current.DomainId);
                    SetParamApplication(commande, applicationsConcernees);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            br.Value.Add(new PresentationEntrepriseEtablissementSimple
                            {
                                Id = reader.GetGuidValue(DbDescription.CFGIP.VueDossier.EntrepriseTiersId),
                                Code = reader.GetStringValue(DbDescription.CFGIP.VueDossier.Code),
                                Denomination = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Denomination),
                                NomCommercial = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial)
                            });
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Liste des entreprises de l'application avec, pour chacune, ses établissements.
        /// </summary>
        internal static BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(Application applicationsConcernees, ConnectBase connexion)
        {
            BusinessResult<List<PresentationEntrepriseEtablissementSimple>> br = new BusinessResult<List<PresentationEntrepriseEtablissementSimple>>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, br))
            {
                // Nested call on this session's connection; merging its result brings its errors
                // into br.
                BusinessResult<List<PresentationEntrepriseEtablissementSimple>> entreprises = LireListeEntreprisesSimples(applicationsConcernees, session.Connection);
                br.Merge(entreprises);
                if (br.IsSuccess)
                {
                    br.Value = entreprises.Value;
                    foreach (PresentationEntrepriseEtablissementSimple entreprise in br.Value)
                    {
                        // Each company gets an empty Etablissements list first, so one without
                        // establishments has an empty list rather than null.
                        entreprise.Etablissements = new List<PresentationEntrepriseEtablissementSimple>();
                    }
                }

                // The establishment lookup runs only when at least one company was found.
                if (br.IsSuccess && br.Value.Count > 0)
                {
                    BusinessResult<Dictionary<Guid, List<Etablissement>>> etablissements = EtablissementDalSql.LireListeEtablissementsPourListeEntreprises(session.Connection, br.Value.Select(e => e.Id).ToList());
                    br.Merge(etablissements);
                    if (br.IsSuccess)
                    {
                        foreach (PresentationEntrepriseEtablissementSimple entreprise in br.Value)
                        {
                            List<Etablissement> etablissementsEntreprise;
                            // Companies absent from the dictionary keep their empty list; the
                            // null-conditional access gives null names for an establishment
                            // without description.
                            if (etablissements.Value.TryGetValue(entreprise.Id, out etablissementsEntreprise))
                            {
                                entreprise.Etablissements.AddRange(etablissementsEntreprise.Select(e => new PresentationEntrepriseEtablissementSimple
                                {
                                    Id = e.Id,
                                    Code = e.Code,
                                    Denomination = e.Description?.Denomination,
                                    NomCommercial = e.Description?.NomCommercial
                                }));
                            }
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }
            return br;
        }

        #endregion

        #region Requêtes communes

        /// <summary>
        /// Début de requête de lecture des utilisateurs (table aliasée U), sans le mot de passe.
        /// </summary>
        private static string GetSqlSelectUtilisateur()
        {
            // Nine columns and no password. Each user read appends its own WHERE or JOIN after
            // alias U, and RemplirUtilisateur reads the same columns.
            return string.Format(CultureInfo.InvariantCulture,
                "SELECT U.{1}, U.{2}, U.{3}, U.{4}, U.{5}, U.{6}, U.{7}, U.{8}, U.{9} FROM {0} U",
                DbDescription.CFGIP.Utilisateur.SqlName,
                DbDescription.CFGIP.Utilisateur.Id.SqlName,
                DbDescription.CFGIP.Utilisateur.Login.SqlName,
                DbDescription.CFGIP.Utilisateur.Email.SqlName,
                DbDescription.CFGIP.Utilisateur.Nom.SqlName,
                DbDescription.CFGIP.Utilisateur.Prenom.SqlName,
                DbDescription.CFGIP.Utilisateur.EstConsultationSeule.SqlName,
                DbDescription.CFGIP.Utilisateur.AzureLanlavikObjectId.SqlName,
                DbDescription.CFGIP.Utilisateur.EstUtilisateurTechnique.SqlName,
                DbDescription.CFGIP.Utilisateur.DateExpiration.SqlName);
        }

        /// <summary>
        /// Condition : l'utilisateur U n'est pas un utilisateur technique.
        /// </summary>
        private static string GetSqlConditionNonTechnique()
        {
            // A null flag counts as not technical.
            return "ISNULL(" + DbDescription.CFGIP.Utilisateur.EstUtilisateurTechnique.GetSqlName("U") + ", 0) = 0";
        }

        /// <summary>
        /// Condition : l'utilisateur U est lié, dans son domaine, à l'une des applications (Aucune : à une application quelconque).
        /// </summary>
        private static string GetSqlConditionExisteApplication(Application applicationsConcernees)
        {
            // The EXISTS is left open so that the optional application clause lands inside the
            // subquery; the closing parenthesis is added on return.
            string condition = string.Format(CultureInfo.InvariantCulture,
                "EXISTS (SELECT 1 FROM {0} UA WHERE UA.{1} = U.{2} AND UA.{3} = U.{4}",
                DbDescription.CFGIP.UtilisateurApplication.SqlName,
                DbDescription.CFGIP.UtilisateurApplication.DomaineId.SqlName,
                DbDescription.CFGIP.Utilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.UtilisateurApplication.UtilisateurId.SqlName,
                DbDescription.CFGIP.Utilisateur.Id.SqlName);
            if (applicationsConcernees != Application.Aucune)
            {
                condition += " AND UA." + DbDescription.CFGIP.UtilisateurApplication.ApplicationId.SqlName + " IN (SELECT [Value] FROM " + ParamListeApplicationId + ")";
            }
            return condition + ")";
        }

        /// <summary>
        /// Condition : l'utilisateur U est lié à une personne physique qui est un collaborateur.
        /// </summary>
        private static string GetSqlConditionEstCollaborateur()
        {
            // Correlates on U's domain and id, so it only fits queries where the user table is
            // aliased U.
            return string.Format(CultureInfo.InvariantCulture,
                "EXISTS (SELECT 1 FROM {0} PPU INNER JOIN {1} C ON C.{2} = PPU.{3} AND C.{4} = PPU.{5} WHERE PPU.{3} = U.{6} AND PPU.{7} = U.{8})",
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.SqlName,
                DbDescription.CFGIP.Collaborateur.SqlName,
                DbDescription.CFGIP.Collaborateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName,
                DbDescription.CFGIP.Utilisateur.DomaineId.SqlName,
                DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.SqlName,
                DbDescription.CFGIP.Utilisateur.Id.SqlName);
        }

        /// <summary>
        /// Condition : le tiers (EntrepriseTiersId de la table aliasée) est, ou n'est pas, un établissement du domaine.
        /// </summary>
        private static string GetSqlConditionEstEtablissement(string alias, bool etablissement)
        {
            // Reads the alias's domain and tiers columns through UtilisateurRoleEntreprise's
            // column names, so the aliased table must have columns with those names; false adds
            // the NOT prefix.
            return string.Format(CultureInfo.InvariantCulture,
                "{0}EXISTS (SELECT 1 FROM {1} ET WHERE ET.{2} = {3}.{4} AND ET.{5} = {3}.{6})",
                etablissement ? string.Empty : "NOT ",
                DbDescription.CFGIP.VueEtablissement.SqlName,
                DbDescription.CFGIP.VueEtablissement.DomaineId.SqlName,
                alias,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.DomaineId.SqlName,
                DbDescription.CFGIP.VueEtablissement.Id.SqlName,
                DbDescription.CFGIP.UtilisateurRoleEntreprise.EntrepriseTiersId.SqlName);
        }

        /// <summary>
        /// Donne le paramètre des applications (leurs codes, valeurs de données de l'énumération) quand la requête filtre sur elles.
        /// </summary>
        private static void SetParamApplication(DataAccessCommand commande, Application applicationsConcernees)
        {
            // Each defined value other than Aucune whose bits are all in the filter adds its data
            // code. A filter combining two flags adds both codes, and a single-flag filter adds
            // just its own.
            if (applicationsConcernees != Application.Aucune)
            {
                DataAccessTableParameterString parametre = new DataAccessTableParameterString(ParamListeApplicationId);
                foreach (Application application in Enum.GetValues(typeof(Application)))
                {
                    if (application != Application.Aucune && (applicationsConcernees & application) == application)
                    {
                        parametre.AddLine(application.GetDataValue());
                    }
                }
                commande.SetParam(parametre);
            }
        }

        /// <summary>
        /// Crée le paramètre table d'une liste d'identifiants.
        /// </summary>
        private static DataAccessTableParameterGuid CreerParametreListe(string nom, IEnumerable<Guid> identifiants)
        {
            // Ids are added in the order given; callers apply Distinct beforehand when duplicates
            // are possible.
            DataAccessTableParameterGuid parametre = new DataAccessTableParameterGuid(nom);
            foreach (Guid identifiant in identifiants)
            {
                parametre.AddLine(identifiant);
            }
            return parametre;
        }

        #endregion
    }
}
