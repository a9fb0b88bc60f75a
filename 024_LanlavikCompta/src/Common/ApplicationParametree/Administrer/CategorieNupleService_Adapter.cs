/*
 * Forwards each category service operation to an inner service instance and wraps every call in
 * the same retry pattern. Each method first calls BeforeCall with its own name and then loops.
 * Inside the loop it invokes the same-named method on base.InnerInterface and returns that result
 * directly. When the call throws, OnExceptionCall receives the exception and the current retry
 * count and decides whether to run the call again or let the exception escape. AfterCall with the
 * same name runs in a finally block, so it follows success and failure alike, and the adapter
 * declares no fields of its own.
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
	/// Exposes seven operations under the ICategorieNupleServiceDynamic_ForWCF interface, each a
	/// pass-through to the matching method of the inner ICategorieNupleService supplied by the
	/// StandardServiceStubBase parent.
	/// </summary>
	public class CategorieNupleService_Adapter : StandardServiceStubBase<ICategorieNupleService>, Lanlavik.Compta.Common.ApplicationParametree.Administrer.ICategorieNupleServiceDynamic_ForWCF
	{
#region Methods

		/// <summary>
		/// Passes the three content lists, the modified categories and perimetreVersionId through
		/// unchanged; nothing is checked or copied here, so null lists reach the inner service as
		/// they are.
		/// </summary>
		public virtual BusinessResult<System.Boolean> EnregistrerListeContenuMenuCategorie(IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie> listeContenuMenuCategorieAjout, IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie> listeContenuMenuCategorieModif, IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuMenuCategorie> listeContenuMenuCategorieSupp, IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.CategorieNuple> listeCategorieModif, System.Guid perimetreVersionId)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// invocation.
			BeforeCall("EnregistrerListeContenuMenuCategorie");
			try
			{
				// Counts failed attempts for this invocation only: the first failure is reported
				// as 0, the second as 1, and so on.
				int retryNumber = 0;
				// The loop has no exit of its own; it ends only by returning or rethrowing, so the
				// number of attempts is bounded solely by OnExceptionCall eventually returning
				// false.
				while (true)
				{
					try
					{
						// Retries happen only on thrown exceptions; a BusinessResult that reports
						// a failure is returned as is, and the return still passes through the
						// finally block.
						return base.InnerInterface.EnregistrerListeContenuMenuCategorie(listeContenuMenuCategorieAjout, listeContenuMenuCategorieModif, listeContenuMenuCategorieSupp, listeCategorieModif, perimetreVersionId);
					}
					catch (Exception ex)
					{
						// Trace: the inner call fails twice and then succeeds while
						// OnExceptionCall answers true both times; it is called with retry numbers
						// 0 and 1, and the third attempt's result is returned.
						if (OnExceptionCall(ex, retryNumber))
						{
							++retryNumber;
						}
						else
						{
							// A bare throw rethrows the original exception with its stack trace
							// intact rather than a wrapped one.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per invocation that got past BeforeCall, however many attempts were
				// made.
				AfterCall("EnregistrerListeContenuMenuCategorie");
			}
		}
		
		/// <summary>
		/// Same wrapper shape as above; the name given to BeforeCall and AfterCall matches the
		/// method's own name.
		/// </summary>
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
						return base.InnerInterface.AjouterPreferenceAffichage(preferenceAffichageCategorie);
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
						return base.InnerInterface.ModifierPreferenceAffichageCategorie(preferenceAffichageCategorie);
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
		
		/// <summary>
		/// versionId is nullable and is forwarded as is; what a missing value means is left to the
		/// inner service.
		/// </summary>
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
						return base.InnerInterface.ObtenirListeContenuMenuCategorie(listePerimetreAutorise, perimetreVersionId, versionId, utilisateurId);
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
						return base.InnerInterface.ObtenirPreferenceAffichage(utilisateurId);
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
						return base.InnerInterface.EnregistrerEtatCategorie(listeEtatCategorie);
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
		/// Last of the pass-through operations; like the others, it hands back the inner result
		/// object without inspecting it.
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
						return base.InnerInterface.ObtenirListeCategorieSimplifie(listePerimetreId, perimetreVersionId, versionId);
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
				AfterCall("ObtenirListeCategorieSimplifie");
			}
		}
		
#endregion Methods
	}
}
