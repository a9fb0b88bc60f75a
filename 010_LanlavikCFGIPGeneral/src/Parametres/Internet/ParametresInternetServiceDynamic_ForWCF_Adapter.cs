/*
 * Exposes the IParametresInternetService contract to callers and hands each call to the
 * InnerInterface supplied by ServiceProxyBase, whose type argument is the ForWCF interface. Every
 * method follows the same sequence. It calls BeforeCall with the operation name, then loops,
 * calling the inner method with the caller's arguments unchanged. On any exception it asks
 * OnExceptionCall whether to try again or rethrow, and it calls AfterCall in a finally block. The
 * class keeps no state of its own: the endpoint name, configuration file, context and service
 * provider all go to the base constructor.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	/// <summary>
	/// DebuggerNonUserCode makes the debugger step over these wrapper bodies by default instead of
	/// stopping inside the retry loops.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public class ParametresInternetServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.CFGIP.General.Parametres.Internet.IParametresInternetServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Parametres.Internet.IParametresInternetService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// All four arguments go to the base constructor unchanged and nothing else runs here, so
		/// checking them is up to ServiceProxyBase.
		/// </summary>
		public ParametresInternetServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		#region LireParametrageGeneralMail
		/// <summary>
		/// Returns whatever BusinessResult the inner call produces, without inspecting or wrapping
		/// it. A result that reports a failure is an ordinary return and is never retried; only
		/// thrown exceptions reach the retry logic.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail> LireParametrageGeneralMail()
		{
			// BeforeCall sits outside the try, so if it throws, neither the inner call nor
			// AfterCall runs for this operation.
			this.BeforeCall("LireParametrageGeneralMail");
			// Counts the attempts already judged retryable: the first failure is reported to
			// OnExceptionCall with 0, the second with 1, and so on.
			int retryNumber = 0;
			try
			{
				// The loop has no bound of its own. It ends only when the inner call returns or
				// OnExceptionCall answers false, so the retry limit rests entirely with that
				// method.
				while(true)
				{
					try
					{
						var result = this.InnerInterface.LireParametrageGeneralMail();
						return result;
					}
					catch(System.Exception ex)
					{
						// Worked case: OnExceptionCall returns true for retryNumber 0 and 1 and
						// false for 2. The inner method then runs three times and the third
						// exception propagates, and throw; keeps its original stack trace.
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, not once per attempt: after a success and after the
				// final rethrow. BeforeCall and AfterCall therefore stay paired even across
				// several retries.
				this.AfterCall("LireParametrageGeneralMail");
			}
		}
		#endregion
		#region LireParametrageNotificationMail
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> LireParametrageNotificationMail()
		{
			// The same literal is passed to BeforeCall and AfterCall, so renaming the operation
			// means changing both strings together to keep them matching.
			this.BeforeCall("LireParametrageNotificationMail");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.LireParametrageNotificationMail();
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("LireParametrageNotificationMail");
			}
		}
		#endregion
		#region ParametrageGeneralMailExiste
		/// <summary>
		/// The Guid id is a value type, so every retry sends exactly the value received at entry.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id)
		{
			this.BeforeCall("ParametrageGeneralMailExiste");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.ParametrageGeneralMailExiste(id);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ParametrageGeneralMailExiste");
			}
		}
		#endregion
		#region EnregistrerParametrageGeneralMail
		/// <summary>
		/// parametre is passed as the same reference on every attempt; no copy is taken and null is
		/// not rejected here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageGeneralMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail parametre)
		{
			this.BeforeCall("EnregistrerParametrageGeneralMail");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.EnregistrerParametrageGeneralMail(parametre);
						return result;
					}
					catch(System.Exception ex)
					{
						// Any System.Exception is caught, whatever its cause, and the choice
						// between retrying and rethrowing is left wholly to OnExceptionCall.
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerParametrageGeneralMail");
			}
		}
		#endregion
		#region ParametrageNotificationiMailExiste
		/// <summary>
		/// Keeps this exact spelling because it implements the interface member of that name and
		/// calls the inner member of the same name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ParametrageNotificationiMailExiste(System.Guid id)
		{
			this.BeforeCall("ParametrageNotificationiMailExiste");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.ParametrageNotificationiMailExiste(id);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ParametrageNotificationiMailExiste");
			}
		}
		#endregion
		#region EnregistrerParametrageNotificationMail
		/// <summary>
		/// Returns the non-generic BusinessResult, so callers get a status only, passed through
		/// untouched.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageNotificationMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail parametre)
		{
			this.BeforeCall("EnregistrerParametrageNotificationMail");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.EnregistrerParametrageNotificationMail(parametre);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerParametrageNotificationMail");
			}
		}
		#endregion
		#region LireParametrageInternet
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> LireParametrageInternet()
		{
			this.BeforeCall("LireParametrageInternet");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.LireParametrageInternet();
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("LireParametrageInternet");
			}
		}
		#endregion
		#region LireParametrageMailPourUtilisateur
		/// <summary>
		/// No default Guid is substituted here. If every permitted attempt throws, the caller
		/// receives the exception rather than a result.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> LireParametrageMailPourUtilisateur()
		{
			this.BeforeCall("LireParametrageMailPourUtilisateur");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.LireParametrageMailPourUtilisateur();
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("LireParametrageMailPourUtilisateur");
			}
		}
		#endregion
		#region UtilisateurParametreMailAjouterOuModifier
		public virtual Lanlavik.Data.BusinessResult UtilisateurParametreMailAjouterOuModifier(System.Guid parametrageId)
		{
			this.BeforeCall("UtilisateurParametreMailAjouterOuModifier");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.UtilisateurParametreMailAjouterOuModifier(parametrageId);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("UtilisateurParametreMailAjouterOuModifier");
			}
		}
		#endregion
		#region UtilisateurParametreMailAjouterPourUtilisateur
		/// <summary>
		/// Both Guids are forwarded in the same order. Swapping parametrageId and utilisateurId
		/// would still compile because they share a type, so the order is the only safeguard.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult UtilisateurParametreMailAjouterPourUtilisateur(System.Guid parametrageId, System.Guid utilisateurId)
		{
			this.BeforeCall("UtilisateurParametreMailAjouterPourUtilisateur");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.UtilisateurParametreMailAjouterPourUtilisateur(parametrageId, utilisateurId);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("UtilisateurParametreMailAjouterPourUtilisateur");
			}
		}
		#endregion
		#region UtilisateurParametreMailDupliquer
		public virtual Lanlavik.Data.BusinessResult UtilisateurParametreMailDupliquer(System.Guid parametrageId)
		{
			this.BeforeCall("UtilisateurParametreMailDupliquer");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						// A retry calls UtilisateurParametreMailDupliquer again with the same id;
						// the loop cannot tell whether an earlier failed attempt had any effect.
						var result = this.InnerInterface.UtilisateurParametreMailDupliquer(parametrageId);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("UtilisateurParametreMailDupliquer");
			}
		}
		#endregion
		#region ParametreMailExistePourPlusieursUtilisateurs
		public virtual Lanlavik.Data.BusinessResult<bool> ParametreMailExistePourPlusieursUtilisateurs(System.Guid parametrageId)
		{
			this.BeforeCall("ParametreMailExistePourPlusieursUtilisateurs");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.ParametreMailExistePourPlusieursUtilisateurs(parametrageId);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ParametreMailExistePourPlusieursUtilisateurs");
			}
		}
		#endregion
		#region LireParametragesMailPourUtilisateur
		/// <summary>
		/// The returned list travels inside the BusinessResult as produced by the inner call; it is
		/// neither copied nor checked for null.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireParametragesMailPourUtilisateur()
		{
			this.BeforeCall("LireParametragesMailPourUtilisateur");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.LireParametragesMailPourUtilisateur();
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("LireParametragesMailPourUtilisateur");
			}
		}
		#endregion
		#region UtilisateurParametresMailAjouter
		/// <summary>
		/// parametragesIds is forwarded as the same List reference on every attempt; an empty or
		/// null list is not checked here and reaches the inner call as given.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult UtilisateurParametresMailAjouter(System.Collections.Generic.List<System.Guid> parametragesIds)
		{
			this.BeforeCall("UtilisateurParametresMailAjouter");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.UtilisateurParametresMailAjouter(parametragesIds);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("UtilisateurParametresMailAjouter");
			}
		}
		#endregion
		#region UtilisateurParametresMailSupprimer
		public virtual Lanlavik.Data.BusinessResult UtilisateurParametresMailSupprimer(System.Collections.Generic.List<System.Guid> parametragesIds)
		{
			this.BeforeCall("UtilisateurParametresMailSupprimer");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.UtilisateurParametresMailSupprimer(parametragesIds);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("UtilisateurParametresMailSupprimer");
			}
		}
		#endregion
		#region EnregistreParametresMail
		/// <summary>
		/// parametreMail is a MessagingParameter from another namespace but is forwarded like the
		/// other arguments, and the Guid in the result comes from the inner call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> EnregistreParametresMail(Lanlavik.Data.Messaging.MessagingParameter parametreMail)
		{
			this.BeforeCall("EnregistreParametresMail");
			int retryNumber = 0;
			try
			{
				while(true)
				{
					try
					{
						var result = this.InnerInterface.EnregistreParametresMail(parametreMail);
						return result;
					}
					catch(System.Exception ex)
					{
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Closes the last operation. Any operation added to the interface needs the same
				// BeforeCall, loop and finally AfterCall shape to behave like the others.
				this.AfterCall("EnregistreParametresMail");
			}
		}
		#endregion
}
}

#pragma warning restore 1591
