/*
 * Works in the opposite direction to the proxy adapter. It implements
 * IParametresInternetServiceDynamic_ForWCF and forwards each operation to an
 * IParametresInternetService held by StandardServiceStubBase as InnerInterface. Operation names,
 * argument order and result types are identical on both sides, so a call arriving here reaches the
 * inner service with the same values and its BusinessResult comes back unchanged. Each method
 * brackets the work with BeforeCall and AfterCall, and lets OnExceptionCall decide, per failure,
 * whether to call the inner service again or rethrow.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	/// <summary>
	/// global:: keeps System resolving to the framework namespace even if another System becomes
	/// visible inside the enclosing namespaces; the attribute hides these bodies from debugger
	/// stepping.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class ParametresInternetService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Parametres.Internet.IParametresInternetService>, Lanlavik.CFGIP.General.Parametres.Internet.IParametresInternetServiceDynamic_ForWCF
	{
		
		#region LireParametrageGeneralMail
		/// <summary>
		/// The inner result flows back unchanged. A BusinessResult that describes a failure is an
		/// ordinary return and ends the loop at once.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail> LireParametrageGeneralMail()
		{
			// Called before retryNumber exists and outside the protected region, so AfterCall is
			// owed only once BeforeCall has returned normally.
			this.BeforeCall("LireParametrageGeneralMail");
			// Starts at zero and grows only when OnExceptionCall approves another attempt, so it
			// equals the number of failed attempts already retried.
			int retryNumber = 0;
			try
			{
				// Returns and rethrows are the only exits. As long as OnExceptionCall keeps
				// approving, the loop keeps calling the inner service.
				while(true)
				{
					try
					{
						var result = this.InnerInterface.LireParametrageGeneralMail();
						return result;
					}
					catch(System.Exception ex)
					{
						// Example: the inner call fails once and OnExceptionCall(ex, 0) returns
						// true, so retryNumber becomes 1. The second attempt then succeeds, its
						// result is returned, and AfterCall still runs after that return.
						if(this.OnExceptionCall(ex, retryNumber))
							retryNumber++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Because it is in finally, AfterCall also runs when the exception escapes, before
				// the caller sees it.
				this.AfterCall("LireParametrageGeneralMail");
			}
		}
		#endregion
		#region LireParametrageNotificationMail
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> LireParametrageNotificationMail()
		{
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
						// id is copied into the parameter, so the value sent on every attempt is
						// fixed at call entry.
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
		/// No copy is made: parametre goes to the inner service as the caller's reference, and null
		/// is not rejected here.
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
						// OnExceptionCall receives the exception object itself, so the retry
						// decision can depend on its type; this method adds no filtering of its
						// own.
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
		/// The spelling matches the ForWCF interface member this implements; renaming it here alone
		/// would stop the class from implementing that interface.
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
						// With no arguments, every attempt is an identical call to the inner
						// LireParametrageInternet.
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
		/// The inner BusinessResult&lt;Guid&gt; is returned directly; nothing here substitutes
		/// Guid.Empty or any other value when calls fail.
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
						// The order parametrageId then utilisateurId is kept when forwarding. The
						// two Guids are interchangeable to the compiler, so this order is the only
						// guard.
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
						// A retry repeats UtilisateurParametreMailDupliquer with the same id; the
						// loop does not know whether an earlier attempt had any effect before it
						// failed.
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
		/// The list inside the result is whatever the inner service returned; it is not copied or
		/// null-checked before being handed back.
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
						// parametragesIds passes through as given; duplicates, empty lists and
						// null are left to the inner service.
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
		/// parametreMail is forwarded without checks, and the Guid in the result is produced by the
		/// inner EnregistreParametresMail.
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
				// Each method in the class pairs its own BeforeCall and AfterCall through one
				// shared name literal, and this one closes the last operation.
				this.AfterCall("EnregistreParametresMail");
			}
		}
		#endregion
}
}

#pragma warning restore 1591
