/*
 * Implements IChoixEntrepriseService over a single channel caller instead of a typed inner
 * interface. Each of the six operations wraps its arguments in SingleChannelCallParameter objects
 * and calls the base CallMethod with the interface type and the operation name as a string. It
 * then casts the returned object to the expected BusinessResult type. CallMethod receives only the
 * interface type, the name string and the parameters in signature order. Around that call sit
 * BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in a finally block, so
 * AfterCall runs once per public call.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{

    /// <summary>
    /// IChoixEntrepriseService_Proxy.
    /// </summary>
    public class IChoixEntrepriseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IChoixEntrepriseService, Lanlavik.ServiceModel.IServiceBase
    {

        /// <summary>
        /// The caller, service provider and client context are only forwarded to
        /// SingleChannelProxyBase; the class declares no fields of its own.
        /// </summary>
        public IChoixEntrepriseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }

		#region Methods

		#region ChargerEntiteChoixEntreprise

		public virtual Lanlavik.Data.BusinessResult<EntiteChoixEntreprise> ChargerEntiteChoixEntreprise
			(System.Guid id)
		{
			BeforeCall("ChargerEntiteChoixEntreprise");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// Built inside the try, so the parameter is recreated on every attempt,
						// and an exception while building it also goes through OnExceptionCall.
						// The type is given with typeof instead of being read from the value, with
						// the In modifier.
						Lanlavik.ServiceModel.SingleChannelCallParameter Parameter_id = new Lanlavik.ServiceModel.SingleChannelCallParameter(id, (System.Type)typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

						// The direct cast throws InvalidCastException if CallMethod returns an
						// object of another type; because the cast sits inside the try, that
						// exception is also offered to OnExceptionCall.
						return (Lanlavik.Data.BusinessResult<EntiteChoixEntreprise>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService), "ChargerEntiteChoixEntreprise", Parameter_id);
					}
					catch (System.Exception ex)
					{
						// retry starts at 0 and grows by one for each failure OnExceptionCall
						// accepts; for example, two accepted failures followed by a success mean
						// three CallMethod calls and a return on the third.
						if (OnExceptionCall(ex, retry))
						{
							retry++;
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
				// Runs once per public call, after the last attempt, whether it returned or threw.
				AfterCall("ChargerEntiteChoixEntreprise");
			}
		}

		#endregion
		#region ChargerListeEntiteChoixEntreprise

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EntiteChoixEntreprise>> ChargerListeEntiteChoixEntreprise
			(ChoixEntrepriseFiltre choixEntrepriseFiltre)
		{
			BeforeCall("ChargerListeEntiteChoixEntreprise");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// Recording typeof(ChoixEntrepriseFiltre) explicitly means the parameter
						// still carries its type when choixEntrepriseFiltre is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter Parameter_choixEntrepriseFiltre = new Lanlavik.ServiceModel.SingleChannelCallParameter(choixEntrepriseFiltre, (System.Type)typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EntiteChoixEntreprise>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService), "ChargerListeEntiteChoixEntreprise", Parameter_choixEntrepriseFiltre);
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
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
				AfterCall("ChargerListeEntiteChoixEntreprise");
			}
		}

		#endregion
		#region ObtientEntiteChoixEntrepriseMotDePasse

		public virtual Lanlavik.Data.BusinessResult<EntiteChoixEntreprise> ObtientEntiteChoixEntrepriseMotDePasse
			(System.Guid key, string motDePasseCrypte)
		{
			BeforeCall("ObtientEntiteChoixEntrepriseMotDePasse");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// Two parameters are built in signature order, key first, and are passed
						// to CallMethod in that same order.
						Lanlavik.ServiceModel.SingleChannelCallParameter Parameter_key = new Lanlavik.ServiceModel.SingleChannelCallParameter(key, (System.Type)typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

						// Wrapped as System.String with no check here for null or empty; the value
						// goes out exactly as received.
						Lanlavik.ServiceModel.SingleChannelCallParameter Parameter_motDePasseCrypte = new Lanlavik.ServiceModel.SingleChannelCallParameter(motDePasseCrypte, (System.Type)typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

						return (Lanlavik.Data.BusinessResult<EntiteChoixEntreprise>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService), "ObtientEntiteChoixEntrepriseMotDePasse", Parameter_key, Parameter_motDePasseCrypte);
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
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
				AfterCall("ObtientEntiteChoixEntrepriseMotDePasse");
			}
		}

		#endregion
		#region ObtenirInformationsComplementairesDossier

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InformationsComplementairesDossier>> ObtenirInformationsComplementairesDossier
			(System.Collections.Generic.IEnumerable<System.Guid> listeEntrepriseId)
		{
			BeforeCall("ObtenirInformationsComplementairesDossier");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// The recorded type is IEnumerable<Guid>, the declared parameter type,
						// even when the caller passes a List<Guid> or another concrete collection.
						Lanlavik.ServiceModel.SingleChannelCallParameter Parameter_listeEntrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEntrepriseId, (System.Type)typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InformationsComplementairesDossier>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService), "ObtenirInformationsComplementairesDossier", Parameter_listeEntrepriseId);
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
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
				AfterCall("ObtenirInformationsComplementairesDossier");
			}
		}

		#endregion
		#region ChargerListeEntreprisesLieesAuCollaboratif

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEntreprisesLieesAuCollaboratif
			()
		{
			BeforeCall("ChargerListeEntreprisesLieesAuCollaboratif");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// With no arguments, CallMethod gets only the interface type and the
						// operation name.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService), "ChargerListeEntreprisesLieesAuCollaboratif");
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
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
				AfterCall("ChargerListeEntreprisesLieesAuCollaboratif");
			}
		}

		#endregion
		#region ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EntiteChoixEntreprise>> ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise
			(System.Collections.Generic.List<EntiteChoixEntreprise> entiteChoixEntreprises)
		{
			BeforeCall("ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// The recorded type is List<EntiteChoixEntreprise>, matching the
						// signature; the caller's list reference is wrapped, not a copy made here.
						Lanlavik.ServiceModel.SingleChannelCallParameter Parameter_entiteChoixEntreprises = new Lanlavik.ServiceModel.SingleChannelCallParameter(entiteChoixEntreprises, (System.Type)typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

						// The result is cast to a list of the same element type as the input list,
						// but it is a separate object returned by CallMethod.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EntiteChoixEntreprise>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService), "ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise", Parameter_entiteChoixEntreprises);
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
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
				AfterCall("ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise");
			}
		}

		#endregion

		#endregion
	}
}
