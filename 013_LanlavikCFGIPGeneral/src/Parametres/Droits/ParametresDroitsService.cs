namespace Lanlavik.CFGIP.General.Parametres.Droits;

using System.Collections.Generic;
using System.Transactions;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Rules.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

/// <summary>
/// Services relatifs à la gestiondes droits CFGIP
/// </summary>
public class ParametresDroitsService : ServiceBase, IParametresDroitsService
{
    /// <summary>
    /// Lire les roles en base de données pour un domaine (entreprise )
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    /// <returns></returns>
    public List<Role> LireListeRoles(Application applicationsConcernees, out BusinessResult businessResult)
    {
        // A fresh result receives the merged messages, and Value is returned even when the read
        // failed.
        businessResult = new BusinessResult();
        var br = LireListeRoles(applicationsConcernees);
        businessResult.Merge(br);
        return br.Value;
    }

    /// <summary>
    /// Lire les roles en base de données pour un domaine (entreprise )
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    /// <returns></returns>
    public BusinessResult<List<Role>> LireListeRoles(Application applicationsConcernees)
    {
        // The company comes from the current service context, not from a parameter. Reads are
        // scoped to the caller's domain.
        return ParametresDroitsDalSql.LireListeRoles(applicationsConcernees, ServiceContext.Current.DomainId);
    }

    /// <summary>
    /// Enregistrer la liste des roles en base de données
    /// </summary>
    /// <param name="rolesAjoutes"></param>
    /// <param name="rolesModifies"></param>
    public void EnregistrerListeRoles(List<Role> rolesAjoutes, List<Role> rolesModifies, List<System.Guid> idRolesSupprimes, out BusinessResult businessResult)
    {
        // default(ConnectBase) is null, so the lower layer works without a connection supplied by
        // the caller.
        businessResult = EnregistrerListeRoles(default(ConnectBase), rolesAjoutes, rolesModifies, idRolesSupprimes);
    }

    /// <summary>
    /// Enregistrer la liste des roles en base de données
    /// </summary>
    /// <param name="rolesAjoutes"></param>
    /// <param name="rolesModifies"></param>
    public BusinessResult EnregistrerListeRoles(List<Role> rolesAjoutes, List<Role> rolesModifies, List<System.Guid> idRolesSupprimes)
    {
        return EnregistrerListeRoles(default(ConnectBase), rolesAjoutes, rolesModifies, idRolesSupprimes);
    }

    /// <summary>
    /// Enregistrer la liste des roles en base de données
    /// </summary>
    /// <param name="rolesAjoutes"></param>
    /// <param name="rolesModifies"></param>
    /// <param name="connexion"></param>
    public BusinessResult EnregistrerListeRoles(ConnectBase connexion, List<Role> rolesAjoutes, List<Role> rolesModifies, List<System.Guid> idRolesSupprimes)
    {
        return ParametresDroitsDalSql.EnregistrerListeRoles(connexion, rolesAjoutes, rolesModifies, idRolesSupprimes);
    }

    /// <summary>
    /// Vérifier si le role est lié à un ou plusieures fonctionnalités
    /// </summary>
    /// <param name="role"></param>
    /// <returns></returns>
    public void VerifierUtilisationRole(Role role, out BusinessResult br)
    {
        br = VerifierUtilisationRole(role);
    }

