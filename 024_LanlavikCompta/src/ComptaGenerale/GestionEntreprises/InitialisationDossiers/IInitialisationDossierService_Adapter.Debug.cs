#pragma warning disable 1591
#if DEBUG

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    
    
    /// <summary>
    /// <see cref="T:Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers.InitialisationDossierService_Adapter" /> is adapter for service <see cref="T:Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers.IInitialisationDossierServiceDynamic_ForWCF" />,
    /// <br />
    /// Name: Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers.InitialisationDossierService_Adapter.
    /// </summary>
    /// <remarks>This adapter class has been auto generated.</remarks>
	public class InitialisationDossierService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IInitialisationDossierService>, IInitialisationDossierServiceDynamic_ForWCF
    {
        
		#region Methods

		#region InitialiserDossierAMinima

		public virtual Lanlavik.Data.BusinessResult InitialiserDossierAMinima
			(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParametreInitialisationDossierAMinima parametre)
		{
			BeforeCall("InitialiserDossierAMinima");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.InitialiserDossierAMinima(
							parametre);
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
				AfterCall("InitialiserDossierAMinima");
			}
		}

		#endregion
		#region InitialiserDossier

		public virtual Lanlavik.Data.BusinessResult<System.Guid> InitialiserDossier
			(string codeColla, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier paramInitDossier, bool initSocieteGCGI)
		{
			BeforeCall("InitialiserDossier");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.InitialiserDossier(
							codeColla, paramInitDossier, initSocieteGCGI);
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
				AfterCall("InitialiserDossier");
			}
		}

		#endregion
		#region EnregistrerRapportTraitement

		public virtual Lanlavik.Data.BusinessResult EnregistrerRapportTraitement
			(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
		{
			BeforeCall("EnregistrerRapportTraitement");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerRapportTraitement(
							rapportTraitement);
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
				AfterCall("EnregistrerRapportTraitement");
			}
		}

		#endregion

		#endregion
	}
}
#endif
