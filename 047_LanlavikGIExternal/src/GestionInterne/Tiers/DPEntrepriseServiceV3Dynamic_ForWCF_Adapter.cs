/*
 * Exposes the V3 company-data interface and forwards each of its six operations to the inner
 * WCF-flavoured interface from ServiceProxyBase. Every method follows one pattern: BeforeCall with
 * the operation name, a loop that repeats the inner call while OnExceptionCall approves a retry,
 * and AfterCall in finally. The same name string is passed to BeforeCall and AfterCall, so each
 * pair brackets one logical call however many attempts run.
 */
using System;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	// Sous type de proxy en WCF avec gestion de tous les services
	public class DPEntrepriseServiceV3Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV3Dynamic_ForWCF>, global::Lanlavik.GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV3
	{

		/// <summary>
		/// Holds no state of its own; all four arguments are handed unchanged to ServiceProxyBase.
		/// </summary>
		public DPEntrepriseServiceV3Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		public virtual Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu)
		{
			// Runs once, before the loop and outside the try, so an exception here skips both the
			// inner call and AfterCall.
			this.BeforeCall("LireInformationsEntrepriseExerciceDefaut");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireInformationsEntrepriseExerciceDefaut(context, entrepriseId, contenu);
					}
					catch (System.Exception exception)
					{
						// Receives the exception and the number of failures before this one.
						// Returning true counts this failure and re-sends the same arguments;
						// returning false rethrows.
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
				// Paired with the BeforeCall above by the same operation name string.
				this.AfterCall("LireInformationsEntrepriseExerciceDefaut");
			}
		}
		/// <summary>
		/// Differs from LireInformationsEntrepriseExerciceDefaut by the extra listeExercices
		/// argument, which is forwarded as is.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu, System.Collections.Generic.List<System.Guid> listeExercices)
		{
			this.BeforeCall("LireInformationsEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						// The same entrepriseId, contenu and listeExercices instances are sent on
						// every attempt.
						return this.InnerInterface.LireInformationsEntreprise(context, entrepriseId, contenu, listeExercices);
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
		/// <summary>
		/// Forwards entrepriseId and listeExercices to the inner interface, with the same retry and
		/// bracketing as the other operations.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<System.Guid> listeExercices)
		{
			this.BeforeCall("LireInformationsJuridiquesEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireInformationsJuridiquesEntreprise(context, entrepriseId, listeExercices);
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
				this.AfterCall("LireInformationsJuridiquesEntreprise");
			}
		}
		/// <summary>
		/// Takes no listeExercices; only context and entrepriseId are forwarded.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<global::Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId)
		{
			this.BeforeCall("LireInformationsJuridiquesEntrepriseExerciceDefaut");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireInformationsJuridiquesEntrepriseExerciceDefaut(context, entrepriseId);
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
				this.AfterCall("LireInformationsJuridiquesEntrepriseExerciceDefaut");
			}
		}
		/// <summary>
		/// Sends a list of Guid and ExerciceV1 pairs and returns a list of Guid pairs. Neither list
		/// is converted here; both pass straight through.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<System.Tuple<System.Guid, System.Guid>>> LireListeExerciceDossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<System.Tuple<System.Guid, Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>> listeExercices)
		{
			this.BeforeCall("LireListeExerciceDossier");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireListeExerciceDossier(context, entrepriseId, listeExercices);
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
				// Runs once per call, either after the returned value has been produced or after
				// the final rethrow.
				this.AfterCall("LireListeExerciceDossier");
			}
		}
		/// <summary>
		/// Same signature as the V2 adapters' LireListeInformationsEntreprise, and forwarded the
		/// same way.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.Guid> listeEntrepriseId)
		{
			this.BeforeCall("LireListeInformationsEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						return this.InnerInterface.LireListeInformationsEntreprise(context, listeEntrepriseId);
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
