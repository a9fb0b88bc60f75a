namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Utilisateur
{
	/// <summary>
	/// Adapter de service du UtilisateurService
	/// </summary>
	public class UtilisateurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IUtilisateurServiceDynamic_ForWCF>, IUtilisateurService
	{
		/// <summary>
		/// Constructeur pour un proxy WCF de l'interface IUtilisateurService.
		/// </summary>
		/// <param name="endpointConfigurationName">Point de configuration WCF</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF (physique)</param>
		/// <param name="context">Context pour le service distant</param>
		/// <param name="serviceProvider">Le provider pour le service distant</param>
		public UtilisateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
			// Ne rien faire
		}

		/// <summary>
		/// Rechercher un utilisateur
		/// </summary>
		/// <param name="utilisateurId">identifiant de l'utilisateur</param>
		public virtual Lanlavik.Data.BusinessResult<Utilisateur> ChargerUtilisateur(System.Guid utilisateurId)
		{
			base.BeforeCall("ChargerUtilisateur");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// A retry asks again for the same utilisateurId.
						return this.InnerInterface.ChargerUtilisateur(utilisateurId);
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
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
				base.AfterCall("ChargerUtilisateur");
			}
		}

		/// <summary>
		/// Liste des Utilisateurs du domaine courant.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Utilisateur>> ChargerListeUtilisateurDomaineCourant()
		{
			base.BeforeCall("ChargerListeUtilisateurDomaineCourant");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// The service result is returned as is. A retry repeats the whole request
						// for the current domain.
						return this.InnerInterface.ChargerListeUtilisateurDomaineCourant();
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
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
				base.AfterCall("ChargerListeUtilisateurDomaineCourant");
			}
		}

		/// <summary>
		/// Permet de publier ou mettre à jour l'utilisateur dans ElreNex
		/// </summary>
		/// <param name="elreNexUtilisateur">Utilisateur à publier ou mettre à jour</param>
		/// <param name="envoiForce">Spécifie si l'envoi forcé des paramètrages est à utiliser</param>
		/// <param name="rapportId">Identifiant du rapport d'action sur l'utilisateur</param>
		public virtual Lanlavik.Data.BusinessResult Publier(Utilisateur elreNexUtilisateur, bool envoiForce, System.Guid rapportId)
		{
			// Both Publier overloads report "Publier" to BeforeCall and AfterCall, so those hooks
			// cannot tell the single-user call from the list call.
			base.BeforeCall("Publier");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// A retry sends the same user, envoiForce flag and rapportId again.
						return this.InnerInterface.Publier(elreNexUtilisateur, envoiForce, rapportId);
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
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
				base.AfterCall("Publier");
			}
		}

		/// <summary>
		/// Permet de publier ou mettre à jour l'utilisateur dans ElreNex
		/// </summary>
		/// <param name="listeElreNexUtilisateur">Liste d'utilisateurs à publier ou mettre à jour</param>
		/// <param name="envoiForce">Spécifie si l'envoi forcé des paramètrages est à utiliser</param>
		/// <param name="rapport">Rapport global d'action sur les utilisateurs au sein du compte client ElreNex</param>
		public virtual Lanlavik.Data.BusinessResult Publier(System.Collections.Generic.List<Utilisateur> listeElreNexUtilisateur, bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport)
		{
			base.BeforeCall("Publier");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// A retry resends the whole list with the same rapport instance, not only
						// the users left after the failed attempt.
						return this.InnerInterface.Publier(listeElreNexUtilisateur, envoiForce, rapport);
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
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
				// Runs once per call, including when the exception from the last refused retry
				// propagates.
				base.AfterCall("Publier");
			}
		}
	}
}
