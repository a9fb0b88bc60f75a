namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// Gestion des relevés bancaires
	/// </summary>
	public class ICptReleveBancaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService, Lanlavik.ServiceModel.IServiceBase
    {

		/// <inheritdoc />
		public ICptReleveBancaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext): base(caller, serviceProvider, clientContext)
		{	
		}

		/// <summary> Fonction pour charger l'ensemble des comptes bancaires avec la dernière écriture</summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <returns>Liste de compteReleveBancaire</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>> ChargerListeCompteReleveBancaire(System.Guid dossierId)
		{	
			// Each operation is sent through CallMethod with the interface type, the operation
			// name and an ordered parameter array. The call is wrapped by BeforeCall, a retry
			// loop, then AfterCall. BeforeCall sits outside the try, so if it throws, AfterCall is
			// not run.
			this.BeforeCall("ChargerListeCompteReleveBancaire" );
			try
			{
			    // The counter restarts at zero for each public call. It tells OnExceptionCall how
			    // many retries have already been made.
			    int retryCount = 0;
				// The loop sets no limit of its own. Only a return, a false from OnExceptionCall,
				// or an exception thrown by OnExceptionCall ends it.
				while(true)
				{
					try
					{
						// This is built inside the inner try, so every retry creates fresh
						// parameter objects from the same arguments.
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The operation is named only by this string, which the compiler never
						// checks against ICptReleveBancaireService. Renaming the interface method
						// means changing it here too.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ChargerListeCompteReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId});
					}
					catch(System.Exception ex)
					{
						// Every exception type reaches this point, including failures while
						// building parameters or casting the result.
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							// This retries with the same arguments. BeforeCall is not run again.
							continue;
						}
						else
						{
							// A bare throw keeps the original stack trace of the failure.
							throw;
						}
					}
				}
			}
			finally
			{
              // This runs exactly once per public call, after all retries, whether the call
              // returned or threw.
              this.AfterCall("ChargerListeCompteReleveBancaire");
			}
		}

		/// <summary> Fonction pour charger un ensemble de compte relevé bancaire en fonction du compteId passé en paramètre</summary>
		/// <param name="compteId">identifiant du compte</param>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <returns>Une liste de compte relevé bancaire</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>> ChargerListeCompteRBParCompte(System.Guid compteId, System.Guid dossierId)
		{	
			this.BeforeCall("ChargerListeCompteRBParCompte" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedCompteId = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The array order must follow the interface signature: compteId first,
						// then dossierId, unlike most operations of this service.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ChargerListeCompteRBParCompte", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedCompteId
						, UncachedDossierId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("ChargerListeCompteRBParCompte");
			}
		}

		/// <summary> Fonction pour remonter le compte relevé bancaire en fonction de son identifiant</summary>
		/// <param name="identifiant">identifiant</param>
		/// <param name="domaineId">identifiant du domaine du plan comptable</param>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <returns>Le compteReleveBancaire correspondant à l'identifiant</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCompteRBParIdentifiant(string identifiant, int domaineId, System.Guid dossierId)
		{	
			this.BeforeCall("ChargerCompteRBParIdentifiant" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						// The type is stated explicitly rather than read from the value, because a
						// null identifiant has no runtime type to read. The string is passed as
						// given, with no check for null or empty.
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedIdentifiant = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiant, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDomaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The three parameters go in signature order: identifiant, domaineId,
						// dossierId.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ChargerCompteRBParIdentifiant", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedIdentifiant
						, UncachedDomaineId
						, UncachedDossierId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("ChargerCompteRBParIdentifiant");
			}
		}

		/// <summary> Fonction pour remonter le compte relevé bancaire en fonction de son identifiant interne</summary>
		/// <param name="identifiantInterne">identifiant interne</param>
		/// <param name="domaineId">identifiant du domaine du plan comptable</param>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <returns>Le compte relevé bancaire correspondant à l'identifiant interne</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCompteRBParIdentifiantInterne(string identifiantInterne, int domaineId, System.Guid dossierId)
		{	
			this.BeforeCall("ChargerCompteRBParIdentifiantInterne" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						// The type is given explicitly for the same reason as in
						// ChargerCompteRBParIdentifiant, since identifiantInterne may be null.
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedIdentifiantInterne = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantInterne, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDomaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ChargerCompteRBParIdentifiantInterne", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedIdentifiantInterne
						, UncachedDomaineId
						, UncachedDossierId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("ChargerCompteRBParIdentifiantInterne");
			}
		}

		/// <summary> Fonction pour remonter le compte relevé bancaire en fonction de son id technique</summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <param name="id">identifiant technique</param>
		/// <returns>Le compte relevé bancaire correspondant à l'id technique</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCompteRBParIdTechnique(System.Guid dossierId, System.Guid id)
		{	
			this.BeforeCall("ChargerCompteRBParIdTechnique" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedId = new Lanlavik.ServiceModel.SingleChannelCallParameter(id, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// dossierId comes before id here, matching the signature of
						// ChargerCompteRBParIdTechnique.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ChargerCompteRBParIdTechnique", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId
						, UncachedId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("ChargerCompteRBParIdTechnique");
			}
		}

		/// <summary> Fonction pour savoir si il y a au moins un compte relevé bancaire associé à un compte bancaire</summary>
		/// <param name="dossierId">identifiant de dossier</param>
		/// <returns>True : il y a au moins un compte lié, False : il n'y en a pas.</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteCompteLieCptReleveBancaire(System.Guid dossierId)
		{	
			this.BeforeCall("ExisteCompteLieCptReleveBancaire" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<bool>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ExisteCompteLieCptReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("ExisteCompteLieCptReleveBancaire");
			}
		}

		/// <summary> Fonction pour savoir si un compte bancaire a au moins un lien avec un compte comptable, d'un autre identifiant que celui passé en paramètre</summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="compteBancaireId">Identifiant de compte bancaire</param>
		/// <param name="compteId">Identifiant de compte comptable</param>
		/// <returns>True : il existe au moins un lien entre le compte comptable et le compte bancaire. False : il n'y a pas de lien entre les deux comptes</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> EstCompteBancaireLieAutreCompteComptable(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId)
		{	
			this.BeforeCall("EstCompteBancaireLieAutreCompteComptable" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedCompteBancaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedCompteId = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// dossierId, compteBancaireId and compteId are all Guids, so swapping two
						// of them in this array would still compile. The order must follow the
						// interface signature.
						return (Lanlavik.Data.BusinessResult<bool>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"EstCompteBancaireLieAutreCompteComptable", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId
						, UncachedCompteBancaireId
						, UncachedCompteId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("EstCompteBancaireLieAutreCompteComptable");
			}
		}

		/// <summary> Fonction pour savoir si un compte comptable a au moins un lien avec un compte bancaire, d'un autre identifiant que celui passé en paramètre</summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="compteBancaireId">Identifiant de compte bancaire</param>
		/// <param name="compteId">Identifiant de compte comptable</param>
		/// <returns>True : il existe au moins un lien entre le compte comptable et le compte bancaire. False : il n'y a pas de lien entre les deux comptes</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> EstCompteComptableLieAutreCompteBancaire(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId)
		{	
			this.BeforeCall("EstCompteComptableLieAutreCompteBancaire" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedCompteBancaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedCompteId = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// This is the same order as EstCompteBancaireLieAutreCompteComptable:
						// dossierId, compteBancaireId, then compteId. All three are Guids, so a
						// mistake would not show at compile time.
						return (Lanlavik.Data.BusinessResult<bool>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"EstCompteComptableLieAutreCompteBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId
						, UncachedCompteBancaireId
						, UncachedCompteId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("EstCompteComptableLieAutreCompteBancaire");
			}
		}

		/// <summary> Fonction pour enregistrer l'ajout, la modification, et la suppression  d'un pack de compteReleveBancaire</summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <param name="listeAAjouter">Liste des éléments à ajouter</param>
		/// <param name="listeAModifier">Liste des éléments à modifier</param>
		/// <param name="listeASupprimer">Liste des identifiants des éléments à supprimer</param>
		/// <returns>Renvoi erreur métier</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerComptesReleveBancaire(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> listeAAjouter, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> listeAModifier, System.Collections.Generic.List<System.Guid> listeASupprimer)
		{	
			this.BeforeCall("EnregistrerComptesReleveBancaire" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Each list carries its declared generic type. A null list is sent as is,
						// and nothing here checks for it.
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedListeAAjouter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAAjouter, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedListeAModifier = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAModifier, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedListeASupprimer = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeASupprimer, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A retry resends all three lists whole. The parameter objects are new,
						// but the list instances are the same ones the caller passed.
						return (Lanlavik.Data.BusinessResult)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"EnregistrerComptesReleveBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId
						, UncachedListeAAjouter
						, UncachedListeAModifier
						, UncachedListeASupprimer});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("EnregistrerComptesReleveBancaire");
			}
		}

		/// <summary> Fonction pour charger le compte relevé bancaire le plus récent</summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <param name="compteBancaireId">Identifiant du compte bancaire</param>
		/// <returns>Le compte relevé bancaire le plus récent</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCptReleveBancaireLePlusRecent(System.Guid dossierId, System.Guid compteBancaireId)
		{	
			this.BeforeCall("ChargerCptReleveBancaireLePlusRecent" );
			try
			{
			    int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter UncachedCompteBancaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// dossierId comes before compteBancaireId. Both are Guids, so a swap here
						// would not be caught at compile time.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>)(object)this.CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService),"ChargerCptReleveBancaireLePlusRecent", new Lanlavik.ServiceModel.SingleChannelCallParameter[]{UncachedDossierId
						, UncachedCompteBancaireId});
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
              this.AfterCall("ChargerCptReleveBancaireLePlusRecent");
			}
		}
    }
}
