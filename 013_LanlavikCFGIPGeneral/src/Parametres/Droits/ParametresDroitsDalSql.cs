using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Rules.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Classe d'accès SQL aux données du paramétrage des droits : rôles, fonctionnalités, modules applicatifs,
    /// droits des rôles sur les fonctionnalités et activation de la gestion des droits par application.
    /// </summary>
    /// <remarks>
    /// Un domaine négatif (appel sans domaine, comme la mise en cohérence et la recopie des droits lancées par
    /// l'interop) porte sur les droits de tous les domaines ; le droit ajouté prend alors le domaine de son rôle.
    /// </remarks>
    public static class ParametresDroitsDalSql
    {
        #region Constantes

        /// <summary>
        /// Paramètre table (CFGIP.GuidList, colonne Id) de la liste des rôles.
        /// </summary>
        private const string ParametreListeRoleId = "@ListeRoleId";

        /// <summary>
        /// Sélection des colonnes d'une fonctionnalité (alias f), son libellé dans la langue du contexte (alias rl).
        /// </summary>
        private const string SelectFonctionnalite =
            "SELECT f.ModuleApplicatifApplicationId, f.ModuleApplicatifCode, f.Code, f.OrdreAffichage, f.AccesFAH, "
            + "f.ParentModuleApplicatifApplicationId, f.ParentModuleApplicatifCode, f.ParentCode, "
            + "rl.[Text] AS LibelleResourceId, rd.[Text] AS DescriptionResourceId "
            + "FROM [CFGIP].[Fonctionnalite] f "
            + "LEFT JOIN [IW].[ResourceString] rl ON rl.[ResourceId] = f.LibelleResourceId AND rl.[CountryId] = @Pays AND rl.[LanguageId] = @Langue "
            + "LEFT JOIN [IW].[ResourceString] rd ON rd.[ResourceId] = f.DescriptionResourceId AND rd.[CountryId] = @Pays AND rd.[LanguageId] = @Langue ";

        #endregion

        #region Rôles

        /// <summary>
        /// Lire les rôles des applications données dans un domaine.
        /// </summary>
        /// <param name="applicationsConcernees">Applications dont on lit les rôles</param>
        /// <param name="domaineId">Domaine des rôles</param>
        internal static BusinessResult<List<Role>> LireListeRoles(Application applicationsConcernees, int domaineId)
        {
            BusinessResult<List<Role>> result = DalHelper.GetInstanceList<Role>();

            using (var session = new CFGIPDataAccessSession(result))
            {
                string sql = "SELECT r.Id, r.Code, r.Libelle, r.ApplicationId FROM [CFGIP].[Role] r WHERE "
                             + DalHelper.ObtenirChaineSQLConditionApplicationId(applicationsConcernees, "r.ApplicationId")
                             + " AND " + CreerConditionDomaine("r.DomaineId", domaineId);

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(ParametresTableRole.DomaineId, domaineId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Value.Add(RemplirRole(reader));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer les rôles du domaine courant : suppression, puis modification, puis ajout.
        /// </summary>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        /// <param name="rolesAjoutes">Rôles à ajouter</param>
        /// <param name="rolesModifies">Rôles dont le code et le libellé sont mis à jour</param>
        /// <param name="idRolesSupprimes">Identifiants des rôles à supprimer</param>
        internal static BusinessResult EnregistrerListeRoles(ConnectBase connexion, List<Role> rolesAjoutes, List<Role> rolesModifies, List<Guid> idRolesSupprimes)
        {
            BusinessResult result = new BusinessResult();
            int domaineId = ServiceContext.Current.DomainId;

            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                // Les suppressions passent en premier, un rôle supprimé libère son code pour un rôle ajouté.
                using (DataAccessCommand commande = session.CreateSqlCommand("DELETE FROM [CFGIP].[Role] WHERE Id = @Id AND DomaineId = @DomaineId"))
                {
                    foreach (Guid idRole in idRolesSupprimes)
                    {
                        commande.ClearParams();
                        commande.SetParam(ParametresTableRole.Id, idRole);
                        commande.SetParam(ParametresTableRole.DomaineId, domaineId);
                        commande.ExecuteNonQuery();
                    }
                }

                using (DataAccessCommand commande = session.CreateSqlCommand("UPDATE [CFGIP].[Role] SET Code = @Code, Libelle = @Libelle WHERE Id = @Id AND DomaineId = @DomaineId"))
                {
                    foreach (Role role in rolesModifies)
                    {
                        commande.ClearParams();
                        commande.SetParam(ParametresTableRole.Id, role.Id);
                        commande.SetParam(ParametresTableRole.Code, role.Code);
                        commande.SetParam(ParametresTableRole.Libelle, role.Libelle);
                        commande.SetParam(ParametresTableRole.DomaineId, domaineId);
                        commande.ExecuteNonQuery();
                    }
                }

                using (DataAccessCommand commande = session.CreateSqlCommand("INSERT INTO [CFGIP].[Role] (Id, Code, Libelle, ApplicationId, DomaineId) VALUES (@Id, @Code, @Libelle, @ApplicationId, @DomaineId)"))
                {
                    foreach (Role role in rolesAjoutes)
                    {
                        commande.ClearParams();
                        commande.SetParam(ParametresTableRole.Id, role.Id);
                        commande.SetParam(ParametresTableRole.Code, role.Code);
                        commande.SetParam(ParametresTableRole.Libelle, role.Libelle);
                        commande.SetParam(ParametresTableRole.ApplicationId, EnumHelper.GetDataValue(role.ApplicationId));
                        commande.SetParam(ParametresTableRole.DomaineId, domaineId);
                        commande.ExecuteNonQuery();
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifier si un autre rôle de la même application porte déjà le code du rôle dans le domaine courant.
        /// </summary>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        /// <param name="role">Rôle dont le code est cherché</param>
        /// <returns>Vrai si le code est déjà pris par un autre rôle</returns>
        internal static BusinessResult<bool> VerifierExistenceRole(ConnectBase connexion, Role role)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand("SELECT COUNT(*) FROM [CFGIP].[Role] WHERE Code = @Code AND ApplicationId = @ApplicationId AND DomaineId = @DomaineId AND Id <> @Id"))
                {
                    commande.SetParam(ParametresTableRole.Code, role.Code);
                    commande.SetParam(ParametresTableRole.ApplicationId, EnumHelper.GetDataValue(role.ApplicationId));
                    commande.SetParam(ParametresTableRole.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(ParametresTableRole.Id, role.Id);
                    result.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Récupérer les utilisateurs qui ont le rôle, en rôle général ou en rôle sur une entreprise.
        /// </summary>
        /// <param name="roleId">Identifiant du rôle</param>
        /// <param name="br">Résultat qui reçoit les erreurs de lecture</param>
        internal static List<Utilisateur> RecupererUtilisateursLiesAUnRole(Guid roleId, BusinessResult br)
        {
            var utilisateurs = new List<Utilisateur>();

            using (var session = new CFGIPDataAccessSession(br))
            {
                const string sql = "SELECT u.Id, u.Login, u.Nom, u.Prenom, u.Email FROM [CFGIP].[Utilisateur] u "
                                   + "WHERE EXISTS (SELECT 1 FROM [CFGIP].[UtilisateurRole] ur WHERE ur.UtilisateurId = u.Id AND ur.RoleId = @RoleId) "
                                   + "OR EXISTS (SELECT 1 FROM [CFGIP].[RoleUtilisateurRoleEntreprise] rure WHERE rure.UtilisateurId = u.Id AND rure.RoleId = @RoleId) "
                                   + "ORDER BY u.Login";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(ParametresTableUtilisateurRole.RoleId, roleId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            utilisateurs.Add(RemplirUtilisateur(reader));
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return utilisateurs;
        }

        /// <summary>
        /// Récupérer les fonctionnalités sur lesquelles le rôle a un droit.
        /// </summary>
        /// <param name="roleId">Identifiant du rôle</param>
        /// <param name="br">Résultat qui reçoit les erreurs de lecture</param>
        internal static List<Fonctionnalite> RecupererFonctionnalitesLiesAUnRole(Guid roleId, BusinessResult br)
        {
            var fonctionnalites = new List<Fonctionnalite>();

            using (var session = new CFGIPDataAccessSession(br))
            {
                string sql = SelectFonctionnalite
                             + "WHERE EXISTS (SELECT 1 FROM [CFGIP].[Droit] d WHERE " + ConditionDroitSurFonctionnalite("d", "f")
                             + " AND d.RoleId = @RoleId) ORDER BY f.OrdreAffichage";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    DefinirParametresLangue(commande);
                    commande.SetParam(ParametresTableDroit.RoleId, roleId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            fonctionnalites.Add(RemplirFonctionnalite(reader, false));
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    session.Complete();
                }
            }

            return fonctionnalites;
        }

        /// <summary>
        /// Lire les rôles qui ont un droit sur la fonctionnalité, dans le domaine du contexte.
        /// </summary>
        /// <param name="applicationsConcernee">Applications de la fonctionnalité</param>
        /// <param name="codeModuleApplicatif">Code du module applicatif</param>
        /// <param name="codeFonctionnalite">Code de la fonctionnalité</param>
        internal static BusinessResult<List<Guid>> LireRolesLieAFonctionnalite(Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite)
        {
            BusinessResult<List<Guid>> result = DalHelper.GetInstanceList<Guid>();
            int domaineId = ServiceContext.Current.DomainId;

            using (var session = new CFGIPDataAccessSession(result))
            {
                string sql = "SELECT DISTINCT d.RoleId FROM [CFGIP].[Droit] d WHERE "
                             + DalHelper.ObtenirChaineSQLConditionApplicationId(applicationsConcernee, "d.FonctionnaliteModuleApplicatifApplicationId")
                             + " AND d.FonctionnaliteModuleApplicatifCode = @FonctionnaliteModuleApplicatifCode AND d.FonctionnaliteCode = @FonctionnaliteCode AND "
                             + CreerConditionDomaine("d.DomaineId", domaineId);

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(ParametresTableDroit.FonctionnaliteModuleApplicatifCode, codeModuleApplicatif);
                    commande.SetParam(ParametresTableDroit.FonctionnaliteCode, codeFonctionnalite);
                    commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Value.Add(reader.GetGuidValue(ChampsTableDroit.RoleId));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        #endregion

        #region Fonctionnalités

        /// <summary>
        /// Lire l'arbre des fonctionnalités des applications : chaque fonctionnalité sous sa mère, dans l'ordre d'affichage.
        /// </summary>
        /// <param name="applicationsConcernees">Applications des fonctionnalités</param>
        /// <param name="actives">Vrai pour ne garder que les fonctionnalités des modules actifs de la licence</param>
        /// <param name="criteresEtendue">Informations à lire en plus de la fonctionnalité (description)</param>
        internal static BusinessResult<List<Fonctionnalite>> LireArbreFonctionnalites(Application applicationsConcernees, bool actives, CriteresEtendueFonctionnalite criteresEtendue)
        {
            BusinessResult<List<Fonctionnalite>> result = DalHelper.GetInstanceList<Fonctionnalite>();
            bool avecDescription = AvecDescription(criteresEtendue);
            var noeuds = new List<KeyValuePair<Fonctionnalite, Fonctionnalite>>();

            using (var session = new CFGIPDataAccessSession(result))
            {
                string sql = SelectFonctionnalite + "WHERE " + DalHelper.ObtenirChaineSQLConditionApplicationId(applicationsConcernees, "f.ModuleApplicatifApplicationId");

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    DefinirParametresLangue(commande);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            noeuds.Add(new KeyValuePair<Fonctionnalite, Fonctionnalite>(RemplirFonctionnalite(reader, avecDescription), RemplirFonctionnaliteMere(reader)));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            if (result.IsSuccess)
            {
                // Une fonctionnalité dont la mère n'est pas retenue reste hors de l'arbre final.
                var manager = new ManagerCreationArbreFonctionnalites();
                manager.Initialiser();
                foreach (var noeud in noeuds.Where(n => !actives || EstModuleActif(n.Key.ModuleApplicatifCode)))
                {
                    manager.AjouterNoeud(noeud.Key, noeud.Value);
                }

                result.Value = manager.ArbreFonctionnalite;
            }

            return result;
        }

        /// <summary>
        /// Lire la liste à plat des fonctionnalités actives sur lesquelles l'utilisateur a un droit par ses rôles.
        /// </summary>
        /// <param name="applicationsConcernees">Applications des fonctionnalités</param>
        /// <param name="loginUtilisateur">Login de l'utilisateur</param>
        /// <param name="idEntreprise">Entreprise dont l'utilisateur peut avoir des rôles propres ; null pour ses rôles généraux</param>
        /// <param name="criteresEtendue">Informations à lire en plus de la fonctionnalité (description)</param>
        internal static BusinessResult<List<Fonctionnalite>> LireListeFonctionnalitesDroitsUtilisateur(Application applicationsConcernees, string loginUtilisateur, Guid? idEntreprise, CriteresEtendueFonctionnalite criteresEtendue)
        {
            BusinessResult<List<Fonctionnalite>> result = DalHelper.GetInstanceList<Fonctionnalite>();
            bool avecDescription = AvecDescription(criteresEtendue);
            int domaineId = ServiceContext.Current.DomainId;
            var fonctionnalites = new List<Fonctionnalite>();

            using (var session = new CFGIPDataAccessSession(result))
            {
                List<Guid> roles = LireRolesUtilisateur(session, loginUtilisateur, idEntreprise, domaineId);

                if (result.IsSuccess && roles.Count > 0)
                {
                    string sql = SelectFonctionnalite + "WHERE " + DalHelper.ObtenirChaineSQLConditionApplicationId(applicationsConcernees, "f.ModuleApplicatifApplicationId")
                                 + " AND EXISTS (SELECT 1 FROM [CFGIP].[Droit] d WHERE " + ConditionDroitSurFonctionnalite("d", "f")
                                 + " AND d.DomaineId = @DomaineId AND d.RoleId IN (SELECT Id FROM " + ParametreListeRoleId + "))"
                                 + " ORDER BY f.OrdreAffichage";

                    using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                    {
                        DefinirParametresLangue(commande);
                        DalHelper.AffecteParametre(roles, ParametreListeRoleId, commande);
                        commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                        using (DataAccessReaderResult reader = commande.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                fonctionnalites.Add(RemplirFonctionnalite(reader, avecDescription));
                            }
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            if (result.IsSuccess)
            {
                result.Value.AddRange(fonctionnalites.Where(f => EstModuleActif(f.ModuleApplicatifCode)));
            }

            return result;
        }

        #endregion

        #region Droits

        /// <summary>
        /// Lire les droits des rôles sur les fonctionnalités des applications, dans un domaine.
        /// </summary>
        /// <param name="applicationsConcernees">Applications des droits</param>
        /// <param name="domaineId">Domaine des droits</param>
        internal static BusinessResult<List<Droit>> LireListeDroits(Application applicationsConcernees, int domaineId)
        {
            BusinessResult<List<Droit>> result = DalHelper.GetInstanceList<Droit>();

            using (var session = new CFGIPDataAccessSession(result))
            {
                string sql = "SELECT d.RoleId, d.FonctionnaliteModuleApplicatifApplicationId, d.FonctionnaliteModuleApplicatifCode, d.FonctionnaliteCode FROM [CFGIP].[Droit] d WHERE "
                             + DalHelper.ObtenirChaineSQLConditionApplicationId(applicationsConcernees, "d.FonctionnaliteModuleApplicatifApplicationId")
                             + " AND " + CreerConditionDomaine("d.DomaineId", domaineId);

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Value.Add(RemplirDroit(reader));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Supprimer les droits donnés dans un domaine.
        /// </summary>
        /// <param name="domaineId">Domaine des droits</param>
        /// <param name="droits">Droits à supprimer</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        /// <param name="businessResult">Résultat qui reçoit les erreurs</param>
        internal static void SupprimerListeDroits(int domaineId, List<Droit> droits, ConnectBase connexion, BusinessResult businessResult)
        {
            using (var session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                string sql = "DELETE FROM [CFGIP].[Droit] WHERE RoleId = @RoleId AND FonctionnaliteModuleApplicatifApplicationId = @FonctionnaliteModuleApplicatifApplicationId "
                             + "AND FonctionnaliteModuleApplicatifCode = @FonctionnaliteModuleApplicatifCode AND FonctionnaliteCode = @FonctionnaliteCode AND "
                             + CreerConditionDomaine("DomaineId", domaineId);

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    foreach (Droit droit in droits)
                    {
                        commande.ClearParams();
                        DefinirParametresDroit(commande, droit);
                        commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                        commande.ExecuteNonQuery();
                    }
                }

                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Ajouter les droits donnés ; chaque droit prend le domaine de son rôle, pris dans le domaine donné.
        /// </summary>
        /// <param name="domaineId">Domaine des droits</param>
        /// <param name="droits">Droits à ajouter</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        /// <param name="businessResult">Résultat qui reçoit les erreurs</param>
        internal static void AjouterListeDroits(int domaineId, List<Droit> droits, ConnectBase connexion, BusinessResult businessResult)
        {
            using (var session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                string sql = "INSERT INTO [CFGIP].[Droit] (RoleId, FonctionnaliteModuleApplicatifApplicationId, FonctionnaliteModuleApplicatifCode, FonctionnaliteCode, DomaineId) "
                             + "SELECT r.Id, @FonctionnaliteModuleApplicatifApplicationId, @FonctionnaliteModuleApplicatifCode, @FonctionnaliteCode, r.DomaineId "
                             + "FROM [CFGIP].[Role] r WHERE r.Id = @RoleId AND " + CreerConditionDomaine("r.DomaineId", domaineId);

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    foreach (Droit droit in droits)
                    {
                        commande.ClearParams();
                        DefinirParametresDroit(commande, droit);
                        commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                        commande.ExecuteNonQuery();
                    }
                }

                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Recopier, pour chaque rôle, les droits de la fonctionnalité source sur la fonctionnalité destination
        /// (un droit déjà présent sur la destination n'est pas recopié).
        /// </summary>
        /// <param name="recopieDroits">Fonctionnalités source et destination</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        internal static BusinessResult CopierDroits(RecopieDroits recopieDroits, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();
            int domaineId = ServiceContext.Current.DomainId;

            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                string sql = "INSERT INTO [CFGIP].[Droit] (RoleId, FonctionnaliteModuleApplicatifApplicationId, FonctionnaliteModuleApplicatifCode, FonctionnaliteCode, DomaineId) "
                             + "SELECT s.RoleId, s.FonctionnaliteModuleApplicatifApplicationId, @ModuleApplicatifCodeDest, @CodeDroitDest, s.DomaineId FROM [CFGIP].[Droit] s "
                             + "WHERE s.FonctionnaliteModuleApplicatifApplicationId = @FonctionnaliteModuleApplicatifApplicationId "
                             + "AND s.FonctionnaliteModuleApplicatifCode = @ModuleApplicatifCodeSrc AND s.FonctionnaliteCode = @CodeDroitSrc AND "
                             + CreerConditionDomaine("s.DomaineId", domaineId)
                             + " AND NOT EXISTS (SELECT 1 FROM [CFGIP].[Droit] d WHERE d.RoleId = s.RoleId AND d.DomaineId = s.DomaineId "
                             + "AND d.FonctionnaliteModuleApplicatifApplicationId = s.FonctionnaliteModuleApplicatifApplicationId "
                             + "AND d.FonctionnaliteModuleApplicatifCode = @ModuleApplicatifCodeDest AND d.FonctionnaliteCode = @CodeDroitDest)";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(ParametresTableDroit.FonctionnaliteModuleApplicatifApplicationId, EnumHelper.GetDataValue(recopieDroits.ModuleApplicatifApplicationId));
                    commande.SetParam("@ModuleApplicatifCodeSrc", recopieDroits.ModuleApplicatifCodeSrc);
                    commande.SetParam("@CodeDroitSrc", recopieDroits.CodeDroitSrc);
                    commande.SetParam("@ModuleApplicatifCodeDest", recopieDroits.ModuleApplicatifCodeDest);
                    commande.SetParam("@CodeDroitDest", recopieDroits.CodeDroitDest);
                    commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                    commande.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Indiquer si le droit (fonctionnalité et rôle) existe dans le domaine courant et que son rôle est donné à un utilisateur.
        /// </summary>
        /// <param name="droit">Droit cherché</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        internal static BusinessResult<bool> DroitLieAUnUtilisateur(Droit droit, ConnectBase connexion)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                const string sql = "SELECT COUNT(*) FROM [CFGIP].[Droit] d WHERE d.RoleId = @RoleId "
                                   + "AND d.FonctionnaliteModuleApplicatifApplicationId = @FonctionnaliteModuleApplicatifApplicationId "
                                   + "AND d.FonctionnaliteModuleApplicatifCode = @FonctionnaliteModuleApplicatifCode AND d.FonctionnaliteCode = @FonctionnaliteCode "
                                   + "AND d.DomaineId = @DomaineId "
                                   + "AND (EXISTS (SELECT 1 FROM [CFGIP].[UtilisateurRole] ur WHERE ur.RoleId = d.RoleId AND ur.DomaineId = d.DomaineId) "
                                   + "OR EXISTS (SELECT 1 FROM [CFGIP].[RoleUtilisateurRoleEntreprise] rure WHERE rure.RoleId = d.RoleId AND rure.DomaineId = d.DomaineId))";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    DefinirParametresDroit(commande, droit);
                    commande.SetParam(ParametresTableDroit.DomaineId, ServiceContext.Current.DomainId);
                    result.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Indiquer si l'un des rôles généraux de l'utilisateur a un droit sur la fonctionnalité du droit.
        /// </summary>
        /// <param name="loginUtilisateur">Login de l'utilisateur</param>
        /// <param name="droit">Droit dont la fonctionnalité est cherchée (son rôle n'est pas lu)</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        internal static BusinessResult<bool> UtilisateurEstLieAuDroit(string loginUtilisateur, Droit droit, ConnectBase connexion)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            int domaineId = ServiceContext.Current.DomainId;

            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                List<Guid> roles = LireRolesUtilisateur(session, loginUtilisateur, null, domaineId);

                if (result.IsSuccess && roles.Count > 0)
                {
                    string sql = "SELECT COUNT(*) FROM [CFGIP].[Droit] d WHERE d.FonctionnaliteModuleApplicatifApplicationId = @FonctionnaliteModuleApplicatifApplicationId "
                                 + "AND d.FonctionnaliteModuleApplicatifCode = @FonctionnaliteModuleApplicatifCode AND d.FonctionnaliteCode = @FonctionnaliteCode "
                                 + "AND d.DomaineId = @DomaineId AND d.RoleId IN (SELECT Id FROM " + ParametreListeRoleId + ")";

                    using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                    {
                        commande.SetParam(ParametresTableDroit.FonctionnaliteModuleApplicatifApplicationId, EnumHelper.GetDataValue(droit.ApplicationId));
                        commande.SetParam(ParametresTableDroit.FonctionnaliteModuleApplicatifCode, droit.ModuleApplicatifCode);
                        commande.SetParam(ParametresTableDroit.FonctionnaliteCode, droit.FonctionnaliteCode);
                        commande.SetParam(ParametresTableDroit.DomaineId, domaineId);
                        DalHelper.AffecteParametre(roles, ParametreListeRoleId, commande);
                        result.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        #endregion

        #region Modules

        /// <summary>
        /// Lire les modules applicatifs des applications.
        /// </summary>
        /// <param name="applicationsConcernees">Applications des modules</param>
        /// <param name="actives">Vrai pour ne garder que les modules actifs de la licence</param>
        internal static BusinessResult<List<ModuleApplicatif>> LireListeModules(Application applicationsConcernees, bool actives = true)
        {
            BusinessResult<List<ModuleApplicatif>> result = DalHelper.GetInstanceList<ModuleApplicatif>();
            var modules = new List<ModuleApplicatif>();

            using (var session = new CFGIPDataAccessSession(result))
            {
                string sql = "SELECT m.Code, m.Libelle FROM [CFGIP].[ModuleApplicatif] m WHERE "
                             + DalHelper.ObtenirChaineSQLConditionApplicationId(applicationsConcernees, "m.ApplicationId") + " ORDER BY m.Code";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            modules.Add(RemplirModuleApplicatif(reader));
                        }
                    }
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            if (result.IsSuccess)
            {
                result.Value.AddRange(modules.Where(m => !actives || EstModuleActif(m.Code)));
            }

            return result;
        }

        #endregion

        #region Paramètre de gestion des droits

        /// <summary>
        /// Indiquer si la gestion des droits est activée pour l'application dans le domaine courant.
        /// </summary>
        /// <param name="applicationConcernee">Application</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        /// <returns>Faux pour une application sans paramètre de gestion des droits</returns>
        internal static BusinessResult<bool> GestionDesDroitsActivee(Application applicationConcernee, ConnectBase connexion)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            string champ = ObtenirChampGestionDroits(applicationConcernee);

            if (champ != null)
            {
                using (var session = new CFGIPDataAccessSession(connexion, result))
                {
                    using (DataAccessCommand commande = session.CreateSqlCommand("SELECT " + champ + " FROM [CFGIP].[Parametre] WHERE DomaineId = @DomaineId"))
                    {
                        commande.SetParam(ParametresTableParametre.DomaineId, ServiceContext.Current.DomainId);
                        using (DataAccessReaderResult reader = commande.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                result.Value = reader.GetNullableValue<bool>(champ).GetValueOrDefault();
                            }
                        }
                    }

                    if (result.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Créer la ligne de paramètres du domaine si elle n'existe pas encore.
        /// </summary>
        /// <param name="domaineId">Domaine</param>
        internal static BusinessResult EnregistrerParametre(int domaineId)
        {
            BusinessResult result = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand("IF NOT EXISTS (SELECT 1 FROM [CFGIP].[Parametre] WHERE DomaineId = @DomaineId) INSERT INTO [CFGIP].[Parametre] (DomaineId) VALUES (@DomaineId)"))
                {
                    commande.SetParam(ParametresTableParametre.DomaineId, domaineId);
                    commande.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer l'état d'activation de la gestion des droits de l'application dans les paramètres du domaine.
        /// </summary>
        /// <param name="applicationId">Application</param>
        /// <param name="etatActivationGestionDroits">Vrai si la gestion des droits est activée</param>
        /// <param name="domaineId">Domaine</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        /// <param name="businessResult">Résultat qui reçoit les erreurs</param>
        internal static void ModifierEtatActivationDroits(Application applicationId, bool etatActivationGestionDroits, int domaineId, ConnectBase connexion, BusinessResult businessResult)
        {
            string champ = ObtenirChampGestionDroits(applicationId);
            if (champ == null)
            {
                return;
            }

            using (var session = new CFGIPDataAccessSession(connexion, businessResult))
            {
                using (DataAccessCommand commande = session.CreateSqlCommand("UPDATE [CFGIP].[Parametre] SET " + champ + " = @" + champ + " WHERE DomaineId = @DomaineId"))
                {
                    commande.SetParam("@" + champ, etatActivationGestionDroits);
                    commande.SetParam(ParametresTableParametre.DomaineId, domaineId);
                    commande.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }
        }

        #endregion

        #region Utilisateurs

        /// <summary>
        /// Vérifier si l'utilisateur de ce login est lié à l'application dans le domaine courant.
        /// </summary>
        /// <param name="codeUtilisateur">Login de l'utilisateur</param>
        /// <param name="application">Application</param>
        /// <param name="connexion">Connexion de l'appelant (null pour celle de la session)</param>
        internal static BusinessResult<bool> UtilisateurEstLieApplication(string codeUtilisateur, Application application, ConnectBase connexion)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            using (var session = new CFGIPDataAccessSession(connexion, result))
            {
                const string sql = "SELECT COUNT(*) FROM [CFGIP].[UtilisateurApplication] ua INNER JOIN [CFGIP].[Utilisateur] u ON u.Id = ua.UtilisateurId "
                                   + "WHERE u.Login = @Login AND ua.ApplicationId = @ApplicationId AND ua.DomaineId = @DomaineId";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(ParametresTableUtilisateur.Login, codeUtilisateur);
                    commande.SetParam(ParametresTableUtilisateurApplication.ApplicationId, EnumHelper.GetDataValue(application));
                    commande.SetParam(ParametresTableUtilisateurApplication.DomaineId, ServiceContext.Current.DomainId);
                    result.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifier s'il existe dans le domaine un utilisateur, autre qu'un administrateur, ayant au moins un des rôles.
        /// </summary>
        /// <param name="listeRoleId">Identifiants des rôles</param>
        /// <param name="domaineId">Domaine</param>
        internal static BusinessResult<bool> ExisteUtilisateurAutreIndivAyantRoles(List<Guid> listeRoleId, int domaineId)
        {
            return ExisteUtilisateurAyantRoles(listeRoleId, "ISNULL(u.EstAdmin, 0) = 0 AND ", " AND ur.DomaineId = @DomaineId", " AND rure.DomaineId = @DomaineId", domaineId);
        }

        /// <summary>
        /// Vérifier s'il existe un utilisateur ayant au moins un des rôles.
        /// </summary>
        /// <param name="listeRoleId">Identifiants des rôles</param>
        internal static BusinessResult<bool> ExisteUtilisateurAyantRoles(List<Guid> listeRoleId)
        {
            return ExisteUtilisateurAyantRoles(listeRoleId, string.Empty, string.Empty, string.Empty, null);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Compter les utilisateurs qui ont l'un des rôles en rôle général ou sur une entreprise, avec les conditions données.
        /// </summary>
        private static BusinessResult<bool> ExisteUtilisateurAyantRoles(List<Guid> listeRoleId, string conditionUtilisateur, string conditionRoleGeneral, string conditionRoleEntreprise, int? domaineId)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            if (listeRoleId.Count == 0)
            {
                return result;
            }

            using (var session = new CFGIPDataAccessSession(result))
            {
                string roles = "SELECT Id FROM " + ParametreListeRoleId;
                string sql = "SELECT COUNT(*) FROM [CFGIP].[Utilisateur] u WHERE " + conditionUtilisateur
                             + "(EXISTS (SELECT 1 FROM [CFGIP].[UtilisateurRole] ur WHERE ur.UtilisateurId = u.Id AND ur.RoleId IN (" + roles + ")" + conditionRoleGeneral + ") "
                             + "OR EXISTS (SELECT 1 FROM [CFGIP].[RoleUtilisateurRoleEntreprise] rure WHERE rure.UtilisateurId = u.Id AND rure.RoleId IN (" + roles + ")" + conditionRoleEntreprise + "))";

                using (DataAccessCommand commande = session.CreateSqlCommand(sql))
                {
                    DalHelper.AffecteParametre(listeRoleId, ParametreListeRoleId, commande);
                    if (domaineId.HasValue)
                    {
                        commande.SetParam(ParametresTableUtilisateurRole.DomaineId, domaineId.Value);
                    }

                    result.Value = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                }

                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Lire les rôles de l'utilisateur dans le domaine : ses rôles sur l'entreprise quand il en a pour elle,
        /// sinon ses rôles généraux (le parapluie par défaut).
        /// </summary>
        private static List<Guid> LireRolesUtilisateur(CFGIPDataAccessSession session, string loginUtilisateur, Guid? idEntreprise, int domaineId)
        {
            var roles = new List<Guid>();
            bool rolesEntreprise = false;

            if (idEntreprise.HasValue)
            {
                using (DataAccessCommand commande = session.CreateSqlCommand("SELECT COUNT(*) FROM [CFGIP].[UtilisateurRoleEntreprise] ure INNER JOIN [CFGIP].[Utilisateur] u ON u.Id = ure.UtilisateurId "
                                                                             + "WHERE u.Login = @Login AND ure.EntrepriseTiersId = @EntrepriseTiersId AND ure.DomaineId = @DomaineId"))
                {
                    commande.SetParam(ParametresTableUtilisateur.Login, loginUtilisateur);
                    commande.SetParam(ParametresTableUtilisateurRoleEntreprise.EntrepriseTiersId, idEntreprise.Value);
                    commande.SetParam(ParametresTableUtilisateurRoleEntreprise.DomaineId, domaineId);
                    rolesEntreprise = commande.ExecuteScalar().CommandResultAsInt.GetValueOrDefault() > 0;
                }
            }

            string sql = rolesEntreprise
                ? "SELECT rure.RoleId FROM [CFGIP].[RoleUtilisateurRoleEntreprise] rure INNER JOIN [CFGIP].[Utilisateur] u ON u.Id = rure.UtilisateurId "
                  + "WHERE u.Login = @Login AND rure.EntrepriseTiersId = @EntrepriseTiersId AND rure.DomaineId = @DomaineId"
                : "SELECT ur.RoleId FROM [CFGIP].[UtilisateurRole] ur INNER JOIN [CFGIP].[Utilisateur] u ON u.Id = ur.UtilisateurId "
                  + "WHERE u.Login = @Login AND ur.DomaineId = @DomaineId";

            using (DataAccessCommand commande = session.CreateSqlCommand(sql))
            {
                commande.SetParam(ParametresTableUtilisateur.Login, loginUtilisateur);
                commande.SetParam(ParametresTableUtilisateurRole.DomaineId, domaineId);
                if (rolesEntreprise)
                {
                    commande.SetParam(ParametresTableRoleUtilisateurRoleEntreprise.EntrepriseTiersId, idEntreprise.Value);
                }

                using (DataAccessReaderResult reader = commande.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Guid roleId = reader.GetGuidValue(ChampsTableUtilisateurRole.RoleId);
                        if (!roles.Contains(roleId))
                        {
                            roles.Add(roleId);
                        }
                    }
                }
            }

            return roles;
        }

        /// <summary>
        /// Indiquer si le module est un module actif de la licence de l'appelant.
        /// </summary>
        private static bool EstModuleActif(string codeModule)
        {
            return ServiceContext.Current.InstalledLicence.Modules.Any(module => string.Equals(module.Code, codeModule, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Indiquer si les critères demandent la description des fonctionnalités.
        /// </summary>
        private static bool AvecDescription(CriteresEtendueFonctionnalite criteresEtendue)
        {
            return (criteresEtendue & CriteresEtendueFonctionnalite.EntiteDescriptionFonctionnalite) == CriteresEtendueFonctionnalite.EntiteDescriptionFonctionnalite;
        }

        /// <summary>
        /// Colonne des paramètres du domaine qui porte l'activation de la gestion des droits de l'application ;
        /// les applications sont groupées comme dans le cache des droits du poste (<see cref="DroitsDataProvider"/>).
        /// </summary>
        /// <returns>null pour une application sans gestion des droits</returns>
        private static string ObtenirChampGestionDroits(Application application)
        {
            switch (application)
            {
                case Application.Tortalia:
                    return ChampsTableParametre.DroitsPourCompta;
                case Application.CalreLix:
                case Application.TortaLiaCollaboratif:
                    return ChampsTableParametre.DroitsPourGI;
                case Application.Isafact:
                case Application.CynebexComptabilite:
                case Application.CynebexGED:
                    return ChampsTableParametre.DroitsPourGC;
                case Application.Isapaye:
                case Application.BellatroPayeCollaboratif:
                    return ChampsTableParametre.DroitsPourPaye;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Condition sur le domaine ; un domaine négatif porte sur tous les domaines.
        /// </summary>
        private static string CreerConditionDomaine(string colonne, int domaineId)
        {
            return domaineId < 0 ? "1 = 1" : colonne + " = " + ParametresTableDroit.DomaineId;
        }

        /// <summary>
        /// Condition de jointure d'un droit (alias aliasDroit) sur sa fonctionnalité (alias aliasFonctionnalite).
        /// </summary>
        private static string ConditionDroitSurFonctionnalite(string aliasDroit, string aliasFonctionnalite)
        {
            return string.Format(CultureInfo.InvariantCulture,
                                 "{0}.FonctionnaliteModuleApplicatifApplicationId = {1}.ModuleApplicatifApplicationId AND {0}.FonctionnaliteModuleApplicatifCode = {1}.ModuleApplicatifCode AND {0}.FonctionnaliteCode = {1}.Code",
                                 aliasDroit,
                                 aliasFonctionnalite);
        }

        /// <summary>
        /// Langue et pays du contexte, pour les libellés des fonctionnalités.
        /// </summary>
        private static void DefinirParametresLangue(DataAccessCommand commande)
        {
            commande.SetParam(ParametresTableResourceString.Pays, ServiceContext.Current.Country);
            commande.SetParam(ParametresTableResourceString.Langue, ServiceContext.Current.Language.TwoLetterISOLanguageName);
        }

        private static void DefinirParametresDroit(DataAccessCommand commande, Droit droit)
        {
            commande.SetParam(ParametresTableDroit.RoleId, droit.RoleId);
            commande.SetParam(ParametresTableDroit.FonctionnaliteModuleApplicatifApplicationId, EnumHelper.GetDataValue(droit.ApplicationId));
            commande.SetParam(ParametresTableDroit.FonctionnaliteModuleApplicatifCode, droit.ModuleApplicatifCode);
            commande.SetParam(ParametresTableDroit.FonctionnaliteCode, droit.FonctionnaliteCode);
        }

        private static Role RemplirRole(DataAccessReaderResult reader)
        {
            return new Role
            {
                Id = reader.GetGuidValue(ChampsTableRole.Id),
                Code = reader.GetStringValue(ChampsTableRole.Code),
                Libelle = reader.GetStringValue(ChampsTableRole.Libelle),
                ApplicationId = reader.GetEnumValue<Application>(ChampsTableRole.ApplicationId)
            };
        }

        private static Droit RemplirDroit(DataAccessReaderResult reader)
        {
            return new Droit
            {
                RoleId = reader.GetGuidValue(ChampsTableDroit.RoleId),
                ApplicationId = reader.GetEnumValue<Application>(ChampsTableDroit.FonctionnaliteModuleApplicatifApplicationId),
                ModuleApplicatifCode = reader.GetStringValue(ChampsTableDroit.FonctionnaliteModuleApplicatifCode),
                FonctionnaliteCode = reader.GetStringValue(ChampsTableDroit.FonctionnaliteCode)
            };
        }

        private static Fonctionnalite RemplirFonctionnalite(DataAccessReaderResult reader, bool avecDescription)
        {
            var fonctionnalite = new Fonctionnalite
            {
                ApplicationId = reader.GetEnumValue<Application>(ChampsTableFonctionnalite.ModuleApplicatifApplicationId),
                ModuleApplicatifCode = reader.GetStringValue(ChampsTableFonctionnalite.ModuleApplicatifCode),
                Code = reader.GetStringValue(ChampsTableFonctionnalite.Code),
                Libelle = reader.GetStringValue(ChampsTableFonctionnalite.Libelle),
                OrdreAffichage = reader.GetValue<int>(ChampsTableFonctionnalite.OrdreAffichage),
                AccesFAH = reader.GetValue<bool>(ChampsTableFonctionnalite.AccesFAH),
                Fonctionnalites = new List<Fonctionnalite>()
            };

            if (avecDescription)
            {
                fonctionnalite.Complement = new FonctionnaliteComplement { Description = reader.GetStringValue(ChampsTableFonctionnalite.Description) };
            }

            return fonctionnalite;
        }

        /// <summary>
        /// Clé de la fonctionnalité mère de la ligne ; null pour une fonctionnalité racine.
        /// </summary>
        private static Fonctionnalite RemplirFonctionnaliteMere(DataAccessReaderResult reader)
        {
            string codeMere = reader.GetStringValue(ChampsTableFonctionnalite.ParentCode);
            if (string.IsNullOrEmpty(codeMere))
            {
                return null;
            }

            return new Fonctionnalite
            {
                ApplicationId = reader.GetEnumValue<Application>(ChampsTableFonctionnalite.ParentModuleApplicatifApplicationId),
                ModuleApplicatifCode = reader.GetStringValue(ChampsTableFonctionnalite.ParentModuleApplicatifCode),
                Code = codeMere
            };
        }

        private static ModuleApplicatif RemplirModuleApplicatif(DataAccessReaderResult reader)
        {
            return new ModuleApplicatif
            {
                Code = reader.GetStringValue(ChampsTableModuleApplicatif.Code),
                Libelle = reader.GetStringValue(ChampsTableModuleApplicatif.Libelle)
            };
        }

        private static Utilisateur RemplirUtilisateur(DataAccessReaderResult reader)
        {
            return new Utilisateur
            {
                Id = reader.GetGuidValue(ChampsTableUtilisateur.Id),
                Identification = new IdentificationUtilisateur
                {
                    Login = reader.GetStringValue(ChampsTableUtilisateur.Login),
                    Nom = reader.GetStringValue(ChampsTableUtilisateur.Nom),
                    Prenom = reader.GetStringValue(ChampsTableUtilisateur.Prenom),
                    Email = reader.GetStringValue(ChampsTableUtilisateur.Email)
                }
            };
        }

        #endregion
    }
}
