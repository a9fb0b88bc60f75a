// ReSharper disable InconsistentNaming
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	using System;
	using System.Collections.Generic;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	/// <summary>
	/// Service de gestion des radicaux des emprunts étalons.
	/// </summary>
	public class IRadicalEmpruntEtalonService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Emprunt.IRadicalEmpruntEtalonService
	{
		/// <summary>
		/// constructeur avec paramètres
		/// </summary>
		/// <param name="caller">appelant</param>
		/// <param name="serviceProvider">fournisseur de service</param>
		/// <param name="clientContext">context client</param>
		public IRadicalEmpruntEtalonService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Liste des radicaux des emprunts étalons d'un type de dossier pour un dossier donné et une date donnée, étendue de criteresEtendue.
		/// </summary>
		/// <param name="criteresEtendue">Valeur énuméré : information sur ce que doit contenir la liste. Pour l'instant :  - radicaux actifs - actifs et inactifs.</param>
		/// <param name="domaineId">Id du type de dossier</param>
		/// <param name="idEtalon">id de l'étalon associé au radical</param>
		/// <param name="radicauxSupprimes">Indique si des radicaux ont été supprimés, car appartenant à un autre type de dossier que celui du dossier courant</param>
		/// <param name="businessResult">retour d’opération métier</param>
		/// <returns>liste des radicaux métier trouvés</returns> 
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult)
		{
			// One BeforeCall/AfterCall pair brackets every attempt. The hook name is the same
			// string as the operation name passed to CallMethod.
			BeforeCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
			try
			{
				// __i starts at 0 and grows by one per failed attempt. OnExceptionCall receives it
				// with the exception and decides whether to go round again, so this loop has no
				// bound of its own.
				for (int __i = 0; true; __i++)
				{
					try
					{
						// Out parameters must be assigned before they are read into the call
						// parameters below. Doing it inside the loop also restarts every attempt
						// from default values.
						radicauxSupprimes = default(bool);
						businessResult = default(Lanlavik.Data.BusinessResult);

						var __criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon), SingleChannelCallParameterModifier.None);
						var __domaineIdParam = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
						var __idEtalonParam = new SingleChannelCallParameter(idEtalon, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// An Out slot carries the default value in. The service's value is read
						// back from Value only after CallMethod returns.
						var __radicauxSupprimesParam = new SingleChannelCallParameter(radicauxSupprimes, typeof(bool), SingleChannelCallParameterModifier.Out);
						var __businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						// The array must follow the parameter order of the interface method. The
						// operation is named by a string, so renaming the method on
						// IRadicalEmpruntEtalonService does not update this call.
						var __paramsForProxy = new[] { __criteresEtendueParam, __domaineIdParam, __idEtalonParam, __radicauxSupprimesParam, __businessResultParam };

						var __ret = CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IRadicalEmpruntEtalonService), "ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier", __paramsForProxy);


						// Unboxing to System.Boolean throws NullReferenceException if Value is
						// null. That exception is caught below and handled like a failed call,
						// which may retry it.
						radicauxSupprimes = (System.Boolean)__radicauxSupprimesParam.Value;
						businessResult = (Lanlavik.Data.BusinessResult)__businessResultParam.Value;

						// A null result casts to null. A result of another type throws
						// InvalidCastException into the same retry handler.
						return (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon>)__ret;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __i))
						{
							continue;
						}
						else
						{
							// A bare throw keeps the original stack trace.
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
			}
		}

		/// <summary>
		/// Liste des radicaux des emprunts étalons d'un type de dossier pour un dossier donné et une date donnée, étendue de criteresEtendue.
		/// </summary>
		/// <param name="criteresEtendue">Valeur énuméré : information sur ce que doit contenir la liste. Pour l'instant :  - radicaux actifs - actifs et inactifs.</param>
		/// <param name="domaineId">Id du type de dossier</param>
		/// <param name="idEtalon">id de l'étalon associé au radical</param>
		/// <param name="businessResult">retour d’opération métier</param>
		/// <returns>liste des radicaux métier trouvés</returns> 
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalon(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("ChargerListeRadicalEmpruntEtalon");
			try
			{
				for (int __i = 0; true; __i++)
				{
					try
					{
						// Assigned first so the out parameter can be wrapped below, and reset
						// again on each attempt.
						businessResult = default(Lanlavik.Data.BusinessResult);

						var __criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon), SingleChannelCallParameterModifier.None);
						var __domaineIdParam = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
						var __idEtalonParam = new SingleChannelCallParameter(idEtalon, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						var __businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						// The order is criteresEtendue, domaineId, idEtalon, businessResult, as in
						// the interface method.
						var __paramsForProxy = new[] { __criteresEtendueParam, __domaineIdParam, __idEtalonParam, __businessResultParam };

						var __ret = CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IRadicalEmpruntEtalonService), "ChargerListeRadicalEmpruntEtalon", __paramsForProxy);


						// A null Value yields a null businessResult without error.
						businessResult = (Lanlavik.Data.BusinessResult)__businessResultParam.Value;

						return (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon>)__ret;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __i))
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
				AfterCall("ChargerListeRadicalEmpruntEtalon");
			}
		}

		/// <summary>
		/// Ecrit ou met à jour un radical dans la base "Etalons", pour tous les type de dossiers.
		/// Attention, la mise à jour est "en bloc" sur le radical. Cela signifie que seule l'association "étalon + radical + domaine" peut être mise à jour.
		/// Pour préserver l'intégrité, toute modification du radical, sera en fait le remplacement de l'ensemble radical / radicalEmpruntsEtalons par un autre.
		/// La pseudo-suppression du radical a donc lieu automatiquement (disparition des colonnes "radical" et "radicalEmpruntsEtalons" pour l'étalon).
		/// </summary>
		/// <param name="radicalEmpruntEtalon">Objet métier RadicalEmpruntEtalon</param>
		/// <param name="criteresEtendue">Valeur énuméré : information sur ce que doit contenir l'objet retourné. Pour l'instant :  - attention, aucun impact dans cette méthode.</param>
		/// <param name="businessResult">retour d’opération métier</param>
		public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon EnregistrerRadicalEmpruntEtalon(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon radicalEmpruntEtalon, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("EnregistrerRadicalEmpruntEtalon");
			try
			{
				// Same attempt loop as above: it exits on return, or when OnExceptionCall returns
				// false and the exception is rethrown.
				for (int __i = 0; true; __i++)
				{
					try
					{
						businessResult = default(Lanlavik.Data.BusinessResult);

						var __radicalEmpruntEtalonParam = new SingleChannelCallParameter(radicalEmpruntEtalon, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon), SingleChannelCallParameterModifier.None);
						var __criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon), SingleChannelCallParameterModifier.None);
						var __businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						var __paramsForProxy = new[] { __radicalEmpruntEtalonParam, __criteresEtendueParam, __businessResultParam };

						// A retry sends the same radicalEmpruntEtalon again, so the save is
						// replayed with identical input.
						var __ret = CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IRadicalEmpruntEtalonService), "EnregistrerRadicalEmpruntEtalon", __paramsForProxy);


						businessResult = (Lanlavik.Data.BusinessResult)__businessResultParam.Value;

						return (Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon)__ret;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __i))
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
				// Runs once per call, after the last attempt, even when that attempt's failure is
				// rethrown.
				AfterCall("EnregistrerRadicalEmpruntEtalon");
			}
		}

		/// <summary>
		/// Suppression d'un radical d'emprunt étalon et de toutes les associations "étalon, domaine, radical" utilisant ce radical.
		/// </summary>
		/// <param name="idRadicalEmpruntEtalon">Id du radical d'emprunt étalon à supprimer</param>
		/// <param name="dossierId">Id du dossier. On ne supprimera qu'une association "envoyée vers le dossier", on dépollue le reste des étalons de leur utilisation du radical.</param>
		/// <param name="businessResult">retour d’opération métier</param>
		public virtual void SupprimerRadicalEmpruntEtalon(System.Guid idRadicalEmpruntEtalon, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("SupprimerRadicalEmpruntEtalon");
			try
			{
				for (int __i = 0; true; __i++)
				{
					try
					{
						businessResult = default(Lanlavik.Data.BusinessResult);

						var __idRadicalEmpruntEtalonParam = new SingleChannelCallParameter(idRadicalEmpruntEtalon, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						var __dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						var __businessResultParam = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						var __paramsForProxy = new[] { __idRadicalEmpruntEtalonParam, __dossierIdParam, __businessResultParam };

						// Only businessResult comes back; the delete returns no value. A retry
						// repeats it with the same idRadicalEmpruntEtalon and dossierId.
						CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Emprunt.IRadicalEmpruntEtalonService), "SupprimerRadicalEmpruntEtalon", __paramsForProxy);


						businessResult = (Lanlavik.Data.BusinessResult)__businessResultParam.Value;

						return;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __i))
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
				AfterCall("SupprimerRadicalEmpruntEtalon");
			}
		}
	}
}
// ReSharper restore InconsistentNaming
