using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	// Type de proxy pour une de base de service 
	public class IDPEntrepriseServiceV2_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV2
	{
		public IDPEntrepriseServiceV2_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) 
			: base(caller, serviceProvider, clientContext)
		{
		}

		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV1 contenu)
		{
			this.BeforeCall("LireInformationsEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter entrepriseIdParameter = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter contenuParameter = new SingleChannelCallParameter(contenu, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV1), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV2), "LireInformationsEntreprise", contextParameter, entrepriseIdParameter, contenuParameter);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							attempt++;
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
				this.AfterCall("LireInformationsEntreprise");
			}
		}

		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.Guid> listeEntrepriseId)
		{
			this.BeforeCall("LireListeInformationsEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeEntrepriseIdParameter = new SingleChannelCallParameter(listeEntrepriseId, typeof(System.Collections.Generic.IList<System.Guid>), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV2), "LireListeInformationsEntreprise", contextParameter, listeEntrepriseIdParameter);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, attempt))
						{
							attempt++;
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
				this.AfterCall("LireListeInformationsEntreprise");
			}
		}
	}
}
