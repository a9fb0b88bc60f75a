/*
 * Loads and saves partners in the database, building a result object for each reading or saving
 * method that the data-access session is created around and calling Complete only while that
 * result reports success. Reading a list runs one select, then loads conventions, convention
 * types, comments, attestation counters, visa-fiscal memberships and account numbers in bulk and
 * attaches them to the partners by id. Reading a single partner follows the same path for one id.
 * Saving goes company first, then establishment, then the partner row through a stored procedure,
 * then its comment, accounts and convention types, each step running only if the earlier ones
 * succeeded.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Lanlavik.Data;
	using Lanlavik.Data.SqlClient;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.Progiciel;
	using Lanlavik.Progiciel.ServiceModel;
	using Lanlavik.CFGIP.Common.DbDescription;
	using Lanlavik.CFGIP.General.Parametres.Tiers;

	#endregion


	/// <summary>
	/// Classe d'accčs aux donnees relatives aux partenaires.
	/// </summary>
	internal static partial class PartenaireDalSql
	{
        /// <summary>
        /// Lit les partenaires.
        /// </summary>
        /// <returns>Les partenaires.</returns>
        internal static BusinessResult<List<PartenaireCFGIP>> LireListePartenaires(ConnectBase connexion, CriteresPartenaire criteres)
        {
            // The result is created before the session because the session is built around it;
            // every later read merges into it, so one failure anywhere makes IsSuccess false and
            // prevents the commit at the end.
            var resultatLire = DalHelper.GetInstanceList<PartenaireCFGIP>();
            var listePartenaire = new List<PartenaireCFGIP>();
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(connexion, resultatLire))
            {
                // The select text depends on the criteria, and both the reader and
                // RemplirPartenaire receive the same criteria for each row.
                string query = CreeRequeteSelect(criteres);
                using (var cmd = dataAccessSession.CreateSqlCommand(query))
                using (DataAccessReaderResult reader = CreateDataSourceLireListePartenaire(cmd, criteres))
                {
                    while (reader.Read())
                    {
                        listePartenaire.Add(RemplirPartenaire(reader, criteres));
                    }
                }
                // Related data is loaded only when the select returned at least one partner; with
                // no rows, none of the follow-up reads run and Value stays as DalHelper created
                // it.
                if (!EnumerableHelper.IsNullOrEmpty(listePartenaire))
                {
                    // Ids keep the order in which the select returned the partners; the merge loop
                    // below walks the partners in that same order.
                    var listeIds = listePartenaire.Select(partenaire => partenaire.Id).ToList();
                    // Type conventions are read for every returned partner whatever the criteria,
                    // and their failure is merged before the convention read is attempted.
                    var resultatTypeConventions = LireListePartenaireTypeConvention(listeIds);
                    resultatLire.Merge(resultatTypeConventions);
                    BusinessResult<List<Convention>> resultatConventions;
                    
                    // Conventions depend on a client: without criteria, or with a null or empty
                    // IdClient, an empty list is used instead, so the merge loop runs unchanged
                    // and no partner gets conventions.
                    if (resultatLire.IsSuccess && criteres != null && !GuidHelper.IsNullOrEmpty(criteres.IdClient))
                    {
                        resultatConventions = LireListeConvention(listeIds, criteres.IdClient.Value);
                        resultatLire.Merge(resultatConventions);
                    }
                    else
                    {
                        resultatConventions = new BusinessResult<List<Convention>>();
                        resultatConventions.Value = new List<Convention>();
                    }
					//si resultatConventions.IsSuccess == false (erreur sur lecture convention)
	                if (!resultatLire.IsSuccess)
		                return resultatLire;

                    // Associe les conventions et les types de conventions aux partenaires :
                    // Sans créer de nouvelles listes ou ajouter des lignes au listing des partenaires.
                    var enumListePartenaire = listePartenaire.GetEnumerator();
                    var enumConventions = resultatConventions.Value.GetEnumerator();
                    var enumTypeConventions = resultatTypeConventions.Value.GetEnumerator();
                    // Lance les itérateurs, par sécurité :
                    bool hasPartenaire = enumListePartenaire.MoveNext();
                    // Each flag records whether its enumerator still has a current item; once a
                    // List enumerator is exhausted its Current is null for these types, and
                    // DoitPasserAuPartenaireSuivant accepts that null.
                    bool hasConvention = enumConventions.MoveNext();
                    bool hasTypeConvention = enumTypeConventions.MoveNext();

                    // A single forward merge: an item is attached only when it matches the current
                    // partner and no enumerator goes back, so items are matched only if
                    // conventions and types come grouped by partner in the partners' order. The
                    // loop ends through the two breaks below. Example with partners A,B,
                    // conventions A,B and type A: the first pass attaches A's convention and type,
                    // leaving convention B and no type, so it moves to B, attaches that convention
                    // and breaks.
                    while(hasPartenaire || !(hasConvention && hasTypeConvention))
                    {
                        // The partner enumerator has a current item here: the list is non-empty
                        // and the loop breaks as soon as its MoveNext returns false.
                        Guid id = enumListePartenaire.Current.Id;
                        // S'il reste une convention et que cette convention appartient au partenaire courant, l'ajoute' :
                        if(hasConvention && GuidHelper.IsEqual(enumConventions.Current.PartenaireEntrepriseTiersId, id))
                        {
                            enumListePartenaire.Current.Conventions.Add(enumConventions.Current);
                            // At most one convention and one type are attached per pass; the
                            // partner advances only when neither current item belongs to it, so
                            // several items for one partner take several passes.
                            hasConvention = enumConventions.MoveNext();
                        }
                        // S'il reste un type de convention et que ce type de convention appartient au partenaire courant, l'ajoute :
                        if(hasTypeConvention && GuidHelper.IsEqual(enumTypeConventions.Current.PartenaireId, id))
                        {
                            enumListePartenaire.Current.TypeConventions.Add(enumTypeConventions.Current);
                            hasTypeConvention = enumTypeConventions.MoveNext();
                        }
                        // S'il n'y a plus de couple (convention/type convention) à ajouter, sort de la boucle :
                        if(!hasConvention && !hasTypeConvention)
                        {
                            break;
                        }
                        // S'il reste encore du travail, vérifie s'il faut passer au partenaire suivant.
                        if(DoitPasserAuPartenaireSuivant(id, enumTypeConventions.Current, enumConventions.Current))
                        {
                            hasPartenaire = enumListePartenaire.MoveNext();
                        }
                        // S'il n'y a plus de partenaire dans la liste des partenaires, sort de la boucle :
                        if(!hasPartenaire)
                        {
                            // Conventions or types still pending after the last partner are not
                            // attached to anything.
                            break;
                        }
                    }

                    // Value is the same list the loop filled in place, so the attached conventions
                    // and types are kept.
                    resultatLire.Value = listePartenaire;
                    if (resultatLire.IsSuccess)
                    {
                        // A partner id appearing on several rows is queried only once through the
                        // set.
                        var listeIdsPartenaire = GetListePartenaireId(resultatLire.Value);
                        var resultatCommentaires = LireListePartenaireCommentaire(listeIdsPartenaire);
                        resultatLire.Merge(resultatCommentaires);
                        // Returning here skips Complete, so the session is disposed without
                        // committing.
                        if (!resultatLire.IsSuccess)
                            return resultatLire;

						// Attestation counters and visa-fiscal memberships are read only for
						// partners whose TypePartenaire is CEC; both results are dictionaries
						// keyed by partner id.
						var listePartenaireCEC = resultatLire.Value.Where(item => item.TypePartenaire == TypePartenaire.CEC).Select(item => item.Id).ToList();
						var resultatIdCompteurs = LireListeCompteurAttestationPartenaire(listePartenaireCEC);
						resultatLire.Merge(resultatIdCompteurs);
						if (!resultatLire.IsSuccess)
							return resultatLire;

						// Here the client id is optional, unlike the convention read; null is
						// passed on when there are no criteria.
						Guid? idClient = null;
						if (criteres != null)
							idClient = criteres.IdClient;
						var listeIdAdhesionsSolvia = LireListeAdhesionVisaFiscal(listePartenaireCEC, idClient);
						resultatLire.Merge(listeIdAdhesionsSolvia);
						if (resultatLire.IsSuccess)
						{
							var listeNumeroCompte = LireListePartenaireCompte(listeIdsPartenaire);
							resultatLire.Merge(listeNumeroCompte);
							if (resultatLire.IsSuccess)
							{
								// Each lookup is by partner id; a partner missing from a
								// dictionary keeps its current value, except ListeNumeroCompte,
								// which becomes an empty list so it is never left unset by this
								// loop.
								foreach (PartenaireCFGIP partenaire in resultatLire.Value)
								{
									if (resultatIdCompteurs.Value.ContainsKey(partenaire.Id))
									{
										partenaire.Immatriculation.ListeCompteurAttestation = resultatIdCompteurs.Value[partenaire.Id];
									}

									if (listeIdAdhesionsSolvia.Value.ContainsKey(partenaire.Id))
									{
										// InformationsClient is created on demand, only for
										// partners that have memberships to store.
										if (partenaire.InformationsClient == null)
										{
											partenaire.InformationsClient = new InformationsClient();
										}
										partenaire.InformationsClient.ListeAdhesionVisaFiscal = listeIdAdhesionsSolvia.Value[partenaire.Id];
									}

									if (resultatCommentaires.Value.ContainsKey(partenaire.Id))
									{
										partenaire.Commentaire = resultatCommentaires.Value[partenaire.Id];
									}

									if (listeNumeroCompte.Value.ContainsKey(partenaire.Id))
									{
										partenaire.ListeNumeroCompte = listeNumeroCompte.Value[partenaire.Id];
									}
									else
									{
										partenaire.ListeNumeroCompte = new List<string>();
									}
								}
							}
						}
					}
                }

                // Reached with success only when every merged read succeeded; the early returns
                // above never get here.
                if (resultatLire.IsSuccess)
                {
                    // Commit la transaction.
                    dataAccessSession.Complete();
                }

            }
            return resultatLire;
        }

        /// <summary>
        /// Duplicate ids collapse to one entry; an empty list gives an empty set.
        /// </summary>
        private static HashSet<Guid> GetListePartenaireId(List<PartenaireCFGIP> listePartenaire)
        {
            HashSet<Guid> resultat = new HashSet<Guid>();
            foreach (var partenaire in listePartenaire)
            {
                if (!resultat.Contains(partenaire.Id))
                {
                    resultat.Add(partenaire.Id);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Permet de savoir s'il faut passer au suivant.
        /// </summary>
        /// <param name="idPartenaireCourant">Id du partenaire courant.</param>
        /// <param name="typeConvention">Type convention.</param>
        /// <param name="convention">Convention.</param>
        /// <returns>True s'il faut recuperer le suivant.</returns>
        private static bool DoitPasserAuPartenaireSuivant(
            Guid idPartenaireCourant,
            PartenaireTypeConvention typeConvention,
            Convention convention)
        {
            // The nested tests reduce to one rule: stay on the current partner (false) if a
            // non-null current convention or type belongs to it, otherwise advance (true). With
            // current id A: convention A and type B gives false; convention B and type null gives
            // true; both null gives true, though the caller breaks before that case.
            if (typeConvention == null || GuidHelper.IsEqual(idPartenaireCourant, typeConvention.PartenaireId) || convention != null)
            {
                if (convention == null || GuidHelper.IsEqual(idPartenaireCourant, convention.PartenaireEntrepriseTiersId) || typeConvention != null)
                {
                    if (convention != null && GuidHelper.IsEqual(idPartenaireCourant, convention.PartenaireEntrepriseTiersId))
                        return false;
                    if (typeConvention != null && GuidHelper.IsEqual(idPartenaireCourant, typeConvention.PartenaireId))
                        return false;
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Lit un partenaire.
        /// </summary>
        /// <param name="idPartenaire">Identifiant du partenaire.</param>
        /// <returns>Le partenaire.</returns>
        internal static BusinessResult<PartenaireCFGIP> LirePartenaire(ConnectBase connexion, Guid idPartenaire)
        {
            // The result starts as a plain BusinessResult, so Value stays null until a row is
            // found.
            BusinessResult<PartenaireCFGIP> resultatLirePartenaire = new BusinessResult<PartenaireCFGIP>();
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(connexion, resultatLirePartenaire))
            {
                // The list select is reused with no criteria and filtered on the current domain
                // and the partner id, both bound as parameters below.
                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePartenaire.DomaineId);
                whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId);
                var query = CreeRequeteSelect(null) + whereClause;
                using (DataAccessCommand cmd = dataAccessSession.CreateSqlCommand(query))
                {
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaire.DomaineId, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId, idPartenaire);
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read; when none matches, Value stays null, every
                        // follow-up read is skipped and the session still completes if the result
                        // reports success.
                        if (reader.Read())
                        {
                            resultatLirePartenaire.Value = RemplirPartenaire(reader, null);
                        }
                    }
                }

                if (resultatLirePartenaire.IsSuccess && resultatLirePartenaire.Value != null)
                {
                    // These type conventions are read through the session's own connection, unlike
                    // the list read.
                    var listResultat = LireListePartenaireTypeConvention(dataAccessSession.Connection, idPartenaire);
                    resultatLirePartenaire.Merge(listResultat);
                    // An empty or failed type read leaves TypeConventions as RemplirPartenaire set
                    // it.
                    if (listResultat.IsSuccess && listResultat.Value != null && listResultat.Value.Count > 0)
                    {
                        resultatLirePartenaire.Value.TypeConventions = listResultat.Value;
                    }
                    if (resultatLirePartenaire.IsSuccess)
                    {
                        // A failed comment read returns at once, skipping Complete.
                        var resultatCommentaires = LirePartenaireCommentaire(resultatLirePartenaire.Value.Id);
                        resultatLirePartenaire.Merge(resultatCommentaires);
                        if (!resultatLirePartenaire.IsSuccess)
                            return resultatLirePartenaire;
						// Counters are read for this partner whatever its type, whereas the list
						// read limits them to CEC partners.
						var listeIdCommpteur = LireListeCompteurAttestationPartenaire(idPartenaire);
						resultatLirePartenaire.Merge(listeIdCommpteur);
						if (resultatLirePartenaire.IsSuccess)
						{
							// Counters and comment are assigned together, only after both reads
							// succeeded.
							resultatLirePartenaire.Value.Immatriculation.ListeCompteurAttestation = listeIdCommpteur.Value;
							resultatLirePartenaire.Value.Commentaire = resultatCommentaires.Value;

							var listeNumeroCompte = LireListePartenaireCompte(resultatLirePartenaire.Value.Id);
							if (resultatLirePartenaire.IsSuccess)
							{
								resultatLirePartenaire.Value.ListeNumeroCompte = listeNumeroCompte.Value;
							}
						}
                    }
                }
                if (resultatLirePartenaire.IsSuccess)
                {
                    // Commit la transaction.
                    dataAccessSession.Complete();
                }
            }
            return resultatLirePartenaire;
        }

        /// <summary>
        /// Enregistre les partenaires.
        /// </summary>
        /// <param name="partenaires">Les partenaires.</param>
        /// <returns>Le résultat de l'opération.</returns>
        internal static BusinessResult EnregistrerPartenaires(ConnectBase connexion, List<PartenaireCFGIP> partenaires)
        {
            BusinessResult operationResult = new BusinessResult();
            bool activerTouteUnite = false;
            // activerTouteUnite stays false and is passed to every establishment save.
            EntrepriseService entrepriseService = new EntrepriseService();

            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(connexion, operationResult))
            {
                // Failures accumulate in operationResult across partners: after one fails, the
                // remaining partners still trigger LireEntreprise, but every later step is skipped
                // and Complete is never called.
                foreach (PartenaireCFGIP partenaire in partenaires)
                {
                    // Récupère l'entreprise correspondant au partenaire courant :
                    BusinessResult<Entreprise> resultat = entrepriseService.LireEntreprise(partenaire.Id, dataAccessSession.Connection);
                    // A missing company is not an error: resultat.Value being null marks the
                    // partner as new.
                    operationResult.Merge(resultat);
                    if (operationResult.IsSuccess)
                    {
                        // Récupérer les adresses de l'entreprise (avant de modifier cette dernière, car les adresses sont remplie dans l'entreprise.Description):
                        Guid? idAdrCorrespondance = null;
                        // The existing address ids are captured before the conversion below builds
                        // a new company from the partner, and are passed to that conversion.
                        if (resultat.Value != null && resultat.Value.Description != null && resultat.Value.Description.AdresseCorrespondance != null)
                        {
                            idAdrCorrespondance = resultat.Value.Description.AdresseCorrespondance.Id;
                        }
                        Guid? idAdrSiege = null;
                        if (resultat.Value != null && resultat.Value.Description != null && resultat.Value.Description.AdresseSiegeSocial != null)
                        {
                            idAdrSiege = resultat.Value.Description.AdresseSiegeSocial.Id;
                        }
                        if (resultat.Value != null && resultat.Value.Description != null)
                        {
                            // An existing company with a description keeps its description date;
                            // otherwise the local time is used.
                            partenaire.DateDescription = resultat.Value.Description.DateDescription;
                        }
                        else
                        {
                            partenaire.DateDescription = DateTime.Now;
                        }
                        // Enregistrement de l'entreprise :
                        operationResult.Merge(entrepriseService.EnregistreEntreprise(PartenaireRules.ConvertitPartenaireCFGIPEnEntreprise(partenaire, idAdrCorrespondance, idAdrSiege), dataAccessSession.Connection));
                        if (operationResult.IsSuccess)
                        {
                            EtablissementService etablissementService = new EtablissementService();

                            // Traitements sur l'établissement :
                            BusinessResult<Etablissement> resultatEtablissement = etablissementService.LireEtablissement(partenaire.EtablissementId);
                            operationResult.Merge(resultatEtablissement);
                            if (operationResult.IsSuccess)
                            {
                                Guid? idAdrEtablissement = null;
                                if (resultatEtablissement.Value != null)
                                {
                                    // When the establishment exists its Coordonnees id goes to the
                                    // conversion; a new establishment gets null.
                                    idAdrEtablissement = resultatEtablissement.Value.Coordonnees.Id;
                                }
                                operationResult.Merge(new EtablissementService().EnregistreEtablissement(dataAccessSession.Connection, PartenaireRules.ConvertitPartenaireCFGIPEnEtablissement(partenaire, idAdrEtablissement), activerTouteUnite));
                                if (operationResult.IsSuccess)
                                {
                                    // The same test that marked the partner as new picks the add
                                    // procedure and the plain comment and account inserts; an
                                    // existing company takes the modify procedure and the rewrite
                                    // path below.
                                    if (resultat.Value == null)
                                    {
                                        operationResult.Merge(ModifierPartenaireEnBase(dataAccessSession.Connection, "CFGIP.PartenaireAjoute", partenaire));
                                        if (operationResult.IsSuccess)
                                        {
                                            BusinessResult resultatAjouterCommentaire = AjouterPartenaireCommentaire(partenaire.Id, partenaire.Commentaire);
                                            operationResult.Merge(resultatAjouterCommentaire);
                                            // Ajoute les comptes associés à la liste :
                                            if (operationResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(partenaire.ListeNumeroCompte))
                                            {
                                                // Each account insert is merged, but the loop does
                                                // not stop after a failed insert.
                                                foreach (var compte in partenaire.ListeNumeroCompte)
                                                {
                                                    BusinessResult resultatAjouterPartenaireCompte = AjouterPartenaireCompte(partenaire.Id, compte);
                                                    operationResult.Merge(resultatAjouterPartenaireCompte);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        operationResult.Merge(ModifierPartenaireEnBase(dataAccessSession.Connection, "CFGIP.PartenaireModifie", partenaire));
                                        if (operationResult.IsSuccess)
                                        {
                                            // The comment is updated when a row exists and added
                                            // otherwise, so an existing partner without a comment
                                            // row gets one.
                                            var resultatExisteCommentaire = ExistePartenaireCommentaire(partenaire.Id);
                                            operationResult.Merge(resultatExisteCommentaire);
                                            if (operationResult.IsSuccess)
                                            {
                                                if (resultatExisteCommentaire.Value)
                                                {
                                                    var resultatModifierCommentaire = ModifierPartenaireCommentaire(partenaire.Id, partenaire.Commentaire);
                                                    operationResult.Merge(resultatModifierCommentaire);
                                                }
                                                else
                                                {
                                                    var resultatAjouterCommentaire = AjouterPartenaireCommentaire(partenaire.Id, partenaire.Commentaire);
                                                    operationResult.Merge(resultatAjouterCommentaire);

                                                }
                                                // Supprime les comptes associés au partenaire :
                                                if (operationResult.IsSuccess && partenaire.ListeNumeroCompte != null)
                                                {
                                                    // A null ListeNumeroCompte keeps the stored accounts
                                                    // untouched; any non-null list, even empty, runs
                                                    // this delete before every listed account is added
                                                    // again.
                                                    var resultatSuppressionComptes = SupprimerPartenaireCompte(partenaire.Id, null);
                                                    operationResult.Merge(resultatSuppressionComptes);
                                                    if (operationResult.IsSuccess)
                                                    {
                                                        // Ajoute de nouveau les comptes dans la base de données.
                                                        foreach (var compte in partenaire.ListeNumeroCompte)
                                                        {
                                                            var resultatAjouterCompte = AjouterPartenaireCompte(partenaire.Id, compte);
                                                            operationResult.Merge(resultatAjouterCompte);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Convention types are replaced rather than compared: the delete runs for each
                    // successful partner and the insert only when the list has entries, so a null
                    // or empty list leaves none.
                    if (operationResult.IsSuccess)
                    {
                        // Met à jour les types de conventions (Supprime les types de conventions associés au partenaire, puis les recrée)
                        operationResult.Merge(SupprimerPartenaireTypeConvention(dataAccessSession.Connection, partenaire.Id));
                        if (operationResult.IsSuccess && partenaire.TypeConventions != null && partenaire.TypeConventions.Count > 0)
                        {
                            operationResult.Merge(AjouterPartenaireTypeConvention(dataAccessSession.Connection, partenaire));
                        }
                    }
                }
                // Complete is called once for the whole batch, only if no partner failed.
                if (operationResult.IsSuccess)
                {
                    // Commit la transaction.
                    dataAccessSession.Complete();
                }
            }
            return operationResult;
        }

		/// <summary>
		/// Writes the partner's attestation counters through one reused stored-procedure command,
		/// in a session of its own opened on the connexion it receives.
		/// </summary>
		private static BusinessResult EnregistrerCompteurAttestationPartenaire(ConnectBase connexion, PartenaireCFGIP partenaire)
		{
			BusinessResult operationResult = new BusinessResult();
			using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(connexion, operationResult))
			{
				using (DataAccessCommand cmd = dataAccessSession.CreateStoredProcCommand("CFGIP.CompteurAttestationEnregistrer"))
				{
					foreach (var element in partenaire.Immatriculation.ListeCompteurAttestation)
					{
						// Parameters are cleared before each counter so the previous values don't
						// carry over; the success check before each write stops sending counters
						// once the result reports a failure.
						cmd.ClearParams();
						//Une erreur sur l'ajout d'un compteur arrete tout:
						if (!operationResult.IsSuccess)
							break;
						cmd.SetParam(DbDescription.CFGIP.PartenaireCECAttestationCompteur.DomaineId.Name, ServiceContext.Current.DomainId);
						cmd.SetParam(DbDescription.CFGIP.PartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId.Name, partenaire.Id);
						cmd.SetParam(DbDescription.CFGIP.PartenaireCECAttestationCompteur.AnneeCloture.Name, element.AnneeCloture);
						cmd.SetParam(DbDescription.CFGIP.PartenaireCECAttestationCompteur.DernierNumeroAttestation.Name, element.DernierNumeroAttestationUtilise);
						cmd.ExecuteNonQuery();
					}
				}
				if (operationResult.IsSuccess)
				{
					// Commit la transaction.
					dataAccessSession.Complete();
				}
			}
			return operationResult;
		}

        /// <summary>
        /// Modifier le partenaire à partir d'une procedure stockee.
        /// </summary>
        /// <param name="procedureStockee">le nom de la procedure stockee</param>
        /// <param name="partenaire">Objet contenant les informations du partenaire</param>
        /// <returns>retourne le resultat de l'operation</returns>
        private static BusinessResult ModifierPartenaireEnBase(ConnectBase connexion, string procedureStockee, PartenaireCFGIP partenaire)
        {
            BusinessResult operationResult = new BusinessResult();
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(connexion, operationResult))
            {
                // The procedure name comes from the caller, which passes the add procedure for a
                // new partner and the modify procedure for an existing one; both receive the same
                // parameter set.
                using (DataAccessCommand cmd = dataAccessSession.CreateStoredProcCommand(procedureStockee))
                {
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.EntrepriseTiersId.Name, partenaire.Id);
                    // TypePartenaire is sent as its numeric enum value.
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.TypePartenaireId.Name, EnumHelper.GetNumericValue(partenaire.TypePartenaire));
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.Code.Name, partenaire.Code);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.Das2.Name, partenaire.DAS2);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.Profession.Name, partenaire.Profession);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.Intervenant.Name, partenaire.Intervenant);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.VisibleDansLesListes.Name, partenaire.MontrerDansListe);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.RepertoireEDI.Name, partenaire.RepertoireEDI);
                    cmd.SetParam(DbDescription.CFGIP.Partenaire.PerimetreId.Name, partenaire.PerimetreId);
                    // The OGA, bank and CEC parameters are set only when Immatriculation is
                    // present; without it the procedure gets only the common partner fields.
                    if (partenaire.Immatriculation != null)
                    {
                        cmd.SetParam(DbDescription.CFGIP.PartenaireOGA.NumeroAgrement.Name, partenaire.Immatriculation.NumeroAgrement);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireOGA.DateAgrement.Name, partenaire.Immatriculation.DateAgrement);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireBanque.CodeBanque.Name, partenaire.Immatriculation.CodeBanque);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireCEC.VisaFiscal.Name, partenaire.Immatriculation.VisaFiscal);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireCEC.IncrementationAutoNumeroRegistre.Name, partenaire.Immatriculation.IncrementationAutoNumeroRegistre);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireCEC.ControleChronologieRegistre.Name, partenaire.Immatriculation.ControleChronologieRegistre);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireCEC.IncrementationAutoNumerosAttestation.Name, partenaire.Immatriculation.IncrementationAutoNumerosAttestation);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireCEC.NumeroConvention.Name, partenaire.Immatriculation.NumeroConvention);
                        cmd.SetParam(DbDescription.CFGIP.PartenaireCEC.DateConvention.Name, partenaire.Immatriculation.DateConvention);
                    }
                    cmd.ExecuteNonQuery();
                }
                // Counters are saved after the partner row and only when the list has entries;
                // their write receives the connexion argument, not this session's connection.
                if (operationResult.IsSuccess && partenaire.Immatriculation != null && !EnumerableHelper.IsNullOrEmpty(partenaire.Immatriculation.ListeCompteurAttestation))
                {
                    operationResult.Merge(EnregistrerCompteurAttestationPartenaire(connexion, partenaire));
                }
                if (operationResult.IsSuccess)
                {
                    // Commit la transaction.
                    dataAccessSession.Complete();
                }
            }
            return operationResult;
        }
    }
}
