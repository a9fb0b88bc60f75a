/*
 * Implements the client-choice service interface by turning each method call into a name-based
 * call through SingleChannelProxyBase.CallMethod. Each method wraps every argument in a
 * SingleChannelCallParameter that carries its value, its declared type and a direction modifier.
 * It then passes the interface type and the operation name, and casts the returned object back to
 * the declared result type. The wrapping and the cast sit inside the same retry loop as the
 * adapters: BeforeCall once, retries while OnExceptionCall returns true, and AfterCall once in
 * finally. LireClientsChoixEntrepriseParBloc has an out parameter, which it reads back from its
 * wrapper after the call.
 */
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	// Type de proxy pour une de base de service 
	public class IChoixEntrepriseServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1
	{
		/// <summary>
		/// The caller, service provider and client context are handed to SingleChannelProxyBase,
		/// which supplies CallMethod and the call hooks used below.
		/// </summary>
		public IChoixEntrepriseServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) 
			: base(caller, serviceProvider, clientContext)
		{
		}

		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres)
		{
			// Brackets this operation; it runs before the first attempt and is not repeated on
			// retries.
			this.BeforeCall("LireClientsChoixEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						// The declared type is given explicitly, not read from the value, so a
						// null context or criteres still carries its parameter type. None marks an
						// input-only argument.
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter criteresParameter = new SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1), SingleChannelCallParameterModifier.None);
						// The interface type plus the operation name string select the remote
						// method. The cast sits inside the try, so an InvalidCastException from an
						// unexpected result also goes through OnExceptionCall and may lead to a
						// retry.
						return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1), "LireClientsChoixEntreprise", contextParameter, criteresParameter);
					}
					catch (System.Exception exception)
					{
						// attempt is 0 on the first failure. A true result increments it, and
						// every parameter wrapper is built again for the next try.
						if (this.OnExceptionCall(exception, attempt))
						{
							attempt++;
						}
						else
						{
							// Rethrows the original exception unchanged; AfterCall still runs
							// through finally.
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("LireClientsChoixEntreprise");
			}
		}

		/// <summary>
		/// Returns the result list and, through the out parameter idSuivant, a nullable identifier
		/// sent back by the call. idAPartirDe is an input and may be null.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
		{
			this.BeforeCall("LireClientsChoixEntrepriseParBloc");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						// C# requires idSuivant to be assigned before it can be passed as a value
						// to the wrapper below, so it starts at null on each attempt.
						idSuivant = default(System.Nullable<System.Guid>);
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter criteresParameter = new SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter idAPartirDeParameter = new SingleChannelCallParameter(idAPartirDe, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
						// The Out modifier marks this wrapper as one whose Value comes back from
						// the call; the null given here is only its starting value.
						SingleChannelCallParameter idSuivantParameter = new SingleChannelCallParameter(idSuivant,typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.Out);
						object resultCall = CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1), "LireClientsChoixEntrepriseParBloc", contextParameter, criteresParameter, idAPartirDeParameter, idSuivantParameter);
						// Reading Value back is how the out argument reaches the caller. A null
						// Value casts to a null Guid?, so when no identifier comes back, idSuivant
						// is null. This line runs only after CallMethod returns without throwing.
						idSuivant = (System.Nullable<System.Guid>)idSuivantParameter.Value;
						// The result is cast after idSuivant is set, so if the cast fails,
						// idSuivant has already been assigned from this attempt before the
						// exception reaches OnExceptionCall.
						return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>)resultCall;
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
				// Runs once after the last attempt, whether the list was returned or an exception
				// escaped.
				this.AfterCall("LireClientsChoixEntrepriseParBloc");
			}
		}

		/// <summary>
		/// Sends context, collaborateurEntree, dateEntree and idClient as four input parameters,
		/// and returns a single ClientChoixEntrepriseV1 result, not a list.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> LireClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurEntree, System.DateTime dateEntree, System.Guid idClient)
		{
			this.BeforeCall("LireClientChoixEntreprise");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter collaborateurEntreeParameter = new SingleChannelCallParameter(collaborateurEntree, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// DateTime is a value type, so dateEntree is boxed into the wrapper as a
						// copy; the Guid arguments are boxed the same way.
						SingleChannelCallParameter dateEntreeParameter = new SingleChannelCallParameter(dateEntree, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter idClientParameter = new SingleChannelCallParameter(idClient, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1), "LireClientChoixEntreprise", contextParameter, collaborateurEntreeParameter, dateEntreeParameter, idClientParameter);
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
				this.AfterCall("LireClientChoixEntreprise");
			}
		}

		/// <summary>
		/// Same pattern as LireClientsChoixEntreprise but with a ClientTransfertFiltreV1 filter; it
		/// returns the same ClientChoixEntrepriseV1 list type.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsTransferts(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientTransfertFiltreV1 criteres)
		{
			this.BeforeCall("LireClientsTransferts");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter criteresParameter = new SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientTransfertFiltreV1), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1), "LireClientsTransferts", contextParameter, criteresParameter);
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
				this.AfterCall("LireClientsTransferts");
			}
		}

		/// <summary>
		/// Sends context and utilisateurId and returns a list of ClientCollaboratifV1.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> LireListeDossiersCollaboratifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId)
		{
			this.BeforeCall("LireListeDossiersCollaboratifs");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1), "LireListeDossiersCollaboratifs", contextParameter, utilisateurIdParameter);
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
				this.AfterCall("LireListeDossiersCollaboratifs");
			}
		}

		/// <summary>
		/// Single-record counterpart to LireListeDossiersCollaboratifs, adding entrepriseTiersId as
		/// a third input.
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> LireDossierCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId, System.Guid entrepriseTiersId)
		{
			this.BeforeCall("LireDossierCollaboratif");

			int attempt = 0;

			try
			{
				while (true)
				{
					try {
						SingleChannelCallParameter contextParameter = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter entrepriseTiersIdParameter = new SingleChannelCallParameter(entrepriseTiersId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// The three wrappers are listed in the same order as the method's
						// parameters.
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>) CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1), "LireDossierCollaboratif", contextParameter, utilisateurIdParameter, entrepriseTiersIdParameter);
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
				// Uses the same operation name as the BeforeCall above, closing the bracket for
				// this call.
				this.AfterCall("LireDossierCollaboratif");
			}
		}
	}
}
