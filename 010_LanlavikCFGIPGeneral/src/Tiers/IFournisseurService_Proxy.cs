/*
 * Sends each IFournisseurService call through a single channel, passing the interface type and the
 * method name as a string to CallMethod and casting its untyped result to the declared return
 * type. Each argument is wrapped in a SingleChannelCallParameter that holds the value, its
 * declared type and no modifier. Every method calls BeforeCall once, then loops on the remote
 * call. When an attempt throws, OnExceptionCall receives the exception and the number of retries
 * granted so far; true sends the call again, false rethrows it. AfterCall runs in a finally block
 * whether the method returns or throws.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Holds no state of its own: every method relies on the caller, provider and context given to
	/// SingleChannelProxyBase, and every method is virtual so a subclass can override it.
	/// </summary>
	public class IFournisseurService_Proxy : SingleChannelProxyBase, IFournisseurService
	{
		/// <summary>
		/// Passes its three arguments unchanged to the base class.
		/// </summary>
		public IFournisseurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>
		/// Sends a dictionary of Guid to Guid and an account string, and returns the non-generic
		/// BusinessResult produced remotely.
		/// </summary>
		public virtual BusinessResult MettreAJourFournisseurCompte(Dictionary<Guid, Guid> listeFournisseurIdEtPerimetreId, String noCpte)
		{
			// Counts the retries granted so far: it is 0 during the first attempt, so the first
			// failure reaches OnExceptionCall with 0 and the second with 1.
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVarListeFournisseurIdEtPerimetreId_3;
			SingleChannelCallParameter compileTimeVarnoCpte_4;

			// Sits outside the retry loop, so a call retried three times still calls BeforeCall
			// once; the finally block pairs it with exactly one AfterCall.
			this.BeforeCall("MettreAJourFournisseurCompte");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						// Built inside the try block, so the parameter objects are made again on
						// each attempt. The declared type travels with the value, which keeps the
						// type even when the dictionary is null.
						compileTimeVarListeFournisseurIdEtPerimetreId_3 = new SingleChannelCallParameter(listeFournisseurIdEtPerimetreId, typeof(Dictionary<Guid, Guid>), SingleChannelCallParameterModifier.None);

						compileTimeVarnoCpte_4 = new SingleChannelCallParameter(noCpte, typeof(String), SingleChannelCallParameterModifier.None);

						// The method name is a plain string and must match the IFournisseurService
						// member exactly. The arguments must follow the interface's parameter
						// order.
						return (BusinessResult)this.CallMethod(typeof(IFournisseurService), "MettreAJourFournisseurCompte", compileTimeVarListeFournisseurIdEtPerimetreId_3, compileTimeVarnoCpte_4);
					}
					catch(Exception __exception)
					{
						// Example: the first attempt throws and OnExceptionCall(ex, 0) returns
						// true, so the counter becomes 1 and the loop sends the call again. If the
						// second attempt throws and OnExceptionCall(ex, 1) returns false, the
						// exception propagates. The number of attempts is decided only by
						// OnExceptionCall.
						if (this.OnExceptionCall(__exception, __retryingCall))
						{
							__retryingCall++;
							continue;
						}
						else
						{
							// A bare throw keeps the original exception and its stack trace.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs after a successful return and after a rethrow alike.
				this.AfterCall("MettreAJourFournisseurCompte");
			}
		}
		/// <summary>
		/// Takes the account string first and the Guid list second, the reverse of
		/// MettreAJourFournisseurCompte, and sends them in that same order.
		/// </summary>
		public virtual BusinessResult AjouterListeFournisseurCompte(String noCpte, List<Guid> listeFournisseurId)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVarnoCpte_3;
			SingleChannelCallParameter compileTimeVarlisteFournisseurId_4;

			this.BeforeCall("AjouterListeFournisseurCompte");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						compileTimeVarnoCpte_3 = new SingleChannelCallParameter(noCpte, typeof(String), SingleChannelCallParameterModifier.None);

						compileTimeVarlisteFournisseurId_4 = new SingleChannelCallParameter(listeFournisseurId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);

						return (BusinessResult)this.CallMethod(typeof(IFournisseurService), "AjouterListeFournisseurCompte", compileTimeVarnoCpte_3, compileTimeVarlisteFournisseurId_4);
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("AjouterListeFournisseurCompte");
			}
		}
		/// <summary>
		/// Takes no arguments, so CallMethod gets only the interface type and the name; the result
		/// is cast to BusinessResult of List&lt;FournisseurCFGIP&gt;.
		/// </summary>
		public virtual BusinessResult<List<FournisseurCFGIP>> LireListeFournisseurs()
		{
			Int32 __retryingCall;

			this.BeforeCall("LireListeFournisseurs");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						return (BusinessResult<List<FournisseurCFGIP>>)this.CallMethod(typeof(IFournisseurService), "LireListeFournisseurs");
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("LireListeFournisseurs");
			}
		}
		/// <summary>
		/// Sends a single Guid and casts the reply to BusinessResult&lt;FournisseurCFGIP&gt;.
		/// </summary>
		public virtual BusinessResult<FournisseurCFGIP> LireFournisseur(Guid idFournisseur)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVaridFournisseur_3;

			this.BeforeCall("LireFournisseur");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						compileTimeVaridFournisseur_3 = new SingleChannelCallParameter(idFournisseur, typeof(Guid), SingleChannelCallParameterModifier.None);

						return (BusinessResult<FournisseurCFGIP>)this.CallMethod(typeof(IFournisseurService), "LireFournisseur", compileTimeVaridFournisseur_3);
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("LireFournisseur");
			}
		}
		/// <summary>
		/// Sends a string code and a perimetre Guid, in that order, and returns one
		/// FournisseurCFGIP wrapped in a BusinessResult.
		/// </summary>
		public virtual BusinessResult<FournisseurCFGIP> LireFournisseurSurPerimetre(String codeFournisseur, Guid perimetreId)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVarcodeFournisseur_3;
			SingleChannelCallParameter compileTimeVarperimetreId_4;

			this.BeforeCall("LireFournisseurSurPerimetre");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						compileTimeVarcodeFournisseur_3 = new SingleChannelCallParameter(codeFournisseur, typeof(String), SingleChannelCallParameterModifier.None);

						compileTimeVarperimetreId_4 = new SingleChannelCallParameter(perimetreId, typeof(Guid), SingleChannelCallParameterModifier.None);

						return (BusinessResult<FournisseurCFGIP>)this.CallMethod(typeof(IFournisseurService), "LireFournisseurSurPerimetre", compileTimeVarcodeFournisseur_3, compileTimeVarperimetreId_4);
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("LireFournisseurSurPerimetre");
			}
		}
		/// <summary>
		/// Sends a single fournisseur Guid with the account string, unlike
		/// AjouterListeFournisseurCompte, which takes a list.
		/// </summary>
		public virtual BusinessResult AjouterFournisseurCompte(Guid fournisseurId, String noCpte)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVarfournisseurId_3;
			SingleChannelCallParameter compileTimeVarnoCpte_4;

			this.BeforeCall("AjouterFournisseurCompte");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						compileTimeVarfournisseurId_3 = new SingleChannelCallParameter(fournisseurId, typeof(Guid), SingleChannelCallParameterModifier.None);

						compileTimeVarnoCpte_4 = new SingleChannelCallParameter(noCpte, typeof(String), SingleChannelCallParameterModifier.None);

						return (BusinessResult)this.CallMethod(typeof(IFournisseurService), "AjouterFournisseurCompte", compileTimeVarfournisseurId_3, compileTimeVarnoCpte_4);
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("AjouterFournisseurCompte");
			}
		}
		/// <summary>
		/// The Boolean inside the result comes from the remote side unchanged; this method does not
		/// read or interpret it.
		/// </summary>
		public virtual BusinessResult<Boolean> VerifierUniciteCode(Guid perimetreId, String code)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVarperimetreId_3;
			SingleChannelCallParameter compileTimeVarcode_4;

			this.BeforeCall("VerifierUniciteCode");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						compileTimeVarperimetreId_3 = new SingleChannelCallParameter(perimetreId, typeof(Guid), SingleChannelCallParameterModifier.None);

						compileTimeVarcode_4 = new SingleChannelCallParameter(code, typeof(String), SingleChannelCallParameterModifier.None);

						return (BusinessResult<Boolean>)this.CallMethod(typeof(IFournisseurService), "VerifierUniciteCode", compileTimeVarperimetreId_3, compileTimeVarcode_4);
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("VerifierUniciteCode");
			}
		}
		/// <summary>
		/// Both account strings have the same type, so swapping ancienCompte and nouveauCompte at a
		/// call site would compile and reverse the change; the order sent is dossierId, old value,
		/// new value.
		/// </summary>
		public virtual BusinessResult RecodifierNumeroCompteListeFournisseur(Guid dossierId, String ancienCompte, String nouveauCompte)
		{
			Int32 __retryingCall;
			SingleChannelCallParameter compileTimeVardossierId_3;
			SingleChannelCallParameter compileTimeVarancienCompte_4;
			SingleChannelCallParameter compileTimeVarnouveauCompte_5;

			this.BeforeCall("RecodifierNumeroCompteListeFournisseur");
			try
			{
				__retryingCall = 0;
				while (true)
				{
					try
					{
						compileTimeVardossierId_3 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);

						compileTimeVarancienCompte_4 = new SingleChannelCallParameter(ancienCompte, typeof(String), SingleChannelCallParameterModifier.None);

						compileTimeVarnouveauCompte_5 = new SingleChannelCallParameter(nouveauCompte, typeof(String), SingleChannelCallParameterModifier.None);

						return (BusinessResult)this.CallMethod(typeof(IFournisseurService), "RecodifierNumeroCompteListeFournisseur", compileTimeVardossierId_3, compileTimeVarancienCompte_4, compileTimeVarnouveauCompte_5);
					}
					catch(Exception __exception)
					{
						if (this.OnExceptionCall(__exception, __retryingCall))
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
				this.AfterCall("RecodifierNumeroCompteListeFournisseur");
			}
		}
	}
}
