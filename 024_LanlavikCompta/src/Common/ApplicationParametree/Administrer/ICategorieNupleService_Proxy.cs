/*
 * Implements ICategorieNupleService on the client side by turning each method call into a call to
 * CallMethod from SingleChannelProxyBase. Each method packs its arguments into
 * SingleChannelCallParameter objects, each paired with its declared type. It then passes them,
 * together with the interface type and the method name, to CallMethod and casts the returned
 * object to the method's result type. Around that sits the same pattern as the adapter:
 * BeforeCall, a loop that asks OnExceptionCall whether to try again after an exception, and
 * AfterCall in a finally block. The constructor's caller, service provider and client context are
 * handed straight to the base class.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Every method here differs from its neighbours only in the argument list, the result type and
	/// the method name string.
	/// </summary>
	public class ICategorieNupleService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ICategorieNupleService
	{
#region Constructors

		/// <summary>
		/// Declares nothing of its own; all three arguments go directly to the
		/// SingleChannelProxyBase constructor.
		/// </summary>
		public ICategorieNupleService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

#endregion Constructors

#region Methods

		/// <summary>
		/// Sends five arguments, handing them to CallMethod in the same order as the method's own
		/// parameters.
		/// </summary>
		public virtual BusinessResult<System.Boolean> EnregistrerListeContenuMenuCategorie(IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie> listeContenuMenuCategorieAjout, IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie> listeContenuMenuCategorieModif, IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie> listeContenuMenuCategorieSupp, IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.CategorieNuple> listeCategorieModif, System.Guid perimetreVersionId)
		{
			BeforeCall("EnregistrerListeContenuMenuCategorie");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						// The wrappers are built inside the inner try, so every retry creates
						// fresh ones, and an exception thrown while building them also goes
						// through OnExceptionCall.
						var parameter0 = new SingleChannelCallParameter(listeContenuMenuCategorieAjout, typeof(IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie>));
						var parameter1 = new SingleChannelCallParameter(listeContenuMenuCategorieModif, typeof(IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie>));
						var parameter2 = new SingleChannelCallParameter(listeContenuMenuCategorieSupp, typeof(IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie>));
						var parameter3 = new SingleChannelCallParameter(listeCategorieModif, typeof(IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.CategorieNuple>));
						var parameter4 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
						// The interface type and the literal method name identify the operation to
						// CallMethod; the compiler does not check the string against the members
						// of ICategorieNupleService. The cast goes through object, so a result of
						// another type fails at run time with InvalidCastException, which the
						// catch below passes to OnExceptionCall.
						return (BusinessResult<System.Boolean>)((object)CallMethod(typeof(ICategorieNupleService), "EnregistrerListeContenuMenuCategorie", parameter0, parameter1, parameter2, parameter3, parameter4));
					}
					catch (Exception ex)
					{
						// True means the parameters are rebuilt and the call is made again with
						// the count raised by one; false means the exception is rethrown
						// unchanged.
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				// Runs once per invocation after the last attempt, whether that attempt returned
				// or threw.
				AfterCall("EnregistrerListeContenuMenuCategorie");
			}
		}
		
		public virtual BusinessResult AjouterPreferenceAffichage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.PreferenceAffichageCategorie preferenceAffichageCategorie)
		{
			BeforeCall("AjouterPreferenceAffichage");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						// The wrapper carries the declared class type, even when a subclass
						// instance is passed in.
						var parameter0 = new SingleChannelCallParameter(preferenceAffichageCategorie, typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.PreferenceAffichageCategorie));
						// The non-generic BusinessResult cast is used where the interface method
						// returns no typed value.
						return (BusinessResult)((object)CallMethod(typeof(ICategorieNupleService), "AjouterPreferenceAffichage", parameter0));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				AfterCall("AjouterPreferenceAffichage");
			}
		}
		
		/// <summary>
		/// Identical in shape to AjouterPreferenceAffichage; only the method name passed to
		/// BeforeCall, CallMethod and AfterCall differs.
		/// </summary>
		public virtual BusinessResult ModifierPreferenceAffichageCategorie(Lanlavik.Compta.Common.ApplicationParametree.Administrer.PreferenceAffichageCategorie preferenceAffichageCategorie)
		{
			BeforeCall("ModifierPreferenceAffichageCategorie");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						var parameter0 = new SingleChannelCallParameter(preferenceAffichageCategorie, typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.PreferenceAffichageCategorie));
						return (BusinessResult)((object)CallMethod(typeof(ICategorieNupleService), "ModifierPreferenceAffichageCategorie", parameter0));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				AfterCall("ModifierPreferenceAffichageCategorie");
			}
		}
		
		public virtual BusinessResult<List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie>> ObtenirListeContenuMenuCategorie(List<System.Guid> listePerimetreAutorise, System.Guid perimetreVersionId, Nullable<System.Guid> versionId, String utilisateurId)
		{
			BeforeCall("ObtenirListeContenuMenuCategorie");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						var parameter0 = new SingleChannelCallParameter(listePerimetreAutorise, typeof(List<System.Guid>));
						var parameter1 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
						// versionId is wrapped with typeof(Nullable<Guid>), so a null version
						// still comes with its type, which a null value could not supply by
						// itself.
						var parameter2 = new SingleChannelCallParameter(versionId, typeof(Nullable<System.Guid>));
						var parameter3 = new SingleChannelCallParameter(utilisateurId, typeof(String));
						// The result is cast to a BusinessResult holding a list of
						// ContenuMenuCategorie; any other shape makes the cast fail inside the
						// try.
						return (BusinessResult<List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie>>)((object)CallMethod(typeof(ICategorieNupleService), "ObtenirListeContenuMenuCategorie", parameter0, parameter1, parameter2, parameter3));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				AfterCall("ObtenirListeContenuMenuCategorie");
			}
		}
		
		public virtual BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.PreferenceAffichageCategorie> ObtenirPreferenceAffichage(String utilisateurId)
		{
			BeforeCall("ObtenirPreferenceAffichage");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						// utilisateurId may be null; the String type is supplied with it either
						// way.
						var parameter0 = new SingleChannelCallParameter(utilisateurId, typeof(String));
						return (BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.PreferenceAffichageCategorie>)((object)CallMethod(typeof(ICategorieNupleService), "ObtenirPreferenceAffichage", parameter0));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				AfterCall("ObtenirPreferenceAffichage");
			}
		}
		
		/// <summary>
		/// Unlike the methods taking IList, this one declares a concrete List and passes that exact
		/// type to the wrapper.
		/// </summary>
		public virtual BusinessResult EnregistrerEtatCategorie(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EtatCategorie> listeEtatCategorie)
		{
			BeforeCall("EnregistrerEtatCategorie");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						var parameter0 = new SingleChannelCallParameter(listeEtatCategorie, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EtatCategorie>));
						return (BusinessResult)((object)CallMethod(typeof(ICategorieNupleService), "EnregistrerEtatCategorie", parameter0));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				AfterCall("EnregistrerEtatCategorie");
			}
		}
		
		/// <summary>
		/// Takes the same first three arguments as ObtenirListeContenuMenuCategorie, without the
		/// user id, and wraps them the same way.
		/// </summary>
		public virtual BusinessResult<List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.CategorieSimplifie>> ObtenirListeCategorieSimplifie(List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, Nullable<System.Guid> versionId)
		{
			BeforeCall("ObtenirListeCategorieSimplifie");
			try
			{
				int retryNumber = 0;
				while (true)
				{
					try
					{
						var parameter0 = new SingleChannelCallParameter(listePerimetreId, typeof(List<System.Guid>));
						var parameter1 = new SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid));
						var parameter2 = new SingleChannelCallParameter(versionId, typeof(Nullable<System.Guid>));
						// The three wrappers are handed to CallMethod in declaration order, and
						// the result is cast to a BusinessResult of CategorieSimplifie list.
						return (BusinessResult<List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.CategorieSimplifie>>)((object)CallMethod(typeof(ICategorieNupleService), "ObtenirListeCategorieSimplifie", parameter0, parameter1, parameter2));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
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
				// Closes this invocation's BeforeCall, just as in the other methods.
				AfterCall("ObtenirListeCategorieSimplifie");
			}
		}
		
#endregion Methods
	}
}
