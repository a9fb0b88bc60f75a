/*
 * Implements the bank-account service contract ICompteBancaireService on top of
 * SingleChannelProxyBase. Instead of calling a typed channel, each method turns its arguments into
 * SingleChannelCallParameter objects and sends them through the base class's CallMethod. It names
 * the target as typeof(ICompteBancaireService) together with the method name as a string. The
 * object that CallMethod returns is cast back to the declared return type. As in the adapter, each
 * call is bracketed by BeforeCall and AfterCall with the method name, and failures are retried
 * while OnExceptionCall returns true. The constructor only passes the SingleChannelCaller, the
 * service provider and the client context to the base class.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	

	/// <summary>
	/// Contrat de service des opérations autour des comptes bancaires.
	/// Cf DT 241 343 - Gestion des comptes bancaires du tuteur
	/// </summary>
	public class ICompteBancaireService_Proxy : SingleChannelProxyBase,Lanlavik.CFGIP.General.Tiers.ICompteBancaireService
	{
		/// <summary>
        /// Initialisez une nouvelle instance de la classe <see cref="ICompteBancaireService_Proxy"/>.
		/// </summary>
        public ICompteBancaireService_Proxy(SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, ClientContextBase clientContext) 
            : base(caller, serviceProvider, clientContext){}
	
		#region ICompteBancaireService interface proxy
		
		/// <remarks/>
		public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> LireComptesBancairesTiers(System.Guid idTiers, Lanlavik.Data.BusinessResult businessResult){
			// BeforeCall runs once per public call, not once per attempt, so several retries still
			// produce a single BeforeCall/AfterCall pair.
			this.BeforeCall("LireComptesBancairesTiers");
			try
			{
				// Starts at 0 and goes up by one for each retry that OnExceptionCall accepts.
				// After two retries, a third failure is reported to OnExceptionCall with
				// retryCount 2.
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Each argument is boxed to object and paired with its declared type and
						// the modifier None. Because the parameters are built inside the try, they
						// are created afresh on every attempt.
						SingleChannelCallParameter parameterIdTiers = new SingleChannelCallParameter((object)idTiers, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// Here the declared type is given explicitly as BusinessResult, so the
						// type information is still available when businessResult is null.
						SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter((object)businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.None);
						// The method name string and the interface type select the remote
						// operation, so this string has to stay equal to the interface member's
						// name. The cast to List<CompteBancaire> passes a null result through. If
						// the returned object is of another type, the cast throws an
						// InvalidCastException inside the try, and that exception then goes to
						// OnExceptionCall like any other failure.
						return (System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire>)this.CallMethod(typeof(ICompteBancaireService), "LireComptesBancairesTiers", parameterIdTiers, parameterBusinessResult);
					}
					catch (System.Exception  exception)
					{
						// If OnExceptionCall returns false, the bare throw keeps the original
						// exception and its stack trace. If it returns true, the loop goes round
						// and builds new parameters.
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				// Runs whether the call returns, or a retry is refused and the exception escapes.
				this.AfterCall("LireComptesBancairesTiers");
			}
		}
		
		/// <remarks/>
		public virtual void SupprimerComptesBancaires(System.Guid idTiers, Lanlavik.Data.BusinessResult businessResult){
			this.BeforeCall("SupprimerComptesBancaires");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter parameterIdTiers = new SingleChannelCallParameter((object)idTiers, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter((object)businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.None);
						// The return value of CallMethod is ignored because the contract method
						// returns void.
						this.CallMethod(typeof(ICompteBancaireService), "SupprimerComptesBancaires", parameterIdTiers, parameterBusinessResult);
						// Without this return, the loop would call the deletion again after a
						// successful attempt.
						return;
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("SupprimerComptesBancaires");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet){
			this.BeforeCall("DonnerCodeBic");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Both bank codes travel as strings with their type given explicitly, so
						// null codes are still sent with type information.
						SingleChannelCallParameter parameterCodeBanque = new SingleChannelCallParameter((object)codeBanque, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter parameterCodeGuichet = new SingleChannelCallParameter((object)codeGuichet, typeof(string), SingleChannelCallParameterModifier.None);
						// The result is cast to BusinessResult<string>. An object of another type
						// fails the cast and goes through the retry logic like any other
						// exception.
						return (Lanlavik.Data.BusinessResult<string>)this.CallMethod(typeof(ICompteBancaireService), "DonnerCodeBic", parameterCodeBanque, parameterCodeGuichet);
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("DonnerCodeBic");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet>> DonnerListeLibelleBanque(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet){
			this.BeforeCall("DonnerListeLibelleBanque");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The whole list becomes a single parameter typed as
						// List<CodeBanqueCodeGuichet>. It is neither split into its items nor
						// checked for emptiness here.
						SingleChannelCallParameter parameterListeCodeBanqueCodeGuichet = new SingleChannelCallParameter((object)listeCodeBanqueCodeGuichet, typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet>), SingleChannelCallParameterModifier.None);
						// The returned object is expected to be a BusinessResult wrapping a list
						// of the same element type that was sent.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet>>)this.CallMethod(typeof(ICompteBancaireService), "DonnerListeLibelleBanque", parameterListeCodeBanqueCodeGuichet);
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("DonnerListeLibelleBanque");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet){
			this.BeforeCall("LireDerniereDomiciliationBancaire");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter parameterCodeBanque = new SingleChannelCallParameter((object)codeBanque, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter parameterCodeGuichet = new SingleChannelCallParameter((object)codeGuichet, typeof(string), SingleChannelCallParameterModifier.None);
						// Built exactly like DonnerCodeBic, with two string parameters. Only the
						// operation name passed to CallMethod differs, and that name decides which
						// service method runs.
						return (Lanlavik.Data.BusinessResult<string>)this.CallMethod(typeof(ICompteBancaireService), "LireDerniereDomiciliationBancaire", parameterCodeBanque, parameterCodeGuichet);
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("LireDerniereDomiciliationBancaire");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCompteBancairesTiers(System.Guid tiersId, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire){
			this.BeforeCall("EnregistrerListeCompteBancairesTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The tiers identifier is a Guid value type, so boxing it to object copies
						// the value into the parameter.
						SingleChannelCallParameter parameterTiersId = new SingleChannelCallParameter((object)tiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter parameterListeCompteBancaire = new SingleChannelCallParameter((object)listeCompteBancaire, typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire>), SingleChannelCallParameterModifier.None);
						// The non-generic BusinessResult is returned to the caller as CallMethod
						// produced it, after the cast.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ICompteBancaireService), "EnregistrerListeCompteBancairesTiers", parameterTiersId, parameterListeCompteBancaire);
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("EnregistrerListeCompteBancairesTiers");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCompteBancairesTiersSansSuppression(System.Guid tiersId, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire){
			this.BeforeCall("EnregistrerListeCompteBancairesTiersSansSuppression");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter parameterTiersId = new SingleChannelCallParameter((object)tiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter parameterListeCompteBancaire = new SingleChannelCallParameter((object)listeCompteBancaire, typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire>), SingleChannelCallParameterModifier.None);
						// Same parameters and cast as EnregistrerListeCompteBancairesTiers. Only
						// the operation name differs.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ICompteBancaireService), "EnregistrerListeCompteBancairesTiersSansSuppression", parameterTiersId, parameterListeCompteBancaire);
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("EnregistrerListeCompteBancairesTiersSansSuppression");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(System.Guid idEntreprise){
			this.BeforeCall("LireReferencesUniquesMandatEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// This operation takes a single parameter: the company identifier boxed as
						// a Guid.
						SingleChannelCallParameter parameterIdEntreprise = new SingleChannelCallParameter((object)idEntreprise, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat>>)this.CallMethod(typeof(ICompteBancaireService), "LireReferencesUniquesMandatEntreprise", parameterIdEntreprise);
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				this.AfterCall("LireReferencesUniquesMandatEntreprise");
			}
		}
		
		/// <remarks/>
		public virtual Lanlavik.Data.BusinessResult SupprimeReferenceUniqueMandat(System.Collections.Generic.List<System.Guid> listeIdReferenceUniqueMandat){
			this.BeforeCall("SupprimeReferenceUniqueMandat");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter parameterListeIdReferenceUniqueMandat = new SingleChannelCallParameter((object)listeIdReferenceUniqueMandat, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						// The list of Guid identifiers is sent as one List<Guid> parameter, and
						// the call's outcome comes back as a BusinessResult.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ICompteBancaireService), "SupprimeReferenceUniqueMandat", parameterListeIdReferenceUniqueMandat);
					}
					catch (System.Exception  exception)
					{
						// A save or delete that fails can be sent again here if OnExceptionCall
						// allows it, exactly as for the read operations.
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; } else { throw;	}
					}
				}
			}
			finally 
			{
				// Closes the call for the last operation with the same name that was given to
				// BeforeCall.
				this.AfterCall("SupprimeReferenceUniqueMandat");
			}
		}
		#endregion
	}
}
