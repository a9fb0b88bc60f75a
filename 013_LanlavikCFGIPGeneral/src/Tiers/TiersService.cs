namespace Lanlavik.CFGIP.General.Tiers
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Transactions;
    using Lanlavik.Progiciel.ServiceModel;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    /// Classe d'implémentation de service des Tiers.
    /// </summary>
    [General(ProjetMetierPrincipalEnum.TiersService)]
    public class TiersService : ServiceBase, ITiersService
    {
        /// <summary>
        /// Obtenir le tiers asssocié à un compte.
        /// </summary>
        /// <param name="numeroCompte">Le numero de compte.</param>
        /// <param name="rolePrioritaire">Role du tiers.</param>
        /// <param name="estRechercheAutreRoleDemandee">Indicateur si l'on recherche un compte avec un autre role que le role prioritare.</param>
        /// <param name="entrepriseId">l'entreprise identifiant</param>
        /// <param name="estVersionIndividuelle">est version individuelle</param>
        /// <returns>BR d'exécution et idTiers du Tiers et role</returns>
        [Transaction(TransactionOption.Supported)]
        public BusinessResult<KeyValuePair<Guid, EnumRoleTiers>?> ObtenirTiersIdNumeroCompte(Guid entrepriseId, Boolean estVersionIndividuelle, string numeroCompte, EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee)
        {
            // For the role "Tous" (no role of its own), or when the enterprise has no perimeter, the method returns a
            // success with a null value.
            BusinessResult<KeyValuePair<Guid, EnumRoleTiers>?> retour = new BusinessResult<KeyValuePair<Guid, EnumRoleTiers>?>();

            // "Tous" has no account lookup of its own, so it returns early before any perimeter
            // is read.
            if (rolePrioritaire == EnumRoleTiers.Tous)
            {
                return retour;
            }

            // The perimeters of the enterprise bound every lookup below, so an account of a tiers
            // outside these perimeters is never found.
            BusinessResult<List<Guid>> listePerimetreIdEntreprise = new TiersStreamingService().LireListePerimetreId(new FiltreTiersListe { EntrepriseId = entrepriseId, EstVersionIndividuelle = estVersionIndividuelle });
            retour.Merge(listePerimetreIdEntreprise);

            if (retour.IsSuccess == true && listePerimetreIdEntreprise.Value.IsNullOrEmpty() == false)
            {
                // This stays null for a role the switch does not handle. The code then falls
                // through to the other-role search.
                BusinessResult<Guid?> idTiersBr = null;
                switch (rolePrioritaire)
                {
                    case EnumRoleTiers.Client:
                        ClientService clientService = new ClientService();
                        idTiersBr = clientService.ObtenirClientPourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersBr);
                        break;
                    case EnumRoleTiers.Cooperateur:
                        CooperateurService cooperateurService = new CooperateurService();
                        idTiersBr = cooperateurService.ObtenirCooperateurPourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersBr);
                        break;
                    case EnumRoleTiers.Fournisseur:
                        FournisseurService fournisseurService = new FournisseurService();
                        idTiersBr = fournisseurService.ObtenirFournisseurPourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersBr);
                        break;
                    case EnumRoleTiers.Salarie:
                        SalarieService salarieService = new SalarieService();
                        idTiersBr = salarieService.ObtenirSalariePourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersBr);
                        break;
                }

                // A match in the priority role always wins; other roles are searched only when it
                // yields nothing.
                if (idTiersBr != null && idTiersBr.IsSuccess == true && idTiersBr.Value.HasValue)
                {
                    // Si on obtenu un résultat, on retourne le compte
                    retour.Value = new KeyValuePair<Guid, EnumRoleTiers>(idTiersBr.Value.Value, rolePrioritaire);
                }
                else if (estRechercheAutreRoleDemandee == true)
                {
                    // Sinon si on doit chercher dans d'autres roles de tiers, on le fait
                    BusinessResult<Dictionary<Guid, EnumRoleTiers>> idTiersAutreRoleBr = TiersDalSql.ObtenirListeTiersIdNumeroCompte(ServiceContext.Current.DomainId, numeroCompte, rolePrioritaire, listePerimetreIdEntreprise.Value);

                    retour.Merge(idTiersAutreRoleBr);
                    if (retour.IsSuccess == true && idTiersAutreRoleBr.Value != null && idTiersAutreRoleBr.Value.Count > 0)
                    {
                        // When several tiers match in other roles, only the first dictionary entry
                        // is kept. Dictionary order is not a defined ranking, so which match is
                        // returned is not fixed.
                        retour.Value = idTiersAutreRoleBr.Value.First();
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Obtenir les tiers associés à un compte.
        /// </summary>
        /// <param name="numeroCompte">Le numero de compte.</param>
        /// <param name="rolePrioritaire">Role du tiers.</param>
        /// <param name="estRechercheAutreRoleDemandee">Indicateur si l'on recherche un compte avec un autre role que le role prioritare.</param>
        /// <param name="entrepriseId">l'entreprise identifiant</param>
        /// <param name="estVersionIndividuelle">est version individuelle</param>
        /// <returns>BR d'exécution et idTiers du Tiers et role</returns>
        [Transaction(TransactionOption.Supported)]
        public BusinessResult<Dictionary<Guid, EnumRoleTiers>> ObtenirListeTiersIdNumeroCompte(Guid entrepriseId, Boolean estVersionIndividuelle, string numeroCompte, EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee)
        {
            BusinessResult<Dictionary<Guid, EnumRoleTiers>> retour = new BusinessResult<Dictionary<Guid, EnumRoleTiers>>();
            // The value starts as an empty dictionary, so callers get an empty collection rather
            // than null on early returns.
            retour.Value = new Dictionary<Guid, EnumRoleTiers>();

            if (rolePrioritaire == EnumRoleTiers.Tous)
            {
                return retour;
            }

            // Same perimeter scoping as the single lookup; an empty perimeter list gives an empty
            // dictionary.
            BusinessResult<List<Guid>> listePerimetreIdEntreprise = new TiersStreamingService().LireListePerimetreId(new FiltreTiersListe { EntrepriseId = entrepriseId, EstVersionIndividuelle = estVersionIndividuelle });
            retour.Merge(listePerimetreIdEntreprise);

            if (retour.IsSuccess == true && listePerimetreIdEntreprise.Value.IsNullOrEmpty() == false)
            {
                BusinessResult<List<Guid>> idTiersListeBr = null;
                switch (rolePrioritaire)
                {
                    case EnumRoleTiers.Client:
                        ClientService clientService = new ClientService();
                        idTiersListeBr = clientService.ObtenirListeClientPourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersListeBr);
                        break;
                    case EnumRoleTiers.Cooperateur:
                        CooperateurService cooperateurService = new CooperateurService();
                        idTiersListeBr = cooperateurService.ObtenirListeCooperateurPourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersListeBr);
                        break;
                    case EnumRoleTiers.Fournisseur:
                        FournisseurService fournisseurService = new FournisseurService();
                        idTiersListeBr = fournisseurService.ObtenirListeFournisseurPourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersListeBr);
                        break;
                    case EnumRoleTiers.Salarie:
                        SalarieService salarieService = new SalarieService();
                        idTiersListeBr = salarieService.ObtenirListeSalariePourUnCompte(ServiceContext.Current.DomainId, numeroCompte, listePerimetreIdEntreprise.Value);
                        retour.Merge(idTiersListeBr);
                        break;
                }

                if (retour.IsSuccess == true && idTiersListeBr != null && idTiersListeBr.Value.IsNullOrEmpty() == false)
                {
                    // Si on obtenu un résultat, on retourne les comptes
                    foreach (Guid idTiers in idTiersListeBr.Value)
                    {
                        // Add would throw on a duplicate id, so the lookup must return each tiers
                        // at most once.
                        retour.Value.Add(idTiers, rolePrioritaire);
                    }
                }
                else if (estRechercheAutreRoleDemandee == true)
                {
                    // Sinon si on doit chercher dans d'autres roles de tiers, on le fait
                    BusinessResult<Dictionary<Guid, EnumRoleTiers>> idTiersAutreRoleBr = TiersDalSql.ObtenirListeTiersIdNumeroCompte(ServiceContext.Current.DomainId, numeroCompte, rolePrioritaire, listePerimetreIdEntreprise.Value);

                    retour.Merge(idTiersAutreRoleBr);
                    // On success the other-role result replaces the whole dictionary, which can
                    // then be whatever the data layer returned, including null.
                    if (idTiersAutreRoleBr.IsSuccess == true)
                    {
                        retour.Value = idTiersAutreRoleBr.Value;
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Recodifier un tiers.
        /// </summary>
        /// <param name="idTiers">Identifiant du tiers.</param>
        /// <param name="nouveauCode">Nouveau code.</param>
        /// <param name="connexion">La connexion.</param>
        /// <param name="businessResult">certtains contrat en in out</param>
        [Transaction(TransactionOption.Required)]
        public void RecodifierDossier(Guid idTiers, string nouveauCode, ConnectBase connexion, BusinessResult businessResult)
        {
            TiersDalSql.RecodifierDossier(idTiers, nouveauCode, connexion, businessResult);
        }

        /// <summary>
        /// Recodifier un tiers.
        /// </summary>
        /// <param name="idTiers">Identifiant du tiers.</param>
        /// <param name="nouveauCode">Nouveau code.</param>
        /// <param name="businessResult">certtains contrat en in out</param>
        [Transaction(TransactionOption.Required)]
        public void RecodifierDossier(Guid idTiers, string nouveauCode, ref BusinessResult businessResult)
        {
            // A null connection is passed so the data layer uses a connection of its own.
            this.RecodifierDossier(idTiers, nouveauCode, null, businessResult);
        }

        /// <summary>
        /// Supprimer un tiers.
        /// </summary>
        /// <param name="tiersId">L'identifiant du tiers.</param>
        /// <param name="application">L'application.</param>
        [Transaction(TransactionOption.Required)]
        public void SupprimeTiers(Guid tiersId, Application application, ref BusinessResult businessResult)
        {
            this.SupprimeTiers(tiersId, null, application, businessResult);
        }

        /// <summary>
        /// Supprimer un tiers
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers à supprimer</param>
        /// <param name="application">l'application</param>
        /// <returns>Br d'exécution.</returns>
        [Transaction(TransactionOption.Required)]
        public BusinessResult SupprimeTiers(Guid tiersId, Application application)
        {
            var br = new BusinessResult();
            this.SupprimeTiers(tiersId, null, application, br);
            return br;
        }

        /// <summary>
        /// Supprimer un Tiers.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="tiersId">Identifiant du tiers à supprimer.</param>
        /// <param name="application">L'application.</param>
        /// <returns>Br d'execution.</returns>
        [Transaction(TransactionOption.Required)]
        public BusinessResult SupprimeTiers(ConnectBase connexion, Guid tiersId, Application application)
        {
            var br = new BusinessResult();
            this.SupprimeTiers(tiersId, connexion, application, br);
            return br;
        }

        /// <summary>
        /// Supprimer un tiers
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers à supprimer</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <param name="application">l'application</param>
        [Transaction(TransactionOption.Required)]
        public void SupprimeTiers(Guid tiersId, ConnectBase connexion, Application application, BusinessResult businessResult)
        {
            // A local result is used and merged, so errors are appended to the caller's result
            // without replacing entries it already holds.
            var br = new BusinessResult();
            TiersDalSql.SupprimeTiers(tiersId, connexion, br);
            businessResult.Merge(br);
        }

        /// <summary>
        /// Enregistre les modifications sur le tiers.
        /// </summary>
        /// <param name="unTiers">Le tiers à enregistrer.</param>
        /// <returns>Br d'execution</returns>
        public BusinessResult EnregistreTiers(Tiers unTiers)
        {
            BusinessResult br = new BusinessResult();
            // With no connection passed, the data layer handles the connection itself.
            TiersDalSql.EnregistreTiers(unTiers, null, br);

            return br;
        }

        /// <summary>
        /// Supprimer le logo d'un tiers
        /// </summary>
        /// <param name="idTiers">id du tiers</param>
        /// <param name="typeLogoTiers">le type du logo à supprimer</param>
        [Transaction]
        public BusinessResult SupprimerLogoTiers(Guid idTiers, TypeLogoTiers typeLogoTiers)
        {
            return TiersDalSql.SupprimerLogoTiers(idTiers, typeLogoTiers);
        }

		#region Carnet d'adresses

		/// <summary>
		/// Liste des partenaires actifs pour le menu saisie dossier
		/// </summary>
		/// <param name="criteres">Critères de pré-selection</param>
		/// <returns>Liste des tiers correspondants au critères ou BR en Erreur</returns>
		[Transaction(TransactionOption.Disabled)]
		public BusinessResult<List<TiersCarnetAdresses>> LireListeTiersPourCarnetAdresses(CriteresListeCarnetAdresses criteres)
        {
            // The named arguments select the overload
            // with a connection, here given as null.
            return this.LireListeTiersPourCarnetAdresses(connexion: null, criteres: criteres);
        }

        /// <summary>
        /// Liste des partenaires actifs pour le menu saisie dossier
        /// </summary>
        /// <param name="connexion">Connexion à la base de données</param>
        /// <param name="criteres">Critères de pré-selection</param>
        /// <returns>Liste des tiers correspondants au critères ou BR en Erreur</returns>
        [Transaction(TransactionOption.Disabled)]
        public BusinessResult<List<TiersCarnetAdresses>> LireListeTiersPourCarnetAdresses(ConnectBase connexion, CriteresListeCarnetAdresses criteres)
        {
            return TiersDalSql.LireListeTiersPourCarnetAdressees(connexion, criteres);
        }

		/// <summary>
		/// Renvoie le dictionnnaire d'adresses e-mail de chaque fiche tiers passée en paramètre
		/// </summary>
		/// <param name="listeIdTiers">Liste des identifiants des tiers</param>
		/// <returns>Liste des adresses e-mail par fiche tiers</returns>
		[Transaction(TransactionOption.Disabled)]
		public BusinessResult<Dictionary<Guid, string>> LireListeEmailsTiers(List<Guid> listeIdTiers)
		{
			return TiersDalSql.LireListeEmailsTiers(listeIdTiers);
		}

        #endregion Carnet d'adresses


        /// <summary>
        /// Charge la liste des tiers partenaires pour un filtre
        /// </summary>
        /// <param name="filtre">Filtre</param>
        /// <param name="perimetreId">Id du périmètre du domaine en cours</param>
        /// <returns>Liste des ConteneurSaisieTiers denormalisé</returns>
        [Transaction(TransactionOption.Disabled)]
        public BusinessResult<List<ConteneurSaisieTiers>> ChargerListeTiersSelonFiltre(FiltreTiersPartenaire filtre, Guid perimetreId)
        {
            // The single perimeter is wrapped in a list, so the same data method serves both the
            // single-perimeter and multi-perimeter overloads.
            List<Guid> ListeIdsPerimetres = new List<Guid> { perimetreId };

            return TiersDalSql.ChargerListeTiersSelonFiltre(filtre, ListeIdsPerimetres);
        }

        public BusinessResult<List<ConteneurSaisieTiers>> ChargerListeTiersSelonFiltre(FiltreTiersPartenaire filtre)
        {
            var retour = new BusinessResult<List<ConteneurSaisieTiers>>();

            // Here the perimeters come from the enterprise filter, and the search can be
            // restricted to the tiers of the dossier's perimeter.
            BusinessResult<List<Guid>> listePerimetresBr = new TiersStreamingService().LireListePerimetreId(new FiltreTiersListe()
            {
                EntrepriseId = filtre.EntrepriseId,
                EstVersionIndividuelle = filtre.EstVersionIndividuelle,
                UniquementTiersDuPerimetreDossier = filtre.UniquementTiersDuPerimetreDossier
            });
            retour.Merge(listePerimetresBr);
            // With no perimeter, the result is a success with a null list instead of a query over
            // nothing.
            if(retour.IsSuccess && listePerimetresBr.Value.IsNullOrEmpty() == false)
            {
                // The result is replaced by the data result, so the perimeter result is merged
                // again to keep its messages.
                retour = TiersDalSql.ChargerListeTiersSelonFiltre(filtre, listePerimetresBr.Value);
                retour.Merge(listePerimetresBr);
            }

            return retour;
        }
    }
}
