#pragma warning disable 1591
#if !DEBUG

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    
    public class ChoixEntrepriseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IChoixEntrepriseService>, IChoixEntrepriseServiceDynamic_ForWCF
    {
        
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
						return InnerInterface.ChargerEntiteChoixEntreprise(
							id);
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
#endif
