/*
 * Exposes IPersonnePhysiqueService by forwarding each call, with its arguments unchanged, to the
 * IPersonnePhysiqueServiceDynamic_ForWCF instance that ServiceProxyBase provides as
 * InnerInterface. Each method calls BeforeCall once and then loops: an exception goes to
 * OnExceptionCall with the retry count, where true retries and false rethrows. AfterCall runs in
 * finally. The two void methods report their result through an out BusinessResult and leave the
 * loop with break instead of return.
 */
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class PersonnePhysiqueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPersonnePhysiqueServiceDynamic_ForWCF>, IPersonnePhysiqueService
	{		
		/// <summary>
		/// Passes the endpoint configuration name, the WCF configuration file, the context and the
		/// provider to ServiceProxyBase unchanged.
		/// </summary>
		public PersonnePhysiqueServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{	
		}
		/// <summary>
		/// The out parameter is assigned only by the inner call. The loop can end normally only
		/// through the break that follows a successful inner call, which satisfies C#'s rule that
		/// an out parameter is assigned before return.
		/// </summary>
		public virtual void EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult)
		{
			// Starts at 0 for the first attempt and rises by one for each retry that
			// OnExceptionCall allows.
			Int32 __retryingCall;
			
			this.BeforeCall("EnregistrerPersonnePhysique");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						base.InnerInterface.EnregistrerPersonnePhysique(personnePhysique, out businessResult);
						// Leaves the loop once the inner call has assigned businessResult; the
						// finally block then calls AfterCall.
						break;
					}
					catch (Exception __exception)
					{
						// Example: a failure on attempt one calls OnExceptionCall(ex, 0). If it
						// returns true, attempt two runs and reassigns businessResult, and a later
						// failure passes 1.
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("EnregistrerPersonnePhysique");
			}
		}
		/// <summary>
		/// Uses the same out and break pattern as EnregistrerPersonnePhysique: businessResult holds
		/// the value from the last successful inner call.
		/// </summary>
		public virtual void SupprimerPhotoPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("SupprimerPhotoPersonnePhysique");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						base.InnerInterface.SupprimerPhotoPersonnePhysique(personnePhysique, out businessResult);
						break;
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("SupprimerPhotoPersonnePhysique");
			}
		}
		/// <summary>
		/// Forwards the Guid and returns the inner BusinessResult&lt;Utilisateur&gt; unchanged.
		/// </summary>
		public virtual BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(Guid personnePhysiqueId)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("LireUtilisateurDepuisPersonnePhysiqueId");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireUtilisateurDepuisPersonnePhysiqueId(personnePhysiqueId);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("LireUtilisateurDepuisPersonnePhysiqueId");
			}
		}
		/// <summary>
		/// Same signature and delegation as LireUtilisateurDepuisPersonnePhysiqueId; only the inner
		/// method invoked differs.
		/// </summary>
		public virtual BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(Guid personnePhysiqueId)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("LireUtilisateurDepuisPersonnePhysiqueIdSansApplication");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(personnePhysiqueId);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("LireUtilisateurDepuisPersonnePhysiqueIdSansApplication");
			}
		}
		/// <summary>
		/// Takes an Int32 domain id rather than a Guid and forwards it unchanged.
		/// </summary>
		public virtual BusinessResult ReparerPersonnePhysique(Int32 domaineId)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("ReparerPersonnePhysique");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ReparerPersonnePhysique(domaineId);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("ReparerPersonnePhysique");
			}
		}
		/// <summary>
		/// Looks up by a Utilisateur Guid and returns the PersonnePhysique wrapped in a
		/// BusinessResult from the inner call.
		/// </summary>
		public virtual BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(Guid utilisateurId)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("LirePersonnePhysiqueParUtilisateurId");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LirePersonnePhysiqueParUtilisateurId(utilisateurId);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("LirePersonnePhysiqueParUtilisateurId");
			}
		}
		/// <summary>
		/// The dictionary of Guid to String is passed by reference, so retries send the same
		/// instance.
		/// </summary>
		public virtual BusinessResult ModifierNumeroFiscalAssocie(Dictionary<Guid, String> dicoAssocieIdNumeroFiscal)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("ModifierNumeroFiscalAssocie");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						// No copy is made, so any change the caller makes to the dictionary during
						// a retry is seen by the next attempt.
						return base.InnerInterface.ModifierNumeroFiscalAssocie(dicoAssocieIdNumeroFiscal);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				this.AfterCall("ModifierNumeroFiscalAssocie");
			}
		}
		/// <summary>
		/// Each attempt passes the same listeId object, so a retry hands the inner call the same
		/// sequence again.
		/// </summary>
		public virtual BusinessResult<IEnumerable<PersonnePhysique>> LireListePersonnePhysique(IEnumerable<Guid> listeId)
		{
			Int32 __retryingCall;
			
			this.BeforeCall("LireListePersonnePhysique");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireListePersonnePhysique(listeId);
					}
					catch (Exception __exception)
					{
						if (OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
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
				// Runs once, after the final attempt has either returned or thrown.
				this.AfterCall("LireListePersonnePhysique");
			}
		}
	}
}
