/*
 * Exposes IChoixEntrepriseService on top of an IChoixEntrepriseServiceDynamic_ForWCF channel held
 * by ServiceProxyBase. Each of its six operations is forwarded to InnerInterface with the
 * arguments unchanged. Every method has the same shape: BeforeCall with the operation name, then a
 * loop that returns the inner result on success. On an exception, the loop asks OnExceptionCall
 * whether to try again, passing the number of failures so far. AfterCall then runs in a finally
 * block. This code sets no retry limit; only OnExceptionCall decides how many attempts happen.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    
    
    /// <summary>
    /// <see cref="T:Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseServiceDynamic_ForWCF_Adapter" /> is adapter for service <see cref="T:Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseServiceDynamic_ForWCF" />,
    /// <br />
    /// Name: Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseServiceDynamic_ForWCF_Adapter.
    /// </summary>
    /// <remarks>This adapter class has been auto generated.</remarks>
	public class ChoixEntrepriseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IChoixEntrepriseServiceDynamic_ForWCF>, IChoixEntrepriseService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// All four arguments go straight to ServiceProxyBase unchanged; the class declares no
        /// fields, so any per-instance state lives in the base.
        /// </summary>
        public ChoixEntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

		#region Methods

		#region ChargerEntiteChoixEntreprise

		public virtual Lanlavik.Data.BusinessResult<EntiteChoixEntreprise> ChargerEntiteChoixEntreprise
			(System.Guid id)
		{
			// BeforeCall and AfterCall get the operation name as a string literal, so renaming the
			// method does not change what they receive; each runs once per public call, not once
			// per attempt.
			BeforeCall("ChargerEntiteChoixEntreprise");
			// retry counts failed attempts and is what OnExceptionCall sees: 0 on the first
			// failure, 1 on the second, and so on.
			int retry = 0;
			try
			{
				// The loop has no exit condition of its own; it leaves only by returning the inner
				// result or by rethrowing.
				while (true)
				{
					try
					{
						return InnerInterface.ChargerEntiteChoixEntreprise(
							id);
					}
					catch (System.Exception ex)
					{
						// Example: if OnExceptionCall returns true, true, false, the inner call
						// runs three times with retry 0, 1 and 2, and the third exception
						// propagates. The same argument values are sent on every attempt.
						if (OnExceptionCall(ex, retry))
						{
							retry++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace instead of wrapping it.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs both on success and when the exception escapes, so in the example above
				// AfterCall happens after the third failure and before the caller sees it.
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
						return InnerInterface.ChargerListeEntiteChoixEntreprise(
							choixEntrepriseFiltre);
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

		/// <summary>
		/// key and motDePasseCrypte are passed in that order and untouched; nothing here checks
		/// them for null or empty.
		/// </summary>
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
						return InnerInterface.ObtientEntiteChoixEntrepriseMotDePasse(
							key, motDePasseCrypte);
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

		/// <summary>
		/// The same IEnumerable reference is handed over on each attempt; this adapter never
		/// enumerates it itself.
		/// </summary>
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
						return InnerInterface.ObtenirInformationsComplementairesDossier(
							listeEntrepriseId);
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

		/// <summary>
		/// Takes no arguments, so every retry repeats an identical call.
		/// </summary>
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
						return InnerInterface.ChargerListeEntreprisesLieesAuCollaboratif(
							);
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

		/// <summary>
		/// The caller's list reference is passed to the inner call; this adapter makes no copy of
		/// it.
		/// </summary>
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
						return InnerInterface.ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise(
							entiteChoixEntreprises);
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