    /// <summary>
    /// Vérifier si le role est lié à un ou plusieures fonctionnalités
    /// </summary>
    /// <param name="role"></param>
    /// <returns></returns>
    public BusinessResult VerifierUtilisationRole(Role role)
    {
        var br = new BusinessResult();

        var utilisateurs = ParametresDroitsDalSql.RecupererUtilisateursLiesAUnRole(role.Id, br);
        // Users are checked before features, and the first hit stops the check. A failed read also
        // adds the violation, so an unreadable state is reported as in use. The user list may be
        // null at this point.
        if (!br.IsSuccess || (utilisateurs != null && utilisateurs.Count > 0))
        {
            br.Violations.Add(BusinessErrorKindsCFGIP.RoleUtiliseParUtilisateur, BusinessViolationLevel.Error, RolesRules.MessageRolesUtiliseParUtilisateurs(role.Code, utilisateurs));
            return br;
        }

        // This point is reached only when no user holds the role and the first read succeeded.
        var fct = ParametresDroitsDalSql.RecupererFonctionnalitesLiesAUnRole(role.Id, br);
        if (!br.IsSuccess || (fct != null && fct.Count > 0))
        {
            br.Violations.Add(BusinessErrorKindsCFGIP.RoleUtiliseParUtilisateur, BusinessViolationLevel.Error, RolesRules.MessageRolesUtiliseParFonctionnalites(role.Code, fct));
            return br;
        }

        // A successful result with no violation means the role is free to delete.
        return br;
    }

    /// <summary>
    /// Vérifier si le code du role existe dans une liste de role
    /// </summary>
    /// <param name="connexion"></param>
    /// <param name="role"></param>
    /// <returns></returns>
    public static BusinessResult<bool> VerifierExistenceRole(ConnectBase connexion, Role role)
    {
        return ParametresDroitsDalSql.VerifierExistenceRole(connexion, role);
    }

    /// <summary>
    /// Lire l'arbre de fonctionnalités
    /// </summary>
    public List<Fonctionnalite> LireArbreFonctionnalites(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
    {
        businessResult = new BusinessResult();
        var br = LireArbreFonctionnalites(applicationsConcernees, criteresEtendue);
        businessResult.Merge(br);
        return br.Value;
    }

    /// <summary>
    /// Lire l'arbre de fonctionnalités
    /// </summary>
    public BusinessResult<List<Fonctionnalite>> LireArbreFonctionnalites(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue)
    {
        // false reads the whole tree, whether features are active or not.
        return ParametresDroitsDalSql.LireArbreFonctionnalites(applicationsConcernees, false, criteresEtendue);
    }

    /// <summary>
    /// Lire l'arbre de fonctionnalités actives
    /// </summary>
    public List<Fonctionnalite> LireArbreFonctionnalitesActives(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
    {
        businessResult = new BusinessResult();
        var br = LireArbreFonctionnalitesActives(applicationsConcernees, criteresEtendue);
        businessResult.Merge(br);
        return br.Value;
    }

    /// <summary>
    /// Lire l'arbre de fonctionnalités actives
    /// </summary>
    public BusinessResult<List<Fonctionnalite>> LireArbreFonctionnalitesActives(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue)
    {
        // true limits the tree to active features. The only difference from
        // LireArbreFonctionnalites is this flag.
        return ParametresDroitsDalSql.LireArbreFonctionnalites(applicationsConcernees, true, criteresEtendue);
    }

    /// <summary>
    /// Lire la liste des fonctionnalités droits de l'utilisateur selon ses rôles
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    /// <param name="loginUtilisateur"></param>
    /// <param name="idEntreprise"></param>
    /// <param name="criteresEtendue"></param>
    /// <param name="businessResult"></param>
    /// <returns></returns>
    public List<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Application applicationsConcernees, string loginUtilisateur, System.Guid? idEntreprise, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
    {
        businessResult = new BusinessResult();
        var br = LireListeFonctionnalitesDroitsUtilisateur(applicationsConcernees, loginUtilisateur, idEntreprise, criteresEtendue);
        businessResult.Merge(br);
        return br.Value;
    }

    /// <summary>
    /// Lire la liste des fonctionnalités droits de l'utilisateur selon ses rôles
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    /// <param name="loginUtilisateur"></param>
    /// <param name="idEntreprise"></param>
    /// <param name="criteresEtendue"></param>
    /// <returns></returns>
    public BusinessResult<List<Fonctionnalite>> LireListeFonctionnalitesDroitsUtilisateur(Application applicationsConcernees, string loginUtilisateur, System.Guid? idEntreprise, CriteresEtendueFonctionnalite criteresEtendue)
    {
        return ParametresDroitsDalSql.LireListeFonctionnalitesDroitsUtilisateur(applicationsConcernees, loginUtilisateur, idEntreprise, criteresEtendue);
    }

    /// <summary>
    /// Lire la liste des droits contenus en base de données correspondant aux applications passées en paramètre
    /// </summary>
    /// <param name="applicationsConcernees">Applications concernées par les droits à lire</param>
    public List<Droit> LireListeDroits(Application applicationsConcernees, out BusinessResult businessResult)
    {
        businessResult = new BusinessResult();
        var br = LireListeDroits(applicationsConcernees);
        businessResult.Merge(br);
        return br.Value;
    }

    /// <summary>
    /// Lire la liste des droits contenus en base de données correspondant aux applications passées en paramètre
    /// </summary>
    /// <param name="applicationsConcernees">Applications concernées par les droits à lire</param>
    public BusinessResult<List<Droit>> LireListeDroits(Application applicationsConcernees)
    {
        // Rights are scoped to the domain of the current service context, like the roles.
        return ParametresDroitsDalSql.LireListeDroits(applicationsConcernees, ServiceContext.Current.DomainId);
    }

    /// <summary>
    /// Enregistrer la liste des droits en base de données
    /// </summary>
    /// <param name="droitsAjoutes"></param>
    /// <param name="droitsSupprimes"></param>
    /// <param name="applicationId"></param>
    /// <param name="etatActivationGestionDroits"></param>
    public void EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Application applicationId, bool etatActivationGestionDroits, out BusinessResult businessResult)
    {
        businessResult = EnregistrerListeDroits(droitsSupprimes, droitsAjoutes, applicationId, etatActivationGestionDroits);
    }

    /// <summary>
    /// Enregistrer la liste des droits en base de données
    /// </summary>
    /// <param name="droitsAjoutes"></param>
    /// <param name="droitsSupprimes"></param>
    /// <param name="applicationId"></param>
    /// <param name="etatActivationGestionDroits"></param>
    public BusinessResult EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Application applicationId, bool etatActivationGestionDroits)
    {
        // A null connection is passed. The overload taking a connection lets a caller share its
        // own.
        return EnregistrerListeDroits(droitsSupprimes, droitsAjoutes, applicationId, etatActivationGestionDroits, default(ConnectBase));
    }

