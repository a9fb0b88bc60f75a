/*
 * Exposes the bank statement buffer operations of IReleveBancaireTamponService on the client side
 * by forwarding each call, with its arguments unchanged, to InnerInterface of the ServiceProxyBase
 * it derives from. Every method follows the same pattern: BeforeCall with the method name, then a
 * loop that repeats the inner call for as long as OnExceptionCall accepts the failure, then
 * AfterCall in a finally block. The counter passed to OnExceptionCall starts at 0 and rises by one
 * for each accepted failure, so the base class decides from the exception and that count whether
 * another attempt is made. The adapter keeps no state of its own beyond what its constructor hands
 * to the base, and it imposes no order between its methods.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	
	
	/// <summary>Adaptateur du service wcf ReleveBancaireTamponService dans sa version dynamic.</summary>
	public class ReleveBancaireTamponServiceDynamic_ForWCF_Adapter:Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReleveBancaireTamponServiceDynamic_ForWCF>, IReleveBancaireTamponService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>Constructor</summary>
		/// <param name="endpointConfigurationName">The configuration name of the endpoint (found in the client config file).</param>
		/// <param name="wcfFileConfig">Path of the config file. Only ip.config and client.config are valide.</param>
		/// <param name="context">Object which carry various technical informations (credentials, language...).</param>
		/// <param name="serviceProvider">Object which allows to manage used contracts. </param>
		public ReleveBancaireTamponServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		#region IReleveBancaireTamponService
		
		/// <summary>
		/// Gets its result from one or more attempts of the same inner call, and gives back the
		/// first result that returns without an exception. A BusinessResult that reports a business
		/// failure still counts as a success here and is never retried: only thrown exceptions go
		/// back into the loop. The other methods below repeat this structure, so the notes in this
		/// method apply to them as well.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> IntegrerMultiRelevesDansTampon(System.Nullable<System.Guid> dossierId, System.Guid traitementId, string cheminCompletFichier, Lanlavik.Diagnostics.Tracing.TraceEventParameters paramTracageImport, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
		{
			// BeforeCall sits outside the try block, so if it throws, no attempt is made and
			// AfterCall is not reached for this call.
			this.BeforeCall("IntegrerMultiRelevesDansTampon");
			// Counts the failures already accepted for a retry, so the first failure is reported
			// to OnExceptionCall with 0.
			int num = 0;
			// Left unassigned on purpose: the compiler accepts the final return because the loop
			// can only be left through the break after an assignment, or through an exception.
			Lanlavik.Data.BusinessResult<bool> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The nullable dossierId and the other arguments are sent exactly as
						// received, and the same values are sent again on every attempt.
						result= InnerInterface.IntegrerMultiRelevesDansTampon(dossierId, traitementId, cheminCompletFichier, paramTracageImport, typeFournisseur);
						// Reached only when the inner call returns, which ends the loop with
						// result set.
						break;
					}
					catch (System.Exception ex)
					{
						// Worked case: the first attempt throws and OnExceptionCall(ex, 0) returns
						// true, so num becomes 1 and the call runs again; if that attempt throws
						// and OnExceptionCall(ex, 1) returns false, the exception leaves the
						// method. The loop has no limit of its own, so stopping after failures
						// depends entirely on OnExceptionCall returning false.
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							// The bare throw rethrows the caught exception with its original stack
							// trace rather than wrapping it.
							throw ;
						}
					}
				}
			}
			finally 
			{
				// Runs once per public call, not once per attempt, both after success and when an
				// exception leaves the method.
				this.AfterCall("IntegrerMultiRelevesDansTampon");
			}
			return result;
		}
		
		/// <summary>
		/// The result is a nullable Guid, handed back as the inner call produced it, null included;
		/// the adapter never inspects it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> PiloterTraitementTamponMultiReleves(string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeTamponRBId)
		{
			this.BeforeCall("PiloterTraitementTamponMultiReleves");
			int num = 0;
			Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The same listeTamponRBId reference is passed on each attempt, and the
						// adapter makes no copy of it between attempts.
						result= InnerInterface.PiloterTraitementTamponMultiReleves(repertoirePublication, typeFournisseur, codeCollaborateur, listeTamponRBId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("PiloterTraitementTamponMultiReleves");
			}
			return result;
		}
		
		/// <summary>
		/// Both nullable arguments go through without any check, so a null dossierId or a null
		/// provenanceReleveBancaire reaches the inner call unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire)
		{
			this.BeforeCall("AssocierRelevesAuxDossiersEtMAJRapport");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// Returns the non-generic BusinessResult, which the method passes back
						// without reading it.
						result= InnerInterface.AssocierRelevesAuxDossiersEtMAJRapport(dossierId, traitementId, provenanceReleveBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("AssocierRelevesAuxDossiersEtMAJRapport");
			}
			return result;
		}
		
		/// <summary>
		/// Same forwarding as AssocierRelevesAuxDossiersEtMAJRapport, minus traitementId; each
		/// method is a separate inner call with its own BeforeCall and AfterCall pair.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiers(System.Nullable<System.Guid> dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire)
		{
			// The name given to BeforeCall and AfterCall is the literal method name; if the method
			// is renamed, both literals need the same change so that the two hooks keep naming the
			// same operation.
			this.BeforeCall("AssocierRelevesAuxDossiers");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						result= InnerInterface.AssocierRelevesAuxDossiers(dossierId, provenanceReleveBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("AssocierRelevesAuxDossiers");
			}
			return result;
		}
		
		/// <summary>
		/// Takes a single non-nullable Guid, so the caller always supplies a value, Guid.Empty
		/// included, and the adapter does not test it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTamponEtMAJRapport(System.Guid traitementId)
		{
			this.BeforeCall("AffecterEtatOperationReleveBancaireTamponEtMAJRapport");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// A retry sends the same traitementId again, so any work the failed
						// attempt finished before throwing is not undone by this code.
						result= InnerInterface.AffecterEtatOperationReleveBancaireTamponEtMAJRapport(traitementId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("AffecterEtatOperationReleveBancaireTamponEtMAJRapport");
			}
			return result;
		}
		
		/// <summary>
		/// Takes no arguments, so every attempt repeats exactly the same call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTampon()
		{
			this.BeforeCall("AffecterEtatOperationReleveBancaireTampon");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// With no parameters, the only input that changes from one attempt to the
						// next is the num value that OnExceptionCall receives.
						result= InnerInterface.AffecterEtatOperationReleveBancaireTampon();
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("AffecterEtatOperationReleveBancaireTampon");
			}
			return result;
		}
		
		/// <summary>
		/// codeCollaborateur is passed as given, whether it is null, empty or filled.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult TraiterRelevePourDossier(string codeCollaborateur)
		{
			this.BeforeCall("TraiterRelevePourDossier");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// Only an exception from this call triggers a retry; the business outcome
						// in the returned result does not.
						result= InnerInterface.TraiterRelevePourDossier(codeCollaborateur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("TraiterRelevePourDossier");
			}
			return result;
		}
		
		/// <summary>
		/// The list of ReleveBancaire objects is passed by reference on each attempt; the adapter
		/// neither copies nor checks it, so a null or empty list reaches the inner call as it is.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult TraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire> listeReleveBancaire)
		{
			this.BeforeCall("TraiterIntegrationReleveTamponVersDossier");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// The three arguments are sent again unchanged if OnExceptionCall asks for
						// another attempt.
						result= InnerInterface.TraiterIntegrationReleveTamponVersDossier(traitementId, codeCollaborateur, listeReleveBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("TraiterIntegrationReleveTamponVersDossier");
			}
			return result;
		}
		
		/// <summary>
		/// Returns a BusinessResult carrying a RapportTraitementInfosBase, which the adapter passes
		/// back without reading.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur)
		{
			this.BeforeCall("TraiterRelevePourClientEquipe");
			int num = 0;
			Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The two strings go through unchanged, null included, and are sent again
						// on each retry.
						result= InnerInterface.TraiterRelevePourClientEquipe(repertoirePublication, codeCollaborateur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("TraiterRelevePourClientEquipe");
			}
			return result;
		}
		
		/// <summary>Prépare les opérations d'un changement d'affectation de dossier pour la liste des opérations de relevé bancaire.</summary>
		/// <remarks>(Synchrone)</remarks>
		/// <param name="typePoste">Le type de poste. Valeurs possibles : 
        /// aucune valeur pour bureau local
        /// ServeurCentral pour le serveur central
        /// ServeurTravail pour le serveur de travail
        /// </param>
		/// <param name="dossierDepartId">Le dossier de départ.</param>
		/// <param name="compteBancaireId">Le compte bancaire de départ.</param>
		/// <param name="listeOperationId">La liste des opérations à prendre en compte.</param>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult PreparerChangerDossierListeOperationReleveBancaire(System.Nullable<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste> typePoste, System.Guid dossierDepartId, System.Guid compteBancaireId, System.Collections.Generic.List<System.Guid> listeOperationId)
		{
			// Passes typePoste through as a nullable value, so a missing value travels to the
			// inner call as null rather than being replaced here.
			this.BeforeCall("PreparerChangerDossierListeOperationReleveBancaire");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// The same listeOperationId reference is sent on each attempt, next to the
						// two Guids that identify the starting case file and bank account.
						result= InnerInterface.PreparerChangerDossierListeOperationReleveBancaire(typePoste, dossierDepartId, compteBancaireId, listeOperationId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("PreparerChangerDossierListeOperationReleveBancaire");
			}
			return result;
		}
		
		/// <summary>
		/// Sends the given CompteBancaire and returns the CompteBancaire carried by the inner
		/// result; this method does not copy data from one into the other.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			this.BeforeCall("ChargerCompteBancaireTampon");
			int num = 0;
			Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> result;
			try 
			{
				while (true)
				{
					try 
					{
						// A null compteBancaire is not rejected here; it is forwarded like any
						// other value.
						result= InnerInterface.ChargerCompteBancaireTampon(compteBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("ChargerCompteBancaireTampon");
			}
			return result;
		}
		
		/// <summary>Charge la date d'import la plus récente d'un relevé bancaire d'un fournisseur</summary>
		/// <remarks>(Asynchrone)</remarks>
		/// <param name="nomFichier">Nom du fichier</param>
		/// <param name="typeFournisseur">Fournisseur du relevé</param>
		/// <returns>Data.BusinessResult(of System.Nullable(of DateTime))</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateImportReleveBancaire(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
		{
			// The nullable DateTime in the result is returned as produced by the inner call, so
			// the caller has to handle a result without a date.
			this.BeforeCall("ChargerDateImportReleveBancaire");
			int num = 0;
			Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> result;
			try 
			{
				while (true)
				{
					try 
					{
						// nomFichier and typeFournisseur form the whole input; both are resent
						// unchanged on a retry.
						result= InnerInterface.ChargerDateImportReleveBancaire(nomFichier, typeFournisseur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("ChargerDateImportReleveBancaire");
			}
			return result;
		}
		
		/// <summary>Vérifie si le fichier de relevé bancaire a déjà été importé</summary>
		/// <remarks>(Asynchrone) </remarks>
		/// <returns>Data.BusinessResult(of Boolean)</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> EstReleveBancaireDejaImporte(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
		{
			// EstReleveBancaireDejaImporte, ChargerDateImportReleveBancaire and
			// AjouterFichierDansHistorique each make their own call; the adapter does not group
			// them, so any check-then-add sequence is up to the caller.
			this.BeforeCall("EstReleveBancaireDejaImporte");
			int num = 0;
			Lanlavik.Data.BusinessResult<bool> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The boolean answer is wrapped in a BusinessResult and passed back
						// untouched.
						result= InnerInterface.EstReleveBancaireDejaImporte(nomFichier, typeFournisseur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("EstReleveBancaireDejaImporte");
			}
			return result;
		}
		
		/// <summary>Ajoute le nom du fichier dans l'historique des relevés bancaires importés</summary>
		/// <remarks>(Asynchrone)</remarks>
		/// <param name="nomFichier">Nom du fichier à ajouter</param>
		/// <param name="typeFournisseur">Fournisseur du relevé</param>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult AjouterFichierDansHistorique(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
		{
			// Takes the same two arguments as the two lookup methods above and forwards them in
			// the same order.
			this.BeforeCall("AjouterFichierDansHistorique");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// If this call fails after the inner service has already recorded the file
						// and OnExceptionCall accepts a retry, the same nomFichier and
						// typeFournisseur are sent a second time.
						result= InnerInterface.AjouterFichierDansHistorique(nomFichier, typeFournisseur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("AjouterFichierDansHistorique");
			}
			return result;
		}
		
		/// <summary>Permet d'intégrer les données serveur central dans le poste pour un dossier</summary>
		/// <remarks>(Synchrone)</remarks>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurPosteDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier)
		{
			// The five arguments, including the estDemandeBatch flag and the two strings, are
			// forwarded in declaration order with no check.
			this.BeforeCall("IntegrerReleveBancaireSurPosteDepuisServeurCentral");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// Each attempt repeats the call with identical traitementId and dossierId
						// values.
						result= InnerInterface.IntegrerReleveBancaireSurPosteDepuisServeurCentral(traitementId, dossierId, estDemandeBatch, utilisateur, codeDossier);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("IntegrerReleveBancaireSurPosteDepuisServeurCentral");
			}
			return result;
		}
		
		/// <summary>Permet d'intégrer les données serveur central dans le poste pour un dossier depuis un serveur central</summary>
		/// <remarks>(Synchrone)</remarks>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier, System.Nullable<System.Guid> entrepriseId)
		{
			// Differs from the previous method by the nullable entrepriseId, which is forwarded as
			// is, null included.
			this.BeforeCall("IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// Six arguments go to the inner call in declaration order; the retry loop
						// resends all of them.
						result= InnerInterface.IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(traitementId, dossierId, estDemandeBatch, utilisateur, codeDossier, entrepriseId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral");
			}
			return result;
		}
		
		/// <summary>Pilote l'intégration des relevés bancaires configurés en intégration dossier sur dossier</summary>
		/// <remarks>(Asynchrone)</remarks>
		/// <returns>Data.BusinessResult(of Boolean)</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> PiloterIntegrationFichierMultiReleveDansTampon(System.Guid traitementId, string cheminCompletFichier, string repertoireEnErreur, string repertoireArchivage, string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur)
		{
			// Takes the file path, the error, archive and publication folders, the provider type
			// and the collaborator code, and forwards all seven without checking any of them.
			this.BeforeCall("PiloterIntegrationFichierMultiReleveDansTampon");
			int num = 0;
			Lanlavik.Data.BusinessResult<bool> result;
			try 
			{
				while (true)
				{
					try 
					{
						// A failure here that OnExceptionCall accepts runs the whole call again
						// with the same paths.
						result= InnerInterface.PiloterIntegrationFichierMultiReleveDansTampon(traitementId, cheminCompletFichier, repertoireEnErreur, repertoireArchivage, repertoirePublication, typeFournisseur, codeCollaborateur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("PiloterIntegrationFichierMultiReleveDansTampon");
			}
			return result;
		}
		
		/// <summary>Intègre les relevés dans le tampon en tache de fond</summary>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult IntegrerMultiRelevesEnTacheDeFond(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, bool estUrlTestCedricom)
		{
			// The estUrlTestCedricom flag is only passed along; this adapter chooses no URL from
			// it.
			this.BeforeCall("IntegrerMultiRelevesEnTacheDeFond");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// The non-generic BusinessResult from the inner call is the only output.
						result= InnerInterface.IntegrerMultiRelevesEnTacheDeFond(typeFournisseur, estUrlTestCedricom);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("IntegrerMultiRelevesEnTacheDeFond");
			}
			return result;
		}
		
		/// <summary>Intègre les relevés du serveur central depuis le serveur central vers l'action locale en tache de fond</summary>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireServeurCentralEnTacheDeFond(System.Guid dossierId)
		{
			// Takes one non-nullable dossierId and forwards it unchanged on each attempt.
			this.BeforeCall("IntegrerReleveBancaireServeurCentralEnTacheDeFond");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// BeforeCall and AfterCall both receive this method's literal name, so the
						// hooks can tell this call apart from
						// IntegrerReleveBancaireSurPosteDepuisServeurCentral.
						result= InnerInterface.IntegrerReleveBancaireServeurCentralEnTacheDeFond(dossierId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("IntegrerReleveBancaireServeurCentralEnTacheDeFond");
			}
			return result;
		}
		
		/// <summary>Lance la reconnaissance automatique en tâche de fond</summary>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult LancerReconnaissanceAuto2EnTacheDeFond()
		{
			// Parameterless like AffecterEtatOperationReleveBancaireTampon, so each retry repeats
			// exactly the same call.
			this.BeforeCall("LancerReconnaissanceAuto2EnTacheDeFond");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// The inner method name, with its digit, is used as it stands here and in
						// both hook strings.
						result= InnerInterface.LancerReconnaissanceAuto2EnTacheDeFond();
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("LancerReconnaissanceAuto2EnTacheDeFond");
			}
			return result;
		}
		
		/// <summary>Importe les relevés de la plateforme pour le dossier indiqué</summary>
		/// <returns>Data.BusinessResult(of Nullable(of Guid))</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ImporterRelevesDepuisPlateforme(System.Guid dossierId)
		{
			// The nullable Guid result is returned as given by the inner call; a null value is not
			// turned into an error here.
			this.BeforeCall("ImporterRelevesDepuisPlateforme");
			int num = 0;
			Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> result;
			try 
			{
				while (true)
				{
					try 
					{
						// dossierId is the only input and goes unchanged to every attempt.
						result= InnerInterface.ImporterRelevesDepuisPlateforme(dossierId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("ImporterRelevesDepuisPlateforme");
			}
			return result;
		}
		
		/// <summary>Teste l'existence d'opérations à importer.</summary>
		/// <returns>Data.BusinessResult(of Boolean)</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteOperationAImporter(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			// Forwards dossierId with a CompteBancaire; the boolean answer comes back inside the
			// BusinessResult unchanged.
			this.BeforeCall("ExisteOperationAImporter");
			int num = 0;
			Lanlavik.Data.BusinessResult<bool> result;
			try 
			{
				while (true)
				{
					try 
					{
						// A null compteBancaire goes through to the inner call, which alone
						// decides how to handle it.
						result= InnerInterface.ExisteOperationAImporter(dossierId, compteBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("ExisteOperationAImporter");
			}
			return result;
		}
		
		/// <summary>Traite un relevé (relevé + opérations) pour un N° de compte bancaire et intègre les informations en base.</summary>
		/// <returns>Data.BusinessResult(of String)</returns>
		public virtual Lanlavik.Data.BusinessResult<string> TraiterReleveParCompteBancaireLocal(System.Guid dossierId, string codeDossier, string deviseParDefaut, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire lienCompteBancaire, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			// Forwards the five arguments in declaration order; the string result is returned as
			// produced, null or empty included.
			this.BeforeCall("TraiterReleveParCompteBancaireLocal");
			int num = 0;
			Lanlavik.Data.BusinessResult<string> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The LienCompteCompteBancaire and CompteBancaire objects are passed by
						// reference on each attempt, with no copy made here.
						result= InnerInterface.TraiterReleveParCompteBancaireLocal(dossierId, codeDossier, deviseParDefaut, lienCompteBancaire, compteBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("TraiterReleveParCompteBancaireLocal");
			}
			return result;
		}
		
		/// <summary>Supprime le motif de rejet des opérations dans les exos ouverts</summary>
		/// <returns>Data.BusinessResult</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerMotifRejetOperationsDansExosOuverts(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
		{
			// Takes the same two arguments as ExisteOperationAImporter and forwards them
			// unchanged.
			this.BeforeCall("SupprimerMotifRejetOperationsDansExosOuverts");
			int num = 0;
			Lanlavik.Data.BusinessResult result;
			try 
			{
				while (true)
				{
					try 
					{
						// A retry sends the same dossierId and compteBancaire again.
						result= InnerInterface.SupprimerMotifRejetOperationsDansExosOuverts(dossierId, compteBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("SupprimerMotifRejetOperationsDansExosOuverts");
			}
			return result;
		}
		
		/// <summary>Charge les ids des relevés bancaires tampons sans affectation de dossier</summary>
		/// <param name="domaineId">Permet de filtrer sur les relevés qui ne sont pas en erreur (pour le mode local par exemple)</param>
		/// <returns>Data.BusinessResult(of List(of Guid))</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeTamponReleveBancaireId(int domaineId)
		{
			// domaineId is sent as received, with no range check in this adapter.
			this.BeforeCall("ChargerListeTamponReleveBancaireId");
			int num = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The list of Guids in the result is the one returned by the inner call;
						// the adapter neither copies nor filters it.
						result= InnerInterface.ChargerListeTamponReleveBancaireId(domaineId);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("ChargerListeTamponReleveBancaireId");
			}
			return result;
		}
		
		/// <summary>Construit le message d'integration pour les opérations de releve bancaire</summary>
		/// <returns>Data.BusinessResult(of String)</returns>
		public virtual Lanlavik.Data.BusinessResult<string> ConstruireMessageIntegrationOperationsReleveBancaire(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire> listeReleveBancaire)
		{
			// The list of ReleveBancaire objects goes through by reference, unchecked, so null or
			// empty lists reach the inner call.
			this.BeforeCall("ConstruireMessageIntegrationOperationsReleveBancaire");
			int num = 0;
			Lanlavik.Data.BusinessResult<string> result;
			try 
			{
				while (true)
				{
					try 
					{
						// The message text comes back inside the BusinessResult, unchanged by the
						// adapter.
						result= InnerInterface.ConstruireMessageIntegrationOperationsReleveBancaire(listeReleveBancaire);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				this.AfterCall("ConstruireMessageIntegrationOperationsReleveBancaire");
			}
			return result;
		}
		
		/// <summary>Complète le rapport de traitement avec les infos liées à l'intégration fichier et le clôture</summary>
		/// <returns>Data.BusinessResult(of TreatmentState)</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CompleterEtCloturerRapportTraitementIntegrationFichier(System.Guid traitementId, Lanlavik.Progiciel.Data.Treatment.TreatmentState etatActuelTraitement, string repertoireErreur)
		{
			// Sends the current TreatmentState and returns the TreatmentState carried by the inner
			// result; the etatActuelTraitement argument itself is not reassigned here.
			this.BeforeCall("CompleterEtCloturerRapportTraitementIntegrationFichier");
			int num = 0;
			Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> result;
			try 
			{
				while (true)
				{
					try 
					{
						// traitementId, etatActuelTraitement and repertoireErreur are resent
						// unchanged if OnExceptionCall asks for another attempt.
						result= InnerInterface.CompleterEtCloturerRapportTraitementIntegrationFichier(traitementId, etatActuelTraitement, repertoireErreur);
						break;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, num))
						{
							++num;
						}
						else
						{
							throw ;
						}
					}
				}
			}
			finally 
			{
				// As in every method, AfterCall runs once here even when the last attempt's
				// exception leaves the method.
				this.AfterCall("CompleterEtCloturerRapportTraitementIntegrationFichier");
			}
			return result;
		}
		
		#endregion IReleveBancaireTamponService
	}
}
