/*
 * Implements IRubriqueService by passing each call to InnerInterface, the
 * IRubriqueServiceDynamic_ForWCF contract exposed by ServiceProxyBase. The arguments are forwarded
 * unchanged and the result is returned without a cast. Each method brackets the call with
 * BeforeCall and AfterCall under its own name, and repeats it while OnExceptionCall, given the
 * exception and the count of failed attempts, returns true; otherwise the exception is rethrown.
 * The constructor only hands the endpoint configuration name, configuration file, client context
 * and service provider to the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// Implémentation du service <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.IRubriqueService"/>, via l'utilisation de WCF.
	/// Ce service définit les méthodes de base pour le domaine ParametresGeneraux.LibellesAutomatiques.
	/// </summary>
	public class RubriqueServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRubriqueServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.IRubriqueService
	{
		
		#region Constructor

		/// <summary>
		///   Constructor 
		/// </summary>
		/// <param name="endpointConfigurationName">Nom endpoint du fichier de configuration du serviceModel du client.</param>
		/// <param name="wcfFileConfig">Endpoint de consommation  du fichier de configuration du client.</param>
		/// <param name="context">Context passé au service.</param>
		/// <param name="serviceProvider">Fournisseur de service.</param>
		public RubriqueServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		#endregion
		
		#region Methodes supplémentaires de liste

		/// <summary>
		///   Défini la méthode EnregistrerListeRubrique
		/// </summary>
		/// <returns>Retourner BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeRubrique(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression)
		{
			// Called once before the retry loop; the finally closes it with AfterCall under the
			// same name on every exit path.
			BeforeCall("EnregistrerListeRubrique");

			// Counts failed attempts for this call only, starting at 0.
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// The arguments go straight to InnerInterface in the same order and with
						// the same types, so no parameter wrapping or result cast is needed,
						// unlike ICategorieService_Proxy.
						return InnerInterface.EnregistrerListeRubrique(dossierId, listeAjout, listeModification, listeSuppression);
					}
					catch (System.Exception exc)
					{
						// True retries with the counter one higher; false rethrows the original
						// exception with its stack trace.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerListeRubrique");
			}
		}
		#endregion

		#region Methodes supplémentaires

		/// <summary>
		///   Défini la méthode ChargerListeRubrique
		/// </summary>
		/// <returns>Retourner Liste de Rubrique.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique>> ChargerListeRubrique(System.Int32 domaineId, System.Guid dossierId)
		{
			BeforeCall("ChargerListeRubrique");

			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// InnerInterface is read again on each pass of the loop, so every retry
						// goes through whatever the base class exposes at that moment.
						return InnerInterface.ChargerListeRubrique(domaineId, dossierId);
					}
					catch (System.Exception exc)
					{
						// The retry decision works as in EnregistrerListeRubrique: true repeats
						// the call and false rethrows.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRubrique");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerRubriqueParIdFonctionnel
		/// </summary>
		/// <returns>Retourner Rubrique.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> ChargerRubriqueParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel)
		{
			BeforeCall("ChargerRubriqueParIdFonctionnel");

			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both arguments are Guid, so only their order decides which is read as
						// dossierId and which as idFonctionnel.
						return InnerInterface.ChargerRubriqueParIdFonctionnel(dossierId, idFonctionnel);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerRubriqueParIdFonctionnel");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerListeRubriqueEtalon
		/// </summary>
		/// <returns>Retourner Liste de Rubrique.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique>> ChargerListeRubriqueEtalon(System.Guid dossierId)
		{
			BeforeCall("ChargerListeRubriqueEtalon");

			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Takes only the dossier Guid, with no domaineId, unlike
						// ChargerListeRubrique.
						return InnerInterface.ChargerListeRubriqueEtalon(dossierId);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRubriqueEtalon");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerListeRubriqueDossierEtEtalon
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique>> ChargerListeRubriqueDossierEtEtalon(System.Int32 domaineId, System.Guid dossierId)
		{
			BeforeCall("ChargerListeRubriqueDossierEtEtalon");

			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Same arguments and result type as ChargerListeRubrique; only the
						// interface method called differs.
						return InnerInterface.ChargerListeRubriqueDossierEtEtalon(domaineId, dossierId);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRubriqueDossierEtEtalon");
			}
		}
		#endregion
	}
}
