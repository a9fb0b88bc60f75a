#region File Header
/*
 * Created by WCF Tools [version: 25.18.0], at: 27/02/2025 11:33:22.
 * File type: Service Interface Proxy.
 * Caller side code.
*/
#endregion File Header

using System;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Entities;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	/// <summary>
	/// Proxy for service IIndicateurService.
	/// </summary>
	public class IIndicateurService_Proxy : SingleChannelProxyBase, IIndicateurService
	{
		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		public IIndicateurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>
		/// Method Ajouter.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult AjouterIndicateur(Indicateur indicateur)
		{
			// BeforeCall runs outside the try, so if it throws, the finally block is never entered
			// and AfterCall is not called. Every later step is inside the try, so once BeforeCall
			// returns, AfterCall is paired with it exactly once, however the call ends.
			BeforeCall("AjouterIndicateur");
			try
			{
				// The loop has no exit condition of its own. It ends only by returning a result or
				// by rethrowing. retryCount counts the failed attempts so far, starting at 0 for
				// the first, and OnExceptionCall below decides whether another attempt happens.
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The parameter is rebuilt on every pass of the loop and wraps the same
						// indicateur argument each time. Its type is given explicitly as
						// Indicateur rather than read from the value, so a null indicateur still
						// carries a declared type.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(indicateur, typeof(Indicateur), SingleChannelCallParameterModifier.None);
						// CallMethod receives the contract type, the operation name as a string
						// and the wrapped arguments in declaration order. The compiler does not
						// check this string against the IIndicateurService method, so a rename
						// must be made in both places. The cast sits inside the try, so a result
						// of another type raises an InvalidCastException that also goes through
						// OnExceptionCall.
						return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IIndicateurService), "AjouterIndicateur", param0);
					}
					catch (Exception exception)
					{
						// Example: a first failure calls OnExceptionCall(exception, 0). If it
						// returns true, continue raises retryCount to 1 and the parameters are
						// rebuilt and sent again. A second failure then calls
						// OnExceptionCall(exception, 1).
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						// A bare throw rethrows the caught exception with its original stack
						// trace, so the caller sees the failure of the last attempt, not the
						// first.
						throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, after the final attempt returns or the last exception
				// is rethrown, and not once per retry.
				AfterCall("AjouterIndicateur");
			}
		}
		/// <summary>
		/// Method Modifier.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ModifierIndicateur(Indicateur indicateur)
		{
			BeforeCall("ModifierIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(indicateur, typeof(Indicateur), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IIndicateurService), "ModifierIndicateur", param0);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierIndicateur");
			}
		}
		/// <summary>
		/// Method Supprimer.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerIndicateur(Int32 domaineId, Guid indicateurId)
		{
			BeforeCall("SupprimerIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// CallMethod receives the arguments by position, so domaineId must stay
						// first and indicateurId second, matching the method signature.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(indicateurId, typeof(Guid), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IIndicateurService), "SupprimerIndicateur", param0, param1);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerIndicateur");
			}
		}
		/// <summary>
		/// Method ChargerParId.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<Indicateur> ChargerIndicateurParId(Int32 domaineId, Guid indicateurId, NiveauContenuIndicateur niveauContenu)
		{
			BeforeCall("ChargerIndicateurParId");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(indicateurId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// niveauContenu is wrapped with its declared type NiveauContenuIndicateur,
						// and the three wrappers go to CallMethod as param0, param1 and param2 in
						// signature order.
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuIndicateur), SingleChannelCallParameterModifier.None);
						// The result is cast to the generic BusinessResult<Indicateur>, not the
						// plain BusinessResult used by the write operations. The object returned
						// by CallMethod must be of that type, or the cast fails inside the try.
						return (global::Lanlavik.Data.BusinessResult<Indicateur>)CallMethod(typeof(IIndicateurService), "ChargerIndicateurParId", param0, param1, param2);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerIndicateurParId");
			}
		}
		/// <summary>
		/// Method ChargerParCodePerimetre.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<Indicateur> ChargerIndicateurParCodePerimetre(String code, Guid perimetreId, NiveauContenuIndicateur niveauContenu)
		{
			BeforeCall("ChargerIndicateurParCodePerimetre");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// code is declared as String, so a null code is still sent with that
						// declared type. An empty string is passed as is, with no check here.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(code, typeof(String), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuIndicateur), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult<Indicateur>)CallMethod(typeof(IIndicateurService), "ChargerIndicateurParCodePerimetre", param0, param1, param2);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerIndicateurParCodePerimetre");
			}
		}
		/// <summary>
		/// Method ChargerListe.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Indicateur>> ChargerListeIndicateur(FiltreIndicateur filtre, NiveauContenuIndicateur niveauContenu)
		{
			BeforeCall("ChargerListeIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// filtre is forwarded as received, with no null check here, and is wrapped
						// again on each retry.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(filtre, typeof(FiltreIndicateur), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuIndicateur), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Indicateur>>)CallMethod(typeof(IIndicateurService), "ChargerListeIndicateur", param0, param1);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeIndicateur");
			}
		}
		/// <summary>
		/// Method Valider.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ValiderIndicateur(Indicateur indicateur, TypeValidation modeValidation, Guid dossierId, Int32 domaineCourant)
		{
			BeforeCall("ValiderIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// ValiderIndicateur sends four arguments of mixed kinds: the entity, a
						// TypeValidation value, a Guid and an Int32. They are wrapped in that
						// order as param0 to param3.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(indicateur, typeof(Indicateur), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(modeValidation, typeof(TypeValidation), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(domaineCourant, typeof(Int32), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IIndicateurService), "ValiderIndicateur", param0, param1, param2, param3);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ValiderIndicateur");
			}
		}
		/// <summary>
		/// Method Dupliquer.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<Guid> DupliquerIndicateur(ParamDuplicationIndicateur paramDuplication)
		{
			BeforeCall("DupliquerIndicateur");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(paramDuplication, typeof(ParamDuplicationIndicateur), SingleChannelCallParameterModifier.None);
						// The Guid result comes back inside BusinessResult<Guid>, cast from the
						// object that CallMethod returns.
						return (global::Lanlavik.Data.BusinessResult<Guid>)CallMethod(typeof(IIndicateurService), "DupliquerIndicateur", param0);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("DupliquerIndicateur");
			}
		}
		/// <summary>
		/// Method ObtenirListeValeursIndicateurSaisie.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ValeurIndicateurMois>> ObtenirListeValeursIndicateurSaisie(String codeIndicateur, Guid perimetreIdIndicateur, Guid dossierId, Int32 domaineIdDossier, DateTime dateDebut, DateTime dateFin)
		{
			BeforeCall("ObtenirListeValeursIndicateurSaisie");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// Six arguments go across in signature order. perimetreIdIndicateur and
						// dossierId are both Guid, and dateDebut and dateFin are both DateTime, so
						// swapping either adjacent pair would not be caught by type checking.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(codeIndicateur, typeof(String), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreIdIndicateur, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(domaineIdDossier, typeof(Int32), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ValeurIndicateurMois>>)CallMethod(typeof(IIndicateurService), "ObtenirListeValeursIndicateurSaisie", param0, param1, param2, param3, param4, param5);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeValeursIndicateurSaisie");
			}
		}
		/// <summary>
		/// Method EnregistrerListeValeurIndicateurMois.
		/// </summary>
		/// <returns>BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeValeurIndicateurMois(System.Collections.Generic.List<ValeurIndicateurMois> listeValeurIndMois)
		{
			BeforeCall("EnregistrerListeValeurIndicateurMois");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The whole list is wrapped as one parameter with its declared type
						// List<ValeurIndicateurMois>. The same list argument is wrapped on every
						// attempt, and null or empty lists get no special handling here.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(listeValeurIndMois, typeof(System.Collections.Generic.List<ValeurIndicateurMois>), SingleChannelCallParameterModifier.None);
						return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(IIndicateurService), "EnregistrerListeValeurIndicateurMois", param0);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// As in every method of this proxy, the name passed to AfterCall is the same
				// string given to BeforeCall and CallMethod.
				AfterCall("EnregistrerListeValeurIndicateurMois");
			}
		}
	}
}
