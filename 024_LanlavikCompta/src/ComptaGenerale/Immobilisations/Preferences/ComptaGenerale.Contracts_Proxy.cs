using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
	
	/// <summary>
	///  Proxy de service pour le contrat <see cref="IPrefImmobilisationsService"/>
	///  Le service propose les méthodes liées aux préférences et au paramétrage
	///  de la comptabilité des immobilisations.
	/// </summary>
	public class IPrefImmobilisationsService_Proxy : SingleChannelProxyBase, IPrefImmobilisationsService
		, global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations>, global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations.TypeParametrageImmobilisations>
	{
		/// <summary>
		/// This proxy also serves as the generic preference services closed over
		/// CO_PrefImmobilisations and TypeParametrageImmobilisations, so each method here
		/// implements those interfaces as well. The constructor only hands its arguments to the
		/// base.
		/// </summary>
		public IPrefImmobilisationsService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{

		}
		
		/// <summary>
		///  Recherche les données de préférence en valeurs par concept et instance de contexte. 
		/// </summary>
		/// <param name="contexte"> La structure contenant les informations du contexte. </param>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <returns> 
		///  La liste des valeurs de préférence chargée depuis la cache 
		///  Les valeurs sont déplacées dans une classe d'agrégat pouvant contenir des valeurs par défaut
		///  ainsi que tous les masques de valeurs du concept.
		///  En version local avec SqlService, les données sont chargées depuis la base de données.
		/// </returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			// Left unassigned on purpose: the loop exits only through break after the assignment,
			// and every other path throws, so the compiler accepts the return.
			BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The operation is named by a string, and the name differs from the C#
						// method: each overload goes to its own service operation, here
						// "ChargerAggregatPreferenceValeurContexte", because the overloads share
						// one C# name. The compiler does not check this string, the parameter
						// order or the declared types, so all three must match the service
						// contract by hand.
						returnVar = (BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerAggregatPreferenceValeurContexte"
							, new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						// OnExceptionCall gets the zero-based attempt index. The first failure
						// passes 0; if that returns true the call is sent again, and the next
						// failure passes 1. The loop has no limit of its own. It ends only on
						// success, when OnExceptionCall returns false, or when OnExceptionCall
						// throws.
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						// A bare throw rethrows the original exception with its stack trace, once
						// the retry policy has declined it.
						throw;
					}
				}
			}
			finally
			{
				// AfterCall runs once per call, not once per attempt, and it also runs when the
				// exception escapes. BeforeCall sits before the try, so if BeforeCall throws,
				// AfterCall is not run. Both take the C# method name, so every overload is
				// reported under the same name, unlike the operation string.
				AfterCall("ChargerAggregatPreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Recherche les données de préférence en valeurs par concept et instance de contexte. 
		///  Cette méthode surchargée accepte un paramètre indiquant l'identifiant de masque.
		/// </summary>
		/// <param name="contexte"> La structure contenant les informations du contexte. </param>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <param name="idMasque">
		///  L'identifiant du masque de saisie (peut être nul).
		/// </param>
		/// <returns> 
		///  La liste des valeurs de préférence chargée depuis la cache 
		///  Les valeurs sont déplacées dans une classe d'agrégat pouvant contenir des valeurs par défaut
		///  ainsi que tous les masques de valeurs du concept.
		///  En version local avec SqlService, les données sont chargées depuis la base de données.
		/// </returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			// This overload reports itself under the same BeforeCall name as the two-argument
			// version. Only the operation string below tells the two apart.
			BeforeCall("ChargerAggregatPreferenceValeur");
			BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// idMasque is declared as typeof(Nullable<int>) because boxing a
						// Nullable<int> gives either null or a plain boxed int. For example, 5
						// boxes as int 5 and null boxes as null, so the value alone cannot show
						// that the parameter is nullable or what type a null has.
						returnVar = (BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerAggregatPreferenceValeurContexteMasque"
							, new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Recherche les données de préférence en valeurs par concept. 
		///  Seules les valeurs dont l'instance de contexte n'est pas renseignée
		///  sont chargées.
		///  Les masques de préférence sont recherchés en base de données.
		/// </summary>
		/// <returns> 
		///  Le type de préférence instancié à partir d'un code à partir des informations récupérées
		///  depuis la base de données ou même null.
		/// </returns>
		public virtual BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			BusinessResult<CO_PrefImmobilisations> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Only this overload uses the method name unchanged as its operation. The
						// others append Masque, Contexte or ContexteMasque, with Contexte always
						// before Masque.
						returnVar = (BusinessResult<CO_PrefImmobilisations>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerSynthesePreferenceValeur"
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Recherche les données de préférence en valeurs par concept et par masque de saisie. 
		/// </summary>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <param name="idMasque">
		///  L'identifiant du masque de saisie (peut être nul).
		/// </param>
		/// <returns> 
		///  Le type de préférence instancié à partir d'un code à partir des informations récupérées
		///  depuis la base de données ou même null.
		/// </returns>
		public virtual BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			BusinessResult<CO_PrefImmobilisations> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The operation string adds Masque without Contexte. It must stay distinct
						// from "ChargerSynthesePreferenceValeurContexteMasque" further down, which
						// takes contexte first.
						returnVar = (BusinessResult<CO_PrefImmobilisations>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerSynthesePreferenceValeurMasque"
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Recherche les données de préférence en valeurs par concept et instance de contexte. 
		/// </summary>
		/// <param name="contexte"> La structure contenant les informations du contexte. </param>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <returns> 
		///  Le type de préférence instancié à partir d'un code à partir des informations récupérées
		///  depuis la base de données ou même null.
		/// </returns>
		public virtual BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			BusinessResult<CO_PrefImmobilisations> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						returnVar = (BusinessResult<CO_PrefImmobilisations>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerSynthesePreferenceValeurContexte"
							, new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Recherche les données de préférence en valeurs par concept et instance de contexte. 
		///  Cette méthode surchargée accepte un paramètre indiquant l'identifiant de masque.
		/// </summary>
		/// <param name="contexte"> La structure contenant les informations du contexte. </param>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <param name="idMasque">
		///  L'identifiant du masque de saisie (peut être nul).
		/// </param>
		/// <returns> 
		///  Le type de préférence instancié à partir d'un code à partir des informations récupérées
		///  depuis la base de données ou même null.
		/// </returns>
		public virtual BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			BusinessResult<CO_PrefImmobilisations> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						returnVar = (BusinessResult<CO_PrefImmobilisations>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerSynthesePreferenceValeurContexteMasque"
							, new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Enregistre les valeurs d'un concept de compta pour l'ensemble de son contexte dans la base de données distante.
		/// </summary>
		/// <param name="contexte"> La structure contenant les informations du contexte. </param>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <param name="entite"> L'entité contenant les informations à enregistrer. </param>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_PrefImmobilisations entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			BusinessResult returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// A failure reported after the service has already stored the values still
						// reaches the retry policy, so the same entity may be sent more than once.
						returnVar = (BusinessResult)CallMethod(typeof(IPrefImmobilisationsService),
							"EnregistrerPreferenceValeur"
							, new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(entite, typeof(CO_PrefImmobilisations), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Enregistre les valeurs d'un concept de compta pour l'ensemble de son contexte dans la base de données distante.
		///  Cette méthode surchargée accepte un paramètre indiquant l'identifiant de masque.
		/// </summary>
		/// <param name="contexte"> La structure contenant les informations du contexte. </param>
		/// <param name="idConcept"> L'identifiant du concept à rechercher. </param>
		/// <param name="idMasque">
		///  L'identifiant du masque de saisie (peut être nul).
		/// </param>
		/// <param name="entite"> L'entité contenant les informations à enregistrer. </param>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefImmobilisations entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			BusinessResult returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// idMasque sits third, between idConcept and entite, both in the C#
						// signature and in the parameter list. The "...Masque" operation expects
						// this order.
						returnVar = (BusinessResult)CallMethod(typeof(IPrefImmobilisationsService),
							"EnregistrerPreferenceValeurMasque"
							, new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(entite, typeof(CO_PrefImmobilisations), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
			return returnVar;
		}
		
		/// <summary>
		///  Charge la liste des préférences comptas par catégorie de préférence.
		/// </summary>
		public virtual BusinessResult<List<PreferenceCompta<TypeParametrageImmobilisations>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			// idCategorie is the only argument. An empty Guid is sent as-is, and what it returns
			// is up to the service.
			BeforeCall("ChargerListePreferenceCompta");
			BusinessResult<List<PreferenceCompta<TypeParametrageImmobilisations>>> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The result is cast to the exact closed generic type the service returns.
						// A list of a different element type fails the cast and goes to the retry
						// policy.
						returnVar = (BusinessResult<List<PreferenceCompta<TypeParametrageImmobilisations>>>)CallMethod(typeof(IPrefImmobilisationsService),
							"ChargerListePreferenceCompta"
							, new SingleChannelCallParameter(idCategorie, typeof(System.Guid), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListePreferenceCompta");
			}
			return returnVar;
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
	
	/// <summary>
	/// Dynamic ServiceProxy class of type <see cref="ITransfertEcrituresImmobilisationsServiceDynamic_ForWCF"/>
	/// </summary>
	public class TransfertEcrituresImmobilisationsServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITransfertEcrituresImmobilisationsServiceDynamic_ForWCF>, ITransfertEcrituresImmobilisationsService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TransfertEcrituresImmobilisationsServiceDynamic_ForWCF_Adapter"/> class that will use the specified endpoint.
		/// </summary>
		/// <param name="endpointConfigurationName">Configuration name of the endpoint to load</param>
		/// <param name='wcfFileConfig'>wcfFileConfig</param>
		/// <param name='context'>context</param>
		/// <param name='serviceProvider'>serviceProvider</param>
		public TransfertEcrituresImmobilisationsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		:
		base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		/// <summary>
		/// Corresponds to the member from interface <see cref="ITransfertEcrituresImmobilisationsService"/>
		/// </summary>
		/// <param name="idDossier">idDossier</param>
		/// <param name="idExercice">idExercice</param>
		/// <param name="codeExercice">codeExercice</param>
		/// <param name="codeJournal">
		///     Le code du journal de destination
		///  </param>
		/// <param name="token">token</param>
		/// <param name="accountingPeriodId">accountingPeriodId</param>
		/// <param name="accountingFileId">accountingFileId</param>
		/// <param name="codeColla">codeColla</param>
		/// <param name="codeDossier">
		///     Le code dossier transmis depuis la V6. Utilisé pour connecter les autres APIs V6.
		///  </param>
		public virtual BusinessResult<System.Guid> Transferer(System.Guid idDossier, System.Guid idExercice, int codeExercice, string codeJournal, string token, System.Guid accountingPeriodId, System.Guid accountingFileId, string codeColla, string codeDossier)
		{
			this.BeforeCall("Transferer");
			int retryIndex = 0;
			// Initialised to default, but that default is never returned. The loop leaves only by
			// break after an assignment or by a throw.
			BusinessResult<System.Guid> returnVar = default(BusinessResult<System.Guid>);
			try
			{
				while (true)
				{
					try
					{
						// InnerInterface is the dynamic WCF contract. Arguments are passed through
						// unchanged and in the same order as the public signature.
						returnVar = this.InnerInterface.Transferer(idDossier, idExercice, codeExercice, codeJournal, token, accountingPeriodId, accountingFileId, codeColla, codeDossier);
						break;
					}
					catch (System.Exception exception)
					{
						// retryIndex grows only just before a retry, so the values passed match
						// the i of the single-channel proxies: 0 on the first failure, 1 on the
						// second.
						if (this.OnExceptionCall(exception, retryIndex))
						{
							retryIndex++;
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
				// Runs once however many attempts were made, and also on the throw path, paired
				// with the BeforeCall above the try.
				this.AfterCall("Transferer");
			}
			return returnVar;
		}
	}
	/// <summary>
	/// Adapter used to implement "dynamic" version of <see cref="ITransfertEcrituresImmobilisationsService" />
	/// </summary>
	public class TransfertEcrituresImmobilisationsService_Adapter : StandardServiceStubBase<ITransfertEcrituresImmobilisationsService>, ITransfertEcrituresImmobilisationsServiceDynamic_ForWCF
	{
		/// <summary>
		/// Corresponds to the member from interface <see cref="ITransfertEcrituresImmobilisationsService"/>
		/// </summary>
		/// <param name="idDossier">idDossier</param>
		/// <param name="idExercice">idExercice</param>
		/// <param name="codeExercice">codeExercice</param>
		/// <param name="codeJournal">
		///     Le code du journal de destination
		///  </param>
		/// <param name="token">token</param>
		/// <param name="accountingPeriodId">accountingPeriodId</param>
		/// <param name="accountingFileId">accountingFileId</param>
		/// <param name="codeColla">codeColla</param>
		/// <param name="codeDossier">
		///     Le code dossier transmis depuis la V6. Utilisé pour connecter les autres APIs V6.
		///  </param>
		public virtual BusinessResult<System.Guid> Transferer(System.Guid idDossier, System.Guid idExercice, int codeExercice, string codeJournal, string token, System.Guid accountingPeriodId, System.Guid accountingFileId, string codeColla, string codeDossier)
		{
			// This adapter runs the other way round from the one above. It wraps the plain
			// ITransfertEcrituresImmobilisationsService as InnerInterface and exposes the dynamic
			// WCF contract, with the same retry and BeforeCall/AfterCall pairing.
			this.BeforeCall("Transferer");
			int retryIndex = 0;
			BusinessResult<System.Guid> returnVar = default(BusinessResult<System.Guid>);
			try
			{
				while (true)
				{
					try
					{
						// The call goes to the plain service interface. A failure there reaches
						// the same OnExceptionCall policy as on the client side.
						returnVar = this.InnerInterface.Transferer(idDossier, idExercice, codeExercice, codeJournal, token, accountingPeriodId, accountingFileId, codeColla, codeDossier);
						break;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryIndex))
						{
							retryIndex++;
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
				this.AfterCall("Transferer");
			}
			return returnVar;
		}
	}
	/// <summary>
	/// Proxy de service pour le contrat <see cref="ITransfertEcrituresImmobilisationsService"/>
	/// Le service propose les méthodes permettant de transférer les écritures en compta générale.
	/// </summary>
	public class ITransfertEcrituresImmobilisationsService_Proxy : SingleChannelProxyBase, ITransfertEcrituresImmobilisationsService
	{
		/// <summary>
		///  Méthode constructeur de la classe
		/// </summary>
		/// <param name="caller"> caller. </param>
		/// <param name="serviceProvider"> serviceProvider. </param>
		/// <param name="clientContext"> clientContext. </param>
		public ITransfertEcrituresImmobilisationsService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{

		}
		
		/// <summary>
		///  Transfert les écritures d'arrêtés de l'application depuis immobilisations webservice
		/// </summary>
		/// <param name="idDossier"> Identifiant du dossier. </param>
		/// <param name="idExercice"> Identifiant de l'exercice. </param>
		/// <param name="codeExercice"> Code de l'exercice. </param>
		/// <param name="codeJournal">
		///  Le code du journal de destination
		/// </param>
		/// <param name="token"> Le token de reconnaissance entre systèmes. </param>
		/// <param name="accountingPeriodId"> accountingPeriodId. </param>
		/// <param name="accountingFileId"> accountingFileId. </param>
		/// <param name="codeColla"> codeColla. </param>
		/// <param name="codeDossier">
		///  Le code dossier transmis depuis la V6. Utilisé pour connecter les autres APIs V6.
		/// </param>
		public virtual BusinessResult<System.Guid> Transferer(System.Guid idDossier, System.Guid idExercice, int codeExercice, string codeJournal, string token, System.Guid accountingPeriodId, System.Guid accountingFileId, string codeColla, string codeDossier)
		{
			// The single-channel proxy passes all nine arguments to one "Transferer" operation.
			// token travels as an ordinary string parameter in the sixth position after
			// codeJournal.
			BeforeCall("Transferer");
			BusinessResult<System.Guid> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// If the transfer fails after the service received it, OnExceptionCall can
						// still ask for a retry, and the same transfer is then sent again with
						// identical arguments.
						returnVar = (BusinessResult<System.Guid>)CallMethod(typeof(ITransfertEcrituresImmobilisationsService),
							"Transferer"
							, new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(idExercice, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(codeExercice, typeof(int), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(codeJournal, typeof(string), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(token, typeof(string), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(accountingPeriodId, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(accountingFileId, typeof(System.Guid), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(codeColla, typeof(string), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// AfterCall uses "Transferer", the same name BeforeCall used, so the two calls
				// pair up. Renaming one without the other would unbalance them.
				AfterCall("Transferer");
			}
			return returnVar;
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;
	
	/// <summary>
	/// Dynamic ServiceProxy class of type <see cref="IAutorisationApiServiceDynamic_ForWCF"/>
	/// </summary>
	public class AutorisationApiServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IAutorisationApiServiceDynamic_ForWCF>, IAutorisationApiService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AutorisationApiServiceDynamic_ForWCF_Adapter"/> class that will use the specified endpoint.
		/// </summary>
		/// <param name="endpointConfigurationName">Configuration name of the endpoint to load</param>
		/// <param name='wcfFileConfig'>wcfFileConfig</param>
		/// <param name='context'>context</param>
		/// <param name='serviceProvider'>serviceProvider</param>
		public AutorisationApiServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		:
		base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		/// <summary>
		/// Corresponds to the member from interface <see cref="IAutorisationApiService"/>
		/// </summary>
		/// <param name="domainId">domainId</param>
		/// <param name="azureOid">azureOid</param>
		public virtual BusinessResult<System.Boolean> EstUtilisateurAutorise(System.Nullable<int> domainId, System.Guid azureOid)
		{
			// Same retry shape as the transfer adapter. retryIndex starts at 0 and grows only when
			// OnExceptionCall returns true.
			this.BeforeCall("EstUtilisateurAutorise");
			int retryIndex = 0;
			BusinessResult<System.Boolean> returnVar = default(BusinessResult<System.Boolean>);
			try
			{
				while (true)
				{
					try
					{
						// domainId may be null and is passed through as Nullable<int>. azureOid is
						// a non-nullable Guid, so it is always sent with a value.
						returnVar = this.InnerInterface.EstUtilisateurAutorise(domainId, azureOid);
						break;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryIndex))
						{
							retryIndex++;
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
				this.AfterCall("EstUtilisateurAutorise");
			}
			return returnVar;
		}
	}
	/// <summary>
	/// Adapter used to implement "dynamic" version of <see cref="IAutorisationApiService" />
	/// </summary>
	public class AutorisationApiService_Adapter : StandardServiceStubBase<IAutorisationApiService>, IAutorisationApiServiceDynamic_ForWCF
	{
		/// <summary>
		/// Corresponds to the member from interface <see cref="IAutorisationApiService"/>
		/// </summary>
		/// <param name="domainId">domainId</param>
		/// <param name="azureOid">azureOid</param>
		public virtual BusinessResult<System.Boolean> EstUtilisateurAutorise(System.Nullable<int> domainId, System.Guid azureOid)
		{
			// The reverse adapter wraps the plain IAutorisationApiService and exposes the dynamic
			// WCF contract. It has its own BeforeCall/AfterCall pair and its own retry loop.
			this.BeforeCall("EstUtilisateurAutorise");
			int retryIndex = 0;
			BusinessResult<System.Boolean> returnVar = default(BusinessResult<System.Boolean>);
			try
			{
				while (true)
				{
					try
					{
						returnVar = this.InnerInterface.EstUtilisateurAutorise(domainId, azureOid);
						break;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryIndex))
						{
							retryIndex++;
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
				this.AfterCall("EstUtilisateurAutorise");
			}
			return returnVar;
		}
	}
	/// <summary>
	/// Proxy de service pour le contrat <see cref="IAutorisationApiService"/>
	/// </summary>
	public class IAutorisationApiService_Proxy : SingleChannelProxyBase, IAutorisationApiService
	{
		/// <summary>
		///  Méthode constructeur de la classe
		/// </summary>
		/// <param name="caller"> caller. </param>
		/// <param name="serviceProvider"> serviceProvider. </param>
		/// <param name="clientContext"> clientContext. </param>
		public IAutorisationApiService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{

		}
		
		/// <summary>
		///  Indique si l'utilisateur est autorisé ou non.
		/// </summary>
		/// <param name="domainId">
		///  Identifiant du domaine. Peut être null.
		/// </param>
		public virtual BusinessResult<bool> EstUtilisateurAutorise(System.Nullable<int> domainId, System.Guid azureOid)
		{
			BeforeCall("EstUtilisateurAutorise");
			BusinessResult<bool> returnVar;
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// domainId keeps its declared type Nullable<int> for the same reason as
						// idMasque: a null value carries no type of its own.
						returnVar = (BusinessResult<bool>)CallMethod(typeof(IAutorisationApiService),
							"EstUtilisateurAutorise"
							, new SingleChannelCallParameter(domainId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None)
							, new SingleChannelCallParameter(azureOid, typeof(System.Guid), SingleChannelCallParameterModifier.None)
						);
						break;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EstUtilisateurAutorise");
			}
			return returnVar;
		}
	}
}
