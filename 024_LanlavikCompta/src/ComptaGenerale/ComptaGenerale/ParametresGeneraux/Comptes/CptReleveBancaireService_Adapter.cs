namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Gestion des relevés bancaires
    /// </summary>
    public class CptReleveBancaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireServiceDynamic_ForWCF
    {
		/// <summary> Fonction pour charger l'ensemble des comptes bancaires avec la dernière écriture</summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <returns>Liste de compteReleveBancaire</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>> ChargerListeCompteReleveBancaire(System.Guid dossierId)
		{	
			// Every operation of this adapter forwards to InnerInterface inside the same wrapper:
			// BeforeCall, a retry loop, then AfterCall. BeforeCall sits outside the try, so if it
			// throws, AfterCall is not run for this call.
			this.BeforeCall("ChargerListeCompteReleveBancaire" );
			try
			{
			    // This is declared inside the outer try, so each public call starts counting at
			    // zero. OnExceptionCall receives it as the number of retries already made for this
			    // call.
			    int retryCount = 0;
				// The loop sets no limit of its own. It ends only when the call returns, when
				// OnExceptionCall returns false, or when OnExceptionCall itself throws.
				while(true)
				{
					try
					{
						return this.InnerInterface.ChargerListeCompteReleveBancaire(dossierId);
					}
					catch(System.Exception ex)
					{
						// Any exception from the inner call comes here, whatever its type. Whether
						// it is retried is left entirely to OnExceptionCall.
						if(this.OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							// This repeats the call with the same arguments. BeforeCall is not run
							// again for a retry.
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
              // This runs exactly once per public call: after success, after a rethrow, and
              // however many retries took place. Keep this name equal to the one passed to
              // BeforeCall above.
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
						// The argument order here is compteId then dossierId, unlike the other
						// operations, which take dossierId first.
						return this.InnerInterface.ChargerListeCompteRBParCompte(compteId, dossierId);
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
						// identifiant is passed on as given, null or empty included; nothing here
						// checks it.
						return this.InnerInterface.ChargerCompteRBParIdentifiant(identifiant, domaineId, dossierId);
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
						return this.InnerInterface.ChargerCompteRBParIdentifiantInterne(identifiantInterne, domaineId, dossierId);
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
						// dossierId comes before id here. Both are Guids, so swapping them would
						// still compile.
						return this.InnerInterface.ChargerCompteRBParIdTechnique(dossierId, id);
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
						return this.InnerInterface.ExisteCompteLieCptReleveBancaire(dossierId);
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
						// dossierId, compteBancaireId and compteId are all Guids, so their order
						// is not checked by the compiler.
						return this.InnerInterface.EstCompteBancaireLieAutreCompteComptable(dossierId, compteBancaireId, compteId);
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
						return this.InnerInterface.EstCompteComptableLieAutreCompteBancaire(dossierId, compteBancaireId, compteId);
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
						// A retry resends all three lists whole, with the same list instances. A
						// failed save is sent again as a whole, not just the part that failed.
						return this.InnerInterface.EnregistrerComptesReleveBancaire(dossierId, listeAAjouter, listeAModifier, listeASupprimer);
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
						return this.InnerInterface.ChargerCptReleveBancaireLePlusRecent(dossierId, compteBancaireId);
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
