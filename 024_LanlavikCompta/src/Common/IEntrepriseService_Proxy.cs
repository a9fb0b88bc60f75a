/*
 * Client and server wrappers around two remote contracts: one for company partner lists and
 * dictionaries, one for deleting companies and their modules. Every method follows the same
 * pattern: BeforeCall, then a loop that retries for as long as OnExceptionCall allows, then
 * AfterCall in a finally block with the same method name. The single-channel proxy wraps each
 * argument with its declared type and dispatches by contract type and method name through
 * CallMethod. The two deletion adapters instead forward the arguments unchanged to InnerInterface.
 * They mirror each other's interfaces: one implements ISuppressionEntrepriseService over a base
 * typed on the _ForWCF interface, the other does the reverse.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Entreprises;
using System.Xml.Serialization;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using Lanlavik.Compta.Common;


namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// SingleChannel proxy Implementation built for the contract <see cref="IEntrepriseService"/>.
	/// </summary>
	public class IEntrepriseService_Proxy : SingleChannelProxyBase, IEntrepriseService
	{
		///<summary>
		/// Initialisation du proxy <see cref="IEntrepriseService_Proxy"/>
		///</summary>
		public IEntrepriseService_Proxy( Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext ) : base(caller, serviceProvider, clientContext)
		{
		}

		///<summary>
		///Appel de la méthode <see cref="IEntrepriseService.EnregistrerListeAssocie(System.Collections.Generic.List`1[Lanlavik.Compta.Common.Entreprises.Associe],System.Collections.Generic.List`1[Lanlavik.Compta.Common.Entreprises.Associe],System.Collections.Generic.List`1[Lanlavik.Compta.Common.Entreprises.Associe],System.Nullable`1[System.Guid],System.Nullable`1[System.Guid],System.Nullable`1[System.Guid])"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeAssocie(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieAjoute, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieModifie, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieSupprime, System.Nullable<System.Guid> entrepiseid, System.Nullable<System.Guid> idDossier, System.Nullable<System.Guid> idExercice)
		{
			// BeforeCall runs outside the try, so if it throws, the AfterCall in the finally does
			// not run. Once it returns, AfterCall is guaranteed whether the method returns a
			// result or lets an exception escape.
			BeforeCall("EnregistrerListeAssocie");

			try
			{
				// Counts failed attempts rather than calls: the first failure reports 0 to
				// OnExceptionCall, the second reports 1, and so on. It is declared outside the
				// loop so the count survives each iteration.
				Int32 currentTry = 0;
				
				// The loop has no exit condition and ends only through the return or the rethrow.
				// If OnExceptionCall keeps returning true for a failure that never clears, the
				// call repeats indefinitely.
				while(true)
				{
					try
					{
						// Parameters are rebuilt inside the inner try on every attempt. Each one
						// carries its type given explicitly rather than read from the value, which
						// still works when a list is null and has no runtime type.
						var param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAssocieAjoute, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAssocieModifie, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAssocieSupprime, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declared as Nullable<Guid>, not Guid, so the parameter keeps the
						// signature's nullable type even when the caller passes null.
						var param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepiseid, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);


						// The operation is named by a string, so the compiler cannot flag a
						// mismatch if the contract member is renamed. The arguments go in
						// positionally, param0 to param5, in signature order. The cast sits inside
						// the inner try, so a result of another type raises InvalidCastException,
						// which reaches OnExceptionCall like any call failure.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEntrepriseService), "EnregistrerListeAssocie", param0,param1,param2,param3,param4,param5);

					}
					catch(Exception callingException)
					{
						// OnExceptionCall decides the outcome: true loops for another attempt and
						// false ends the call. Example: the first attempt fails, OnExceptionCall
						// gets currentTry 0 and returns true, the count becomes 1, and the second
						// attempt rebuilds the parameters and calls again.
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace intact, and the finally still runs AfterCall.
							throw;
						}
						// Reached only when a retry was approved, so the next failure reports one
						// more attempt.
						currentTry++;
					}
				}
			}
			finally
			{
				// Uses the same name string as BeforeCall; changing one without the other breaks
				// the pairing the base class receives.
				AfterCall("EnregistrerListeAssocie");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="IEntrepriseService.ChargerListeAssocie(System.Guid,System.Nullable`1[System.Guid],System.Nullable`1[System.Guid])"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>> ChargerListeAssocie(System.Guid idEntreprise, System.Nullable<System.Guid> idDossier, System.Nullable<System.Guid> idExercice)
		{
			// Same bracketing as the save method; only the parameters and the result type differ.
			BeforeCall("ChargerListeAssocie");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// idEntreprise is a plain Guid here while the folder and period
						// identifiers are nullable. Each declared type must match the signature
						// position it stands for.
						var param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);


						// The result is cast to the generic BusinessResult carrying a List of
						// Associe; a wrong runtime type fails the cast and goes through the retry
						// decision.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>>)CallMethod(typeof(IEntrepriseService), "ChargerListeAssocie", param0,param1,param2);

					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeAssocie");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="IEntrepriseService.ChargerListeAssocieSansDico(System.Guid)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>> ChargerListeAssocieSansDico(System.Guid idEntreprise)
		{
			// Single-argument variant; the bracketing and retry rules are the same as above.
			BeforeCall("ChargerListeAssocieSansDico");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The only parameter, so CallMethod receives exactly one wrapped argument.
						var param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);


						// Dispatches under its own operation name, separate from
						// ChargerListeAssocie, even though the result type is the same.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>>)CallMethod(typeof(IEntrepriseService), "ChargerListeAssocieSansDico", param0);

					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeAssocieSansDico");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="IEntrepriseService.SupprimerAssociesPourEntreprise(System.Guid)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerAssociesPourEntreprise(System.Guid idEntreprise)
		{
			// Identified to BeforeCall and AfterCall by its own name, like every other method
			// here.
			BeforeCall("SupprimerAssociesPourEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// Non-nullable Guid, so a value is always sent; Guid.Empty is the only "no
						// value" a caller could pass.
						var param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);


						// Returns the non-generic BusinessResult, so callers get only the outcome
						// and no data.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEntrepriseService), "SupprimerAssociesPourEntreprise", param0);

					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerAssociesPourEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="IEntrepriseService.MettreAJourDictionnaires(System.Guid)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourDictionnaires(System.Guid idDossier)
		{
			// The wrapper pattern is unchanged; the one argument here is a folder identifier
			// rather than a company identifier.
			BeforeCall("MettreAJourDictionnaires");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// Typed as Guid, not Nullable<Guid>, unlike the idDossier parameters of
						// the partner methods.
						var param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);


						// Same string-based dispatch; the name must match the contract member
						// exactly.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEntrepriseService), "MettreAJourDictionnaires", param0);

					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourDictionnaires");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="IEntrepriseService.SupprimeIntegrationFiscaleAssocie(System.Int32,System.Nullable`1[System.Guid],System.Guid,System.Nullable`1[System.Guid],System.Nullable`1[System.Guid])"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SupprimeIntegrationFiscaleAssocie(System.Int32 domainId, System.Nullable<System.Guid> entrepriseId, System.Guid associeId, System.Nullable<System.Guid> dossierId, System.Nullable<System.Guid> exerciceId)
		{
			// Five arguments of three different types; their order matters more here than anywhere
			// else in the proxy.
			BeforeCall("SupprimeIntegrationFiscaleAssocie");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// domainId is the only Int32 and comes first. The order runs domainId,
						// entrepriseId, associeId, dossierId, exerciceId, with the non-nullable
						// associeId between nullable Guids.
						var param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domainId, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declared as Guid while its neighbours are Nullable<Guid>; swapping
						// positions would pair a value with the wrong declared type.
						var param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(associeId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						var param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);


						// All five wrapped parameters are passed in the order built above.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEntrepriseService), "SupprimeIntegrationFiscaleAssocie", param0,param1,param2,param3,param4);

					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SupprimeIntegrationFiscaleAssocie");
			}
		}
    }
}

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Représentation proxy pour <see cref="ISuppressionEntrepriseServiceDynamic_ForWCF"/>.
	/// </summary>
	public class SuppressionEntrepriseServiceDynamic_ForWCF_Adapter : ServiceProxyBase< ISuppressionEntrepriseServiceDynamic_ForWCF >, ISuppressionEntrepriseService
	{

		///<summary>
		/// Initialisation du proxy <see cref="SuppressionEntrepriseServiceDynamic_ForWCF_Adapter"/>
		///</summary>
		public SuppressionEntrepriseServiceDynamic_ForWCF_Adapter( System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider ) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntreprise(System.Guid,System.Boolean,System.Boolean)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionEntreprise(System.Guid entrepriseId, System.Boolean estEtalon, System.Boolean supprCFGIP)
		{
			// In this adapter each method forwards to InnerInterface from the base class, which is
			// constructed from the endpoint configuration name, config file, context and service
			// provider.
			BeforeCall("SuppressionEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// No parameter wrapping and no cast: the arguments go straight through and
						// the return is checked by the compiler against the interface signature.
						return InnerInterface.SuppressionEntreprise(entrepriseId, estEtalon, supprCFGIP);
					}
					catch(Exception callingException)
					{
						// Any exception from the forwarded call, including ones raised by
						// InnerInterface itself, is offered to OnExceptionCall with the current
						// count.
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntrepriseCOetIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionEntrepriseCOetIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition)
		{
			// Takes the single definition object that ObtenirDefinitionPourSuppression returns.
			BeforeCall("SuppressionEntrepriseCOetIP");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The same definition reference is passed again on every attempt.
						return InnerInterface.SuppressionEntrepriseCOetIP(definition);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionEntrepriseCOetIP");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntrepriseCFGIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> SuppressionEntrepriseCFGIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition)
		{
			// The only deletion method that returns BusinessResult of Boolean rather than a bare
			// outcome.
			BeforeCall("SuppressionEntrepriseCFGIP");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// Returned directly as BusinessResult of Boolean, matching the method's
						// declared return type.
						return InnerInterface.SuppressionEntrepriseCFGIP(definition);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionEntrepriseCFGIP");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.ObtenirDefinitionPourSuppression(System.Guid,System.Boolean,System.Boolean,System.Boolean)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression> ObtenirDefinitionPourSuppression(System.Guid entrepriseId, System.Boolean estEtalon, System.Boolean estPrestataire, System.Boolean supprimerDossierPourRemonteeSvgAvecMerge)
		{
			// Four arguments: the company identifier and three flags.
			BeforeCall("ObtenirDefinitionPourSuppression");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The three Boolean flags must stay in signature order; they share a type,
						// so the compiler cannot catch them being swapped.
						return InnerInterface.ObtenirDefinitionPourSuppression(entrepriseId, estEtalon, estPrestataire, supprimerDossierPourRemonteeSvgAvecMerge);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirDefinitionPourSuppression");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionModuleEntreprise(System.Guid,System.Boolean,Lanlavik.Compta.Common.EnumTypeModule)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionModuleEntreprise(System.Guid entrepriseId, System.Boolean estEtalon, Lanlavik.Compta.Common.EnumTypeModule enumTypeModule)
		{
			// The module to delete is chosen by the EnumTypeModule argument.
			BeforeCall("SuppressionModuleEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The enum value is forwarded unchanged alongside the company identifier
						// and the flag.
						return InnerInterface.SuppressionModuleEntreprise(entrepriseId, estEtalon, enumTypeModule);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionModuleEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.NouvelleSuppressionEntreprise(System.Guid,System.Boolean,System.Boolean,System.Guid)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult NouvelleSuppressionEntreprise(System.Guid dossierId, System.Boolean estEtalon, System.Boolean estPrestataire, System.Guid traitementId)
		{
			// The first argument here is a folder identifier, not a company identifier, and a
			// processing identifier comes last.
			BeforeCall("NouvelleSuppressionEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// Two Guids and two Booleans in a fixed order; neither pair can be told
						// apart by type if swapped.
						return InnerInterface.NouvelleSuppressionEntreprise(dossierId, estEtalon, estPrestataire, traitementId);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("NouvelleSuppressionEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntrepriseIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionEntrepriseIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition)
		{
			// Same single-definition shape as the CO-and-IP and CFGIP variants, but under its own
			// operation name.
			BeforeCall("SuppressionEntrepriseIP");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// Forwarded unchanged; each retry re-invokes the whole operation with the
						// same definition.
						return InnerInterface.SuppressionEntrepriseIP(definition);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				// Runs after a successful return or after the final rethrow.
				AfterCall("SuppressionEntrepriseIP");
			}
		}
    }
}

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Représentation du client serveur pour <see cref="ISuppressionEntrepriseService"/>.
	/// </summary>
	public class SuppressionEntrepriseService_Adapter : StandardServiceStubBase< ISuppressionEntrepriseService >, ISuppressionEntrepriseServiceDynamic_ForWCF
	{

		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntreprise(System.Guid,System.Boolean,System.Boolean)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionEntreprise(System.Guid entrepriseId, System.Boolean estEtalon, System.Boolean supprCFGIP)
		{
			// Mirrors the client adapter method for method but implements the _ForWCF interface.
			// Its retry loop is independent of any caller's retries, and each new call starts
			// currentTry at 0 again.
			BeforeCall("SuppressionEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// InnerInterface here comes from StandardServiceStubBase parameterised by
						// ISuppressionEntrepriseService, the reverse pairing of the client
						// adapter.
						return InnerInterface.SuppressionEntreprise(entrepriseId, estEtalon, supprCFGIP);
					}
					catch(Exception callingException)
					{
						// A retry approved here repeats only the inner call; the caller's own loop
						// sees just the final result or exception.
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntrepriseCOetIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionEntrepriseCOetIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition)
		{
			// Same shape as the client-side CO-and-IP method.
			BeforeCall("SuppressionEntrepriseCOetIP");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The definition is handed unchanged to the inner service.
						return InnerInterface.SuppressionEntrepriseCOetIP(definition);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionEntrepriseCOetIP");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntrepriseCFGIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> SuppressionEntrepriseCFGIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition)
		{
			// Keeps the BusinessResult of Boolean return, so the flag result passes through this
			// side untouched.
			BeforeCall("SuppressionEntrepriseCFGIP");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// Returned directly; no conversion happens between the two interfaces.
						return InnerInterface.SuppressionEntrepriseCFGIP(definition);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionEntrepriseCFGIP");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.ObtenirDefinitionPourSuppression(System.Guid,System.Boolean,System.Boolean,System.Boolean)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression> ObtenirDefinitionPourSuppression(System.Guid entrepriseId, System.Boolean estEtalon, System.Boolean estPrestataire, System.Boolean supprimerDossierPourRemonteeSvgAvecMerge)
		{
			// Produces the DefinitionSuppression that the definition-based deletion methods take
			// as input.
			BeforeCall("ObtenirDefinitionPourSuppression");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The flags are forwarded in the same order they were received.
						return InnerInterface.ObtenirDefinitionPourSuppression(entrepriseId, estEtalon, estPrestataire, supprimerDossierPourRemonteeSvgAvecMerge);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirDefinitionPourSuppression");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionModuleEntreprise(System.Guid,System.Boolean,Lanlavik.Compta.Common.EnumTypeModule)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionModuleEntreprise(System.Guid entrepriseId, System.Boolean estEtalon, Lanlavik.Compta.Common.EnumTypeModule enumTypeModule)
		{
			// The module-level deletion is forwarded with its enum argument unchanged.
			BeforeCall("SuppressionModuleEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The same three arguments in the same order as the client-side method.
						return InnerInterface.SuppressionModuleEntreprise(entrepriseId, estEtalon, enumTypeModule);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("SuppressionModuleEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.NouvelleSuppressionEntreprise(System.Guid,System.Boolean,System.Boolean,System.Guid)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult NouvelleSuppressionEntreprise(System.Guid dossierId, System.Boolean estEtalon, System.Boolean estPrestataire, System.Guid traitementId)
		{
			// Takes the folder and processing identifiers in the same order as the client side.
			BeforeCall("NouvelleSuppressionEntreprise");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The call is forwarded unchanged; any retry here repeats it with
						// identical arguments.
						return InnerInterface.NouvelleSuppressionEntreprise(dossierId, estEtalon, estPrestataire, traitementId);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				AfterCall("NouvelleSuppressionEntreprise");
			}
		}
		///<summary>
		///Appel de la méthode <see cref="ISuppressionEntrepriseService.SuppressionEntrepriseIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression)"/>
		///</summary>
		public virtual Lanlavik.Data.BusinessResult SuppressionEntrepriseIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition)
		{
			// The last forwarding method, following the same bracketing as the rest.
			BeforeCall("SuppressionEntrepriseIP");

			try
			{
				Int32 currentTry = 0;
				
				while(true)
				{
					try
					{
						// The definition reference is reused on each attempt, as on the client
						// side.
						return InnerInterface.SuppressionEntrepriseIP(definition);
					}
					catch(Exception callingException)
					{
						if(OnExceptionCall(callingException, currentTry) == false)
						{
							throw;
						}
						currentTry++;
					}
				}
			}
			finally
			{
				// Pairs with the BeforeCall above through the identical name string.
				AfterCall("SuppressionEntrepriseIP");
			}
		}
    }
}