    /// <summary>
    /// Enregistrer la liste des droits en base de données
    /// </summary>
    /// <param name="droitsAjoutes"></param>
    /// <param name="droitsSupprimes"></param>
    /// <param name="applicationId"></param>
    /// <param name="etatActivationGestionDroits"></param>
    public void EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Application applicationId, bool etatActivationGestionDroits, ConnectBase connexion, BusinessResult businessResult)
    {
        // The result is merged into the caller's result rather than replacing it, so earlier
        // messages are kept.
        businessResult.Merge(EnregistrerListeDroits(droitsSupprimes, droitsAjoutes, applicationId, etatActivationGestionDroits, connexion));
    }

    /// <summary>
    /// Enregistrer la liste des droits en base de données
    /// </summary>
    /// <param name="droitsAjoutes"></param>
    /// <param name="droitsSupprimes"></param>
    /// <param name="applicationId"></param>
    /// <param name="etatActivationGestionDroits"></param>
    /// <param name="connexion"></param>
    public BusinessResult EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Application applicationId, bool etatActivationGestionDroits, ConnectBase connexion)
    {
        var businessResult = new BusinessResult();

        // The session is completed only when all four steps succeed. Each step runs only if the
        // previous ones left businessResult successful.
        using (DataAccessSessionBase session = new CFGIPDataAccessSession(businessResult))
        {
            // Supprimer les droits correspondant au fonctionnalités à supprimer
            ParametresDroitsDalSql.SupprimerListeDroits(ServiceContext.Current.DomainId, droitsSupprimes, connexion, businessResult);

            if (businessResult.IsSuccess)
            {
                // Ajouter les droits sélectionnés
                ParametresDroitsDalSql.AjouterListeDroits(ServiceContext.Current.DomainId, droitsAjoutes, connexion, businessResult);

                if (businessResult.IsSuccess)
                {
                    // Enregistrer le paramêtre
                    businessResult.Merge(ParametresDroitsDalSql.EnregistrerParametre(ServiceContext.Current.DomainId));

                    if (businessResult.IsSuccess)
                    {
                        // The activation flag for the application is saved last, so it only
                        // changes once the rights themselves are stored.
                        ParametresDroitsDalSql.ModifierEtatActivationDroits(applicationId, etatActivationGestionDroits, ServiceContext.Current.DomainId, connexion, businessResult);

                        if (businessResult.IsSuccess)
                        {
                            session.Complete();
                        }
                    }
                }
            }
        }

        return businessResult;
    }

    /// <summary>
    /// Lire la liste des rôles liés à une fonctionnalité
    /// </summary>
    /// <param name="applicationsConcernee">Applications concernées par la fonctionnalité</param>
    /// <param name="codeModuleApplicatif">Code du module applicatif</param>
    /// <param name="codeFonctionnalite">Code de la fonctionnalité</param>
    /// <returns>Liste des identifiants de rôles liés à la fonctionnalité</returns>
    public List<System.Guid> LireRolesLieAFonctionnalite(Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite, out BusinessResult br)
    {
        br = new BusinessResult();
        var result = LireRolesLieAFonctionnalite(applicationsConcernee, codeModuleApplicatif, codeFonctionnalite);
        br.Merge(result);
        return result.Value;
    }

    /// <summary>
    /// Lire la liste des rôles liés à une fonctionnalité
    /// </summary>
    /// <param name="applicationsConcernee">Applications concernées par la fonctionnalité</param>
    /// <param name="codeModuleApplicatif">Code du module applicatif</param>
    /// <param name="codeFonctionnalite">Code de la fonctionnalité</param>
    /// <returns>Liste des identifiants de rôles liés à la fonctionnalité</returns>
    public BusinessResult<List<System.Guid>> LireRolesLieAFonctionnalite(Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite)
    {
        return ParametresDroitsDalSql.LireRolesLieAFonctionnalite(applicationsConcernee, codeModuleApplicatif, codeFonctionnalite);
    }

    /// <summary>
    /// Recopier tous les droits d'une fonctionnalité vers une autre pour chaque rôle
    /// </summary>
    /// <param name="listeRecopieDroits"></param>
    /// <param name="br"></param>
    public void CopierDroits(List<RecopieDroits> listeRecopieDroits, out BusinessResult br)
    {
        br = CopierDroits(listeRecopieDroits);
    }

    /// <summary>
    /// Recopier tous les droits d'une fonctionnalité vers une autre pour chaque rôle
    /// </summary>
    /// <param name="listeRecopieDroits"></param>
    public BusinessResult CopierDroits(List<RecopieDroits> listeRecopieDroits)
    {
        var br = new BusinessResult();
        // Each copy is sent on its own, outside any transaction. A failed copy does not stop the
        // following ones, and all results are merged. An empty list returns a successful result.
        foreach (RecopieDroits recopieDroit in listeRecopieDroits)
        {
            // A null connection is passed, so each copy is made without a caller-supplied
            // connection.
            br.Merge(ParametresDroitsDalSql.CopierDroits(recopieDroit, null));
        }

        return br;
    }

    /// <summary>
    /// Indiquer si le Paramètre : "Gérer les droits pour cette application"
    /// est Activé (Oui) ou non.
    /// </summary>
    /// <param name="applicationConcernee"></param>
    /// <returns></returns>
    public bool GestionDesDroitsActivee(Application applicationConcernee, out BusinessResult br)
    {
        br = new BusinessResult();
        var result = GestionDesDroitsActivee(applicationConcernee);
        br.Merge(result);
        return result.Value;
    }

    /// <summary>
    /// Indiquer si le Paramètre : "Gérer les droits pour cette application"
    /// est Activé (Oui) ou non.
    /// </summary>
    /// <param name="applicationConcernee"></param>
    /// <returns></returns>
    public BusinessResult<bool> GestionDesDroitsActivee(Application applicationConcernee)
    {
        // A null connection is passed to the lower layer.
        return ParametresDroitsDalSql.GestionDesDroitsActivee(applicationConcernee, null);
    }


    /// <summary>
    /// Chercher le droit dans la table liée aux Utilisateurs
    /// </summary>
    /// <param name="droit"></param>
    public bool DroitLieAUnUtilisateur(Droit droit, out BusinessResult br)
    {
        br = new BusinessResult();
        var result = DroitLieAUnUtilisateur(droit);
        br.Merge(result);
        return result.Value;
    }

    /// <summary>
    /// Chercher le droit dans la table liée aux Utilisateurs
    /// </summary>
    /// <param name="droit"></param>
    public BusinessResult<bool> DroitLieAUnUtilisateur(Droit droit)
    {
        return ParametresDroitsDalSql.DroitLieAUnUtilisateur(droit, default(ConnectBase));
    }

    /// <summary>
    /// Mise en cohérence des droits.
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    /// <param name="br"></param>
    public void MiseEnCoherenceDroits(Application applicationsConcernees, out BusinessResult br)
    {
        br = MiseEnCoherenceDroits(applicationsConcernees);
    }

    /// <summary>
    /// Mise en cohérence des droits.
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    public BusinessResult MiseEnCoherenceDroits(Application applicationsConcernees)
    {
        var br = new BusinessResult();

        // Rechercher les fonctionnalités liées aux applications passées en paramètre
        var brFonctionnalites = ParametresDroitsDalSql.LireArbreFonctionnalites(applicationsConcernees, false, CriteresEtendueFonctionnalite.EntiteFonctionnalite);
        // The tree read is merged first, so a failed read skips the transaction entirely.
        br.Merge(brFonctionnalites);

        if (br.IsSuccess)
        {
            // Initier une transaction
            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope(TransactionScopeOption.Required))
            {
                // Pour chaque fonctionnalité //
                foreach (Fonctionnalite fonctionnalite in brFonctionnalites.Value)
                {
                    // Lire les roles liés à la fonctionnalité
                    var brRolesLiesAFct = ParametresDroitsDalSql.LireRolesLieAFonctionnalite(applicationsConcernees, fonctionnalite.ModuleApplicatifCode, fonctionnalite.Code);
                    br.Merge(brRolesLiesAFct);

                    // br accumulates results, so once any feature fails, the remaining features
                    // are skipped but still iterated.
                    if (br.IsSuccess)
                    {
                        // Returns the union of the role ids found on every descendant of this
                        // feature. Example: child A has roles {r1}, child B has {r2}, and B's own
                        // child has {r3}. The call returns {r1, r2, r3} and also adds B's missing
                        // right for r3.
                        List<System.Guid> listeRoles = MettreAJourDroitsFonctionnalitesEnfants(applicationsConcernees, fonctionnalite, br);

                        // An empty list means the feature has no children, or no descendant
                        // carries a role, so there is nothing to propagate upward.
                        if (listeRoles.Count > 0)
                        {
                            // On créé tous les droits de cette branche
                            List<Droit> listeDroitsAAjouter = DroitsRules.CreerDroitsManquants(fonctionnalite, brRolesLiesAFct.Value, listeRoles);

                            if (listeDroitsAAjouter.Count > 0)
                            {
                                var brAjoutDroits = new BusinessResult();
                                // A separate result collects the additions for this feature before
                                // being merged into br, so its messages reach the caller.
                                ParametresDroitsDalSql.AjouterListeDroits(ServiceContext.Current.DomainId, listeDroitsAAjouter, default(ConnectBase), brAjoutDroits);
                                br.Merge(brAjoutDroits);
                            }
                        }
                    }
                }

                // scope.Complete is called only when nothing failed. Otherwise disposal rolls back
                // every addition.
                if (br.IsSuccess)
                {
                    scope.Complete();
                }
            }
        }

        return br;
    }

    /// <summary>
    /// Mettre à jour les droits des fonctionnalités enfant d'une fonctionnalité parent
    /// </summary>
    /// <param name="applicationsConcernees"></param>
    /// <param name="fonctionnaliteParent"></param>
    /// <param name="resultat">Résultat auquel les erreurs de lecture et d'ajout sont fusionnées</param>
    /// <returns></returns>
    private List<System.Guid> MettreAJourDroitsFonctionnalitesEnfants(Application applicationsConcernees, Fonctionnalite fonctionnaliteParent, BusinessResult resultat)
    {
        var listeRoles = new List<System.Guid>();

        // A leaf returns an empty list.
        if (fonctionnaliteParent.Fonctionnalites.Count > 0)
        {
            var listeDroitsAAjouter = new List<Droit>();

            foreach (Fonctionnalite fonctionnaliteEnfant in fonctionnaliteParent.Fonctionnalites)
            {
                // Lire les roles liés à la fonctionnalité
                var rolesLiesAFct = LireRolesLieAFonctionnalite(applicationsConcernees, fonctionnaliteEnfant.ModuleApplicatifCode, fonctionnaliteEnfant.Code, out BusinessResult brRolesLiesAFct);
                resultat.Merge(brRolesLiesAFct);
                if (!brRolesLiesAFct.IsSuccess)
                {
                    return listeRoles;
                }

                // Recursion depth follows the depth of the feature tree.
                if (fonctionnaliteEnfant.Fonctionnalites.Count > 0)
                {
                    // Récurser pour descendre dans l'arbre
                    List<System.Guid> liste = MettreAJourDroitsFonctionnalitesEnfants(applicationsConcernees, fonctionnaliteEnfant, resultat);

                    // Rights for this child are built from its stored roles against those of its
                    // own descendants. The list is then saved in one batch after all siblings are
                    // visited.
                    List<Droit> subList = DroitsRules.CreerDroitsManquants(fonctionnaliteEnfant, rolesLiesAFct, liste);

                    foreach (Droit sub in subList)
                    {
                        listeDroitsAAjouter.Add(sub);
                    }

                    // Fusionner les listes de rôles
                    RolesRules.FusionnerRoles(rolesLiesAFct, liste);
                }

                // Fusionner les listes de rôles
                RolesRules.FusionnerRoles(listeRoles, rolesLiesAFct);
            }

            // A batch is only written when at least one right is missing, which avoids a database
            // call for an already consistent branch.
            if (listeDroitsAAjouter.Count > 0)
            {
                var br = new BusinessResult();
                ParametresDroitsDalSql.AjouterListeDroits(ServiceContext.Current.DomainId, listeDroitsAAjouter, default(ConnectBase), br);
                resultat.Merge(br);
            }
        }

        return listeRoles;
    }

    /// <summary>
    /// Lire la liste des modules liés aux applications
    /// </summary>
    /// <returns></returns>
    public BusinessResult<List<ModuleApplicatif>> LireListeModules(Application applicationsConcernees)
    {
        return ParametresDroitsDalSql.LireListeModules(applicationsConcernees);
    }

    /// <summary>
    /// Lire la liste des modules, avec toutes les fonctionnalités, qu'elles soient actives ou non
    /// </summary>
    /// <returns></returns>
    public BusinessResult<List<ModuleApplicatif>> LireListeTousModules(Application applicationsConcernees)
    {
        // false asks for every feature, active or not. The overload above relies on the lower
        // layer's default.
        return ParametresDroitsDalSql.LireListeModules(applicationsConcernees, false);
    }


    /// <summary>
    /// Vérifier si le droit est lié à l'utilisateur
    /// </summary>
    /// <param name="loginUtilisateur"></param>
    /// <param name="droit"></param>
    /// <returns></returns>
    public bool UtilisateurEstLieAuDroit(string loginUtilisateur, Droit droit, out BusinessResult br)
    {
        br = new BusinessResult();
        var result = UtilisateurEstLieAuDroit(loginUtilisateur, droit);
        br.Merge(result);
        return result.Value;
    }

    /// <summary>
    /// Vérifier si le droit est lié à l'utilisateur
    /// </summary>
    /// <param name="loginUtilisateur"></param>
    /// <param name="droit"></param>
    /// <returns></returns>
    public BusinessResult<bool> UtilisateurEstLieAuDroit(string loginUtilisateur, Droit droit)
    {
        return ParametresDroitsDalSql.UtilisateurEstLieAuDroit(loginUtilisateur, droit, default(ConnectBase));
    }

    /// <summary>
    /// Wraps the result-returning overload. Its messages are merged into a new result, and Value is
    /// returned even on failure.
    /// </summary>
    public bool UtilisateurEstLieApplication(string codeUtilisateur, Application application, out BusinessResult br)
    {
        br = new BusinessResult();
        var result = UtilisateurEstLieApplication(codeUtilisateur, application);
        br.Merge(result);
        return result.Value;
    }

    /// <summary>
    /// Vérifier si l'utilisateur est lié à l'application
    /// </summary>
    /// <param name="codeUtilisateur">Le code de l'utilisateur</param>
    /// <param name="application">L'id de l'application</param>
    /// <returns>Vrai si l'utilisateur est lié à l'application</returns>
    public BusinessResult<bool> UtilisateurEstLieApplication(string codeUtilisateur, Application application)
    {
        return ParametresDroitsDalSql.UtilisateurEstLieApplication(codeUtilisateur, application, default(ConnectBase));
    }

    /// <summary>
    /// Verifier s'il existe au moins un utilisateur (type individuel) disposant d'au moins un des rôles passés en paramètres
    /// </summary>
    /// <param name="listeRoleId">Liste des identificateurs des roles dont il faut vérifier l'utilisation</param>
    /// <returns>Vrai si au moins un des rôles est utilisé par un utilisateur</returns>
    public bool ExisteUtilisateurAutreIndivAyantRoles(List<System.Guid> listeRoleId, out BusinessResult businessResult)
    {
        businessResult = new BusinessResult();
        var br = ExisteUtilisateurAutreIndivAyantRoles(listeRoleId);
        businessResult.Merge(br);
        return br.Value;
    }

    /// <summary>
    /// Verifier s'il existe au moins un utilisateur (type individuel) disposant d'au moins un des rôles passés en paramètres
    /// </summary>
    /// <param name="listeRoleId">Liste des identificateurs des roles dont il faut vérifier l'utilisation</param>
    /// <returns>Vrai si au moins un des rôles est utilisé par un utilisateur</returns>
    public BusinessResult<bool> ExisteUtilisateurAutreIndivAyantRoles(List<System.Guid> listeRoleId)
    {
        // Unlike ExisteUtilisateurAyantRoles, this check is scoped to the current domain.
        return ParametresDroitsDalSql.ExisteUtilisateurAutreIndivAyantRoles(listeRoleId, ServiceContext.Current.DomainId);
    }

    /// <summary>
    /// Verifier s'il existe au moins un utilisateur disposant d'au moins un des rôles passés en paramètres
    /// </summary>
    /// <param name="listeRoleId">Liste des identificateurs des roles dont il faut vérifier l'utilisation</param>
    /// <returns>Vrai si au moins un des rôles est utilisé par un utilisateur</returns>
    public BusinessResult<bool> ExisteUtilisateurAyantRoles(List<System.Guid> listeRoleId)
    {
        // No domain is passed, so the check is not limited to the current company.
        return ParametresDroitsDalSql.ExisteUtilisateurAyantRoles(listeRoleId);
    }
}
