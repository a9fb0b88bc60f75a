/*
 * Client-side implementation of ICategorieService that sends every operation through the
 * SingleChannelProxyBase helpers instead of calling a typed channel. Each method first calls
 * BeforeCall with its operation name and then enters a loop. In the loop it wraps each argument in
 * a SingleChannelCallParameter carrying the type from the method signature, calls CallMethod with
 * the ICategorieService type and the operation name, and casts the returned object to the declared
 * result. When an attempt throws, OnExceptionCall receives the exception and the number of failed
 * attempts so far, and its answer decides whether the call is repeated or the exception escapes.
 * AfterCall with the same name runs once in a finally block, however the method ends.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// Implémentation du service <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService"/>, via l'utilisation de WCF.
	/// Ce service définit les méthodes de base pour le domaine ParametresGeneraux.LibellesAutomatiques.
	/// </summary>
	public class ICategorieService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService
	{
		
		#region Constructor

		/// <summary>
		///   Constructor 
		/// </summary>
		/// <param name="caller">Interface de contact pour le service.</param>
		/// <param name="serviceProvider">Fournisseur de service.</param>
		/// <param name="clientContext">Le context client.</param>
		public ICategorieService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		
		#endregion
		
		#region Methodes supplémentaires de liste

		/// <summary>
		///   Défini la méthode EnregistrerListeCategorieEtRubrique
		/// </summary>
		/// <returns>Retourner BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorieEtRubrique(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeRubriqueAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique> listeRubriqueAReactiver)
		{
			// Runs once per public call, before the retry loop, so later attempts do not call it
			// again; the same name string is also given to CallMethod and AfterCall.
			BeforeCall("EnregistrerListeCategorieEtRubrique");
			
			// Count of failed attempts, handed to OnExceptionCall: 0 after the first failure, 1
			// after the second, and so on.
			int num = 0;
			// This outer try exists so that the finally can pair AfterCall with BeforeCall,
			// whether the call returns or an exception escapes.
			try
			{
				// The loop has no exit condition; it ends only through the return inside it or the
				// rethrow in the catch.
				while (true)
				{
					try
					{
						// The parameters sit inside the inner try, so they are rebuilt on every
						// attempt. Each one pairs the argument with the type from the signature,
						// so the type is known even when a list argument is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeAjout = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjout, typeof (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeModification = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModification, typeof (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Deletions are sent as a list of Guid identifiers, while additions and
						// changes carry whole Categorie objects.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeSuppression = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSuppression, typeof (System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The two Rubrique lists are what set this operation apart from
						// EnregistrerListeCategorie, which sends only the first four arguments.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeRubriqueAjout = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRubriqueAjout, typeof (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeRubriqueAReactiver = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRubriqueAReactiver, typeof (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// CallMethod picks the remote operation by the contract type and this name
						// string, and receives the parameters in declared order, so both must
						// match ICategorieService. The cast is inside the inner try, so a result
						// of another type raises InvalidCastException and also goes through
						// OnExceptionCall.
						return (Lanlavik.Data.BusinessResult)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "EnregistrerListeCategorieEtRubrique", caller_dossierId, caller_listeAjout, caller_listeModification, caller_listeSuppression, caller_listeRubriqueAjout, caller_listeRubriqueAReactiver);
					}
					catch (System.Exception exc)
					{
						// True increments the counter and the loop repeats the whole call; false
						// reaches the bare throw, which rethrows the original exception with its
						// stack trace. Example: two failures each answered with true pass num 0
						// and then 1, and a success on the third attempt returns normally.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once after the final return or the escaping exception, not after each
				// failed attempt.
				AfterCall("EnregistrerListeCategorieEtRubrique");
			}
		}
		
		/// <summary>
		///   Défini la méthode EnregistrerListeCategorie
		/// </summary>
		/// <returns>Retourner BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeAjout, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression)
		{
			// Follows the same sequence as EnregistrerListeCategorieEtRubrique: BeforeCall once,
			// then the retry loop, then AfterCall in the finally.
			BeforeCall("EnregistrerListeCategorie");
			
			// A local set to 0 on each call, so retries counted for one call never carry over to
			// the next.
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// The argument order here must match the service operation, since
						// CallMethod receives the parameters positionally.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeAjout = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjout, typeof (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeModification = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModification, typeof (System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeSuppression = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSuppression, typeof (System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult, like ImporterListeCategorie; the
						// load methods below cast to BusinessResult of T instead.
						return (Lanlavik.Data.BusinessResult)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "EnregistrerListeCategorie", caller_dossierId, caller_listeAjout, caller_listeModification, caller_listeSuppression);
					}
					catch (System.Exception exc)
					{
						// Every caught exception, including one raised by the cast, is offered to
						// OnExceptionCall with the current attempt count before any rethrow.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Paired with the BeforeCall above under the same name; it also runs when
				// OnExceptionCall refuses a retry.
				AfterCall("EnregistrerListeCategorie");
			}
		}
		#endregion

		#region Methodes supplémentaires

		/// <summary>
		///   Défini la méthode ChargerListeCategorie
		/// </summary>
		/// <returns>Retourner List de Categorie.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorie(System.Int32 domaineId, System.Guid dossierId)
		{
			// BeforeCall, CallMethod and AfterCall all receive this same string, which is also the
			// method's own name.
			BeforeCall("ChargerListeCategorie");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// domaineId comes first and is tagged Int32, and dossierId follows as a
						// Guid, in signature order.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Casts to BusinessResult of a Categorie list; a server result of another
						// type fails the cast inside the try and is then handled like any call
						// failure.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerListeCategorie", caller_domaineId, caller_dossierId);
					}
					catch (System.Exception exc)
					{
						// A false answer ends the loop at once; nothing is returned on that path,
						// and the exception reaches the caller after AfterCall.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs exactly once per call, whatever the number of attempts.
				AfterCall("ChargerListeCategorie");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerCategorieParIdFonctionnel
		/// </summary>
		/// <returns>Retourner Catégorie.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> ChargerCategorieParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel)
		{
			// Same bracket and retry sequence as the other methods, under the name
			// ChargerCategorieParIdFonctionnel.
			BeforeCall("ChargerCategorieParIdFonctionnel");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both arguments are Guid, so only their order decides which value the
						// service reads as the dossier and which as idFonctionnel. Swapping them
						// would still compile and send.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_idFonctionnel = new Lanlavik.ServiceModel.SingleChannelCallParameter(idFonctionnel, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The result holds a single Categorie, not a list.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerCategorieParIdFonctionnel", caller_dossierId, caller_idFonctionnel);
					}
					catch (System.Exception exc)
					{
						// Retries repeat the lookup with the same two Guid values, since the
						// parameters are rebuilt from the unchanged arguments.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerCategorieParIdFonctionnel");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerListeCategorieEtalon
		/// </summary>
		/// <returns>Retourner Liste de Catégorie.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieEtalon(System.Guid dossierId)
		{
			// Same bracket and retry sequence, under the name ChargerListeCategorieEtalon.
			BeforeCall("ChargerListeCategorieEtalon");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Unlike ChargerListeCategorie, this operation takes no domaineId; only
						// the dossier Guid is sent.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same list-of-Categorie cast as ChargerListeCategorie.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerListeCategorieEtalon", caller_dossierId);
					}
					catch (System.Exception exc)
					{
						// Retry decision as in the other methods: true repeats the call, false
						// rethrows.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategorieEtalon");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerListeCategorieEtalonPourLookup
		/// </summary>
		/// <returns>Retourner Liste de CategorieEtalonPourLookup.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>> ChargerListeCategorieEtalonPourLookup(System.Guid dossierId)
		{
			// Same bracket and retry sequence, under the name
			// ChargerListeCategorieEtalonPourLookup.
			BeforeCall("ChargerListeCategorieEtalonPourLookup");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The element type is CategorieEtalonPourLookup, not Categorie, so this
						// cast differs from ChargerListeCategorieEtalon even though the argument
						// is the same.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerListeCategorieEtalonPourLookup", caller_dossierId);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategorieEtalonPourLookup");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerListeCategorieDossierEtEtalon
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieDossierEtEtalon(System.Int32 domaineId, System.Guid dossierId)
		{
			// Same bracket and retry sequence, under the name
			// ChargerListeCategorieDossierEtEtalon.
			BeforeCall("ChargerListeCategorieDossierEtEtalon");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same arguments and result type as ChargerListeCategorie, so this name
						// string is the only thing that selects this operation rather than that
						// one.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerListeCategorieDossierEtEtalon", caller_domaineId, caller_dossierId);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCategorieDossierEtEtalon");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerDicoTypeRubiqueListeCategorie
		/// </summary>
		/// <returns>Retourner Dictionnaire de TypeRubrique et liste de categorie.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorie(System.Int32 domaineId, System.Guid dossierId)
		{
			// Same bracket and retry sequence, under the name
			// ChargerDicoTypeRubiqueListeCategorie, spelled as in the interface method.
			BeforeCall("ChargerDicoTypeRubiqueListeCategorie");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The result is a dictionary keyed by TypeRubrique whose values are
						// Categorie lists. The cast names the full generic type, so both key and
						// value types must match the object the call returns.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerDicoTypeRubiqueListeCategorie", caller_domaineId, caller_dossierId);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerDicoTypeRubiqueListeCategorie");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerDicoTypeRubiqueListeCategorieEtalon
		/// </summary>
		/// <returns>Retourner Dictionnaire de TypeRubrique et liste de categorie.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorieEtalon(System.Int32 domaineId, System.Guid dossierId)
		{
			// Same bracket and retry sequence, under the name
			// ChargerDicoTypeRubiqueListeCategorieEtalon.
			BeforeCall("ChargerDicoTypeRubiqueListeCategorieEtalon");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same arguments and dictionary result as
						// ChargerDicoTypeRubiqueListeCategorie; only the operation name tells them
						// apart.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerDicoTypeRubiqueListeCategorieEtalon", caller_domaineId, caller_dossierId);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerDicoTypeRubiqueListeCategorieEtalon");
			}
		}
		
		/// <summary>
		///   Défini la méthode ImporterListeCategorie
		/// </summary>
		/// <returns>Retourner BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ImporterListeCategorie(System.Int32 domaineSourceId, System.Guid dossierSourceId, System.Int32 domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId)
		{
			// Same bracket and retry sequence, under the name ImporterListeCategorie.
			BeforeCall("ImporterListeCategorie");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Source and destination are each a domaine Int32 plus a dossier Guid.
						// Because the pairs share types, only the order source-then-destination
						// keeps them apart.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineSourceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineSourceId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierSourceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierSourceId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineDestId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineDestId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierDestId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierDestId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The categories to import are given by Guid only.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeAjoutCategorieId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjoutCategorieId, typeof (System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the plain BusinessResult; ImporterListeCategorieRetour below is
						// the variant that returns categories.
						return (Lanlavik.Data.BusinessResult)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ImporterListeCategorie", caller_domaineSourceId, caller_dossierSourceId, caller_domaineDestId, caller_dossierDestId, caller_listeAjoutCategorieId);
					}
					catch (System.Exception exc)
					{
						// A retry resends all five arguments, the full import request included.
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterListeCategorie");
			}
		}
		
		/// <summary>
		///   Défini la méthode ImporterListeCategorieRetour
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ImporterListeCategorieRetour(System.Int32 domaineSourceId, System.Guid dossierSourceId, System.Int32 domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId, System.Boolean obtenirCategories)
		{
			// Same bracket and retry sequence, under the name ImporterListeCategorieRetour.
			BeforeCall("ImporterListeCategorieRetour");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineSourceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineSourceId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierSourceId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierSourceId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineDestId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineDestId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierDestId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierDestId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_listeAjoutCategorieId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjoutCategorieId, typeof (System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// obtenirCategories is the only argument not also sent by
						// ImporterListeCategorie; it is tagged Boolean and sent last.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_obtenirCategories = new Lanlavik.ServiceModel.SingleChannelCallParameter(obtenirCategories, typeof (System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Casts to BusinessResult of a Categorie list rather than the plain
						// BusinessResult of ImporterListeCategorie.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ImporterListeCategorieRetour", caller_domaineSourceId, caller_dossierSourceId, caller_domaineDestId, caller_dossierDestId, caller_listeAjoutCategorieId, caller_obtenirCategories);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterListeCategorieRetour");
			}
		}
		
		/// <summary>
		///   Défini la méthode ChargerCategorieDossierEquivalentEtalon
		/// </summary>
		/// <returns>Retourner Categorie.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie> ChargerCategorieDossierEquivalentEtalon(System.Int32 domaineEtalonId, System.Guid etalonId, System.Int32 domaineDossierId, System.Guid dossierId, System.Guid idCategorieEtalon)
		{
			// Same bracket and retry sequence, under the name
			// ChargerCategorieDossierEquivalentEtalon.
			BeforeCall("ChargerCategorieDossierEquivalentEtalon");
			
			int num = 0;
			try
			{
				while (true)
				{
					try
					{
						// Five arguments: two Int32 domain ids and three Guids. With the types
						// repeated, only the positional order (etalon pair, then dossier pair,
						// then idCategorieEtalon) keeps them apart.
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineEtalonId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_etalonId = new Lanlavik.ServiceModel.SingleChannelCallParameter(etalonId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_domaineDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineDossierId, typeof (System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter caller_idCategorieEtalon = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorieEtalon, typeof (System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns a single Categorie, cast like ChargerCategorieParIdFonctionnel.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>)  CallMethod(typeof (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.ICategorieService), "ChargerCategorieDossierEquivalentEtalon", caller_domaineEtalonId, caller_etalonId, caller_domaineDossierId, caller_dossierId, caller_idCategorieEtalon);
					}
					catch (System.Exception exc)
					{
						if (OnExceptionCall(exc, num))
							num++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Closes the BeforeCall bracket for this operation on every exit path.
				AfterCall("ChargerCategorieDossierEquivalentEtalon");
			}
		}
		#endregion
	}
}
