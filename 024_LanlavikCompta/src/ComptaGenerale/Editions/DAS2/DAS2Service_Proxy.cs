namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
	using System;
	
	using System.Linq;
	using System.Collections.Generic;
	using System.ServiceModel;
	
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Framework;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	
	using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;
	
	
	
	/// <summary>
	/// Service que expose la logique de la déclaration DAS2 .
	/// 
	/// <para>Service that exposes the Logic of the DAS2 declaration
	/// </para>
	/// </summary>
	public class DAS2Service_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDAS2Service>, Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IDAS2ServiceDynamic_ForWCF
	{
		
		/// <summary>
		/// Charge la déclaration à partir de la base de données.
		/// <para>Charge the declaration from the database.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> ChargerDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Boolean sontBeneficiairesCharges)
		{
			// BeforeCall sits outside the retry loop, so it runs once per public call however many
			// attempts follow. Its single partner is AfterCall in the finally.
			this.BeforeCall("ChargerDeclarationDAS2");
			// This is local to the call, so failures of earlier calls never count against this
			// one.
			int retryCount = 0;
			try
			{
	    			// The loop ends only by returning a result or by rethrowing once
	    			// OnExceptionCall returns false. It has no attempt limit of its own.
	    			while(true)
				{
					try
					{
		    			// Arguments go to the inner interface unchanged. No range is checked here,
		    			// so any int year, including zero or a negative one, reaches the service.
		    			var result = base.InnerInterface.ChargerDeclarationDAS2(dossierId, anneeDeclarationDAS2, sontBeneficiairesCharges);
		    			return result;
					}
					catch(System.Exception e)
					{
						// The post-increment passes the count of earlier failures, then bumps it.
						// The first failure passes 0, the second 1 and the third 2, so the handler
						// sees 0 on the very first error.
						if (this.OnExceptionCall(e, retryCount++))
						{
							continue;
						}
						else
						{
							// A bare throw keeps the original stack trace. Writing throw e here
							// would reset it to this line.
							throw;
						}
					}
				}
			}
			finally
			{
	    			// This runs after a return and after a rethrow alike. It uses the same name as
	    			// BeforeCall so the two entries pair up.
	    			this.AfterCall("ChargerDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Permet d'obtenir la liste des declarations DAS2 d'un dossier.
		/// <para>Allows to get the list of DAS2 declarations of a folder.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>> ChargerListeDeclarationDAS2(System.Guid dossierId, System.Boolean sontBeneficiairesCharges)
		{
			this.BeforeCall("ChargerListeDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var result = base.InnerInterface.ChargerListeDeclarationDAS2(dossierId, sontBeneficiairesCharges);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("ChargerListeDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Crée la déclaration DAS2 à partir des informations fournies en paramètre.
		/// Les informations sont chargées à partir de la base de données, les calculs sont réalisés, puis la déclaration est enregistrée en base.
		/// <para>Creates the declaration DAS2 from the information provided in parameter.
		/// The information is loaded from the database, the calcuations are performed, then the declaration is saved in the database. 
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> CreerDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2)
		{
			this.BeforeCall("CreerDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// A retry calls CreerDeclarationDAS2 again with the same dossier and year,
		    			// so the whole create request is sent once more.
		    			var result = base.InnerInterface.CreerDeclarationDAS2(dossierId, anneeDeclarationDAS2);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("CreerDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Recalcule les informations de la déclaration à partir des informations du dossier.
		/// <para>Recalculates the information of the declaration from the information of the folder.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult RecalculerDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2)
		{
			this.BeforeCall("RecalculerDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var result = base.InnerInterface.RecalculerDeclarationDAS2(dossierId, anneeDeclarationDAS2);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("RecalculerDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Recalcule les informations du bénéficiaire à partir des informations du dossier.
		/// <para>Recalculates the benificiary's information from the folder's informations
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult RecalculerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId, Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite modeCompta)
		{
			this.BeforeCall("RecalculerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var result = base.InnerInterface.RecalculerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, modeCompta);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("RecalculerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Supprime les informations d'un bénéficiaire.
		/// <para>Deletes information of a beneficiary.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId)
		{
			this.BeforeCall("SupprimerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// A retry sends the delete again with the same dossier, year and account
		    			// keys.
		    			var result = base.InnerInterface.SupprimerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("SupprimerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Enregistre les informations du bénéficiaire en base de données.
		/// <para>Save the informations of a beneficiary in the database.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerBeneficiaireDAS2(Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2 beneficiaireDAS2)
		{
			this.BeforeCall("EnregistrerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// The same BeneficiaireDAS2 instance is passed on every attempt, so
		    			// changes made to it between attempts would travel with the retry.
		    			var result = base.InnerInterface.EnregistrerBeneficiaireDAS2(beneficiaireDAS2);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("EnregistrerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Initialise les informations du bénéficiaire qui ne sont pas déjà renseignées.
		/// <para>Initializes the informations of the beneificiary which are not alredy initialized.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult InitialiserEtCreerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId, Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite modeCompta)
		{
			this.BeforeCall("InitialiserEtCreerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var result = base.InnerInterface.InitialiserEtCreerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, modeCompta);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("InitialiserEtCreerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// <para> Return the accounting mode of the Client 
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>> ObtenirModeTenueComptabilite(System.Guid dossierId)
		{
			this.BeforeCall("ObtenirModeTenueComptabilite");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// The wrapped value is a nullable mode, so a success can still carry no
		    			// mode. Callers must test HasValue before using it.
		    			var result = base.InnerInterface.ObtenirModeTenueComptabilite(dossierId);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("ObtenirModeTenueComptabilite");
			}
		}
		
		/// <summary>
		/// Charge un bénéficiaire associé avec un compte donné.
		/// <para>Loads a beneficiary associeted with a given account.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> ChargerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId, System.Boolean sontHonorairesCharges)
		{
			this.BeforeCall("ChargerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var result = base.InnerInterface.ChargerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, sontHonorairesCharges);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("ChargerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Permet le transport de la déclaration DAS2 auprès d'un autre exercice de comptabilité.
		/// <para>Allows to transport the DAS2 declaration to another ComptAI's exercise.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult TransfererDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2)
		{
			this.BeforeCall("TransfererDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// A retry sends the transfer again with the same dossier and year.
		    			var result = base.InnerInterface.TransfererDeclarationDAS2(dossierId, anneeDeclarationDAS2);
		    			return result;
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("TransfererDeclarationDAS2");
			}
		}
		
	    	/// <summary>
	    	/// This adds no state of its own. Every member reaches the service through
	    	/// InnerInterface from the base class.
	    	/// </summary>
	    	public DAS2Service_Adapter()
			: base()
	    	{
	    	}
	}
	
	/// <summary>
	/// Service que expose la logique de la déclaration DAS2 .
	/// 
	/// <para>Service that exposes the Logic of the DAS2 declaration
	/// </para>
	/// </summary>
	public class IDAS2Service_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IDAS2Service, Lanlavik.ServiceModel.IServiceBase
	{
		
	    	/// <summary>
	    	/// All three arguments go to the base unchanged, with no null checks at this level.
	    	/// </summary>
	    	public IDAS2Service_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
	    	{
	    	}
		
		/// <summary>
		/// Charge la déclaration à partir de la base de données.
		/// <para>Charge the declaration from the database.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> ChargerDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Boolean sontBeneficiairesCharges)
		{
			// The tracking pair and the retry rules match the adapter. BeforeCall runs once per
			// call, and AfterCall runs once in the finally.
			this.BeforeCall("ChargerDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// These objects are built inside the loop, so each attempt gets new ones.
		    			// Their array order must follow the method signature, so dossierId comes
		    			// first, then the year, then the flag.
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(sontBeneficiairesCharges, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The member name is a string, so renaming it on IDAS2Service is not caught at
					// compile time. The cast sits inside the try, so an InvalidCastException from
					// a mismatched return type also goes to OnExceptionCall and may be retried.
					return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>)this.CallMethod(typeof(IDAS2Service), "ChargerDeclarationDAS2", new[]{ callParam0, callParam1, callParam2});
					}
					catch(System.Exception e)
					{
						// The first failure passes 0 and later ones pass 1, 2 and so on.
						// Continuing rebuilds the parameters and calls again.
						if (this.OnExceptionCall(e, retryCount++))
						{
							continue;
						}
						else
						{
							// Rethrowing keeps the original exception and stack for the caller.
							throw;
						}
					}
				}
			}
			finally
			{
	    			// This runs on return and on rethrow, with the same name as BeforeCall.
	    			this.AfterCall("ChargerDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Permet d'obtenir la liste des declarations DAS2 d'un dossier.
		/// <para>Allows to get the list of DAS2 declarations of a folder.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>> ChargerListeDeclarationDAS2(System.Guid dossierId, System.Boolean sontBeneficiairesCharges)
		{
			this.BeforeCall("ChargerListeDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// There are only two parameters here, in signature order, with no year.
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(sontBeneficiairesCharges, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The result is cast to the list form of BusinessResult. A different runtime
					// type fails the cast inside the try and is handled like any other failure.
					return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>>)this.CallMethod(typeof(IDAS2Service), "ChargerListeDeclarationDAS2", new[]{ callParam0, callParam1});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("ChargerListeDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Crée la déclaration DAS2 à partir des informations fournies en paramètre.
		/// Les informations sont chargées à partir de la base de données, les calculs sont réalisés, puis la déclaration est enregistrée en base.
		/// <para>Creates the declaration DAS2 from the information provided in parameter.
		/// The information is loaded from the database, the calcuations are performed, then the declaration is saved in the database. 
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> CreerDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2)
		{
			this.BeforeCall("CreerDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// The order is dossierId then the year, matching the signature of
		    			// CreerDeclarationDAS2.
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// A retry rebuilds the parameters and sends the create request again with the
					// same dossier and year.
					return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>)this.CallMethod(typeof(IDAS2Service), "CreerDeclarationDAS2", new[]{ callParam0, callParam1});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("CreerDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Recalcule les informations de la déclaration à partir des informations du dossier.
		/// <para>Recalculates the information of the declaration from the information of the folder.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult RecalculerDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2)
		{
			this.BeforeCall("RecalculerDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// Operations that return no value cast to the non-generic BusinessResult.
					return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDAS2Service), "RecalculerDeclarationDAS2", new[]{ callParam0, callParam1});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("RecalculerDeclarationDAS2");
			}
		}
		
		/// <summary>
		/// Recalcule les informations du bénéficiaire à partir des informations du dossier.
		/// <para>Recalculates the benificiary's information from the folder's informations
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult RecalculerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId, Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite modeCompta)
		{
			this.BeforeCall("RecalculerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			// The enum parameter carries its declared type explicitly, so the call
		    			// does not depend on its runtime boxed type.
		    			var callParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(modeCompta, typeof(Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// There are four parameters in signature order: dossier, year, account, then
					// mode.
					return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDAS2Service), "RecalculerBeneficiaireDAS2", new[]{ callParam0, callParam1, callParam2, callParam3});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("RecalculerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Supprime les informations d'un bénéficiaire.
		/// <para>Deletes information of a beneficiary.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId)
		{
			this.BeforeCall("SupprimerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// A retry sends the delete again for the same three keys.
					return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDAS2Service), "SupprimerBeneficiaireDAS2", new[]{ callParam0, callParam1, callParam2});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("SupprimerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Enregistre les informations du bénéficiaire en base de données.
		/// <para>Save the informations of a beneficiary in the database.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerBeneficiaireDAS2(Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2 beneficiaireDAS2)
		{
			this.BeforeCall("EnregistrerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// The declared type is passed explicitly, so a null beneficiary still
		    			// carries a type for the call.
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(beneficiaireDAS2, typeof(Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// On retry the same beneficiary reference is wrapped again, so edits made to
					// it between attempts are sent.
					return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDAS2Service), "EnregistrerBeneficiaireDAS2", new[]{ callParam0});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("EnregistrerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Initialise les informations du bénéficiaire qui ne sont pas déjà renseignées.
		/// <para>Initializes the informations of the beneificiary which are not alredy initialized.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult InitialiserEtCreerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId, Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite modeCompta)
		{
			this.BeforeCall("InitialiserEtCreerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			// The mode is passed with its declared enum type, like the other
		    			// four-parameter calls.
		    			var callParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(modeCompta, typeof(Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The order is dossier, year, account, mode. Swapping the two Guids would
					// still compile, because both parameters are declared as Guid.
					return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDAS2Service), "InitialiserEtCreerBeneficiaireDAS2", new[]{ callParam0, callParam1, callParam2, callParam3});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("InitialiserEtCreerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// <para> Return the accounting mode of the Client 
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>> ObtenirModeTenueComptabilite(System.Guid dossierId)
		{
			this.BeforeCall("ObtenirModeTenueComptabilite");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			// The only parameter is the dossier id.
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The cast target wraps a nullable mode, so a successful result may hold no
					// mode.
					return (Lanlavik.Data.BusinessResult<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>>)this.CallMethod(typeof(IDAS2Service), "ObtenirModeTenueComptabilite", new[]{ callParam0});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("ObtenirModeTenueComptabilite");
			}
		}
		
		/// <summary>
		/// Charge un bénéficiaire associé avec un compte donné.
		/// <para>Loads a beneficiary associeted with a given account.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> ChargerBeneficiaireDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2, System.Guid compteId, System.Boolean sontHonorairesCharges)
		{
			this.BeforeCall("ChargerBeneficiaireDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			// The Boolean goes last. Moving it would shift every parameter position
		    			// the call sends.
		    			var callParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(sontHonorairesCharges, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// There are four parameters in signature order: dossier, year, account, flag.
					return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>)this.CallMethod(typeof(IDAS2Service), "ChargerBeneficiaireDAS2", new[]{ callParam0, callParam1, callParam2, callParam3});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			this.AfterCall("ChargerBeneficiaireDAS2");
			}
		}
		
		/// <summary>
		/// Permet le transport de la déclaration DAS2 auprès d'un autre exercice de comptabilité.
		/// <para>Allows to transport the DAS2 declaration to another ComptAI's exercise.
		/// </para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult TransfererDeclarationDAS2(System.Guid dossierId, System.Int32 anneeDeclarationDAS2)
		{
			this.BeforeCall("TransfererDeclarationDAS2");
			int retryCount = 0;
			try
			{
	    			while(true)
				{
					try
					{
		    			var callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
		    			var callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// A retry sends the transfer again with the same dossier and year.
					return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IDAS2Service), "TransfererDeclarationDAS2", new[]{ callParam0, callParam1});
					}
					catch(System.Exception e)
					{
						if (this.OnExceptionCall(e, retryCount++))
						{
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
	    			// This pairs with the BeforeCall above, whichever way the call ends.
	    			this.AfterCall("TransfererDeclarationDAS2");
			}
		}
	}
}
