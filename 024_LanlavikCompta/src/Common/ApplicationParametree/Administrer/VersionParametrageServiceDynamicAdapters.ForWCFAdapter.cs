using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// This Class implements Adaption Pattern to help IVersionParametrageServiceDynamic_ForWCF Interface
	/// (actually oriented message) "fitting" IVersionParametrageService Interface relative to a business contract (oriented methods).
	/// </summary>
	public class VersionParametrageServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IVersionParametrageServiceDynamic_ForWCF>, IVersionParametrageService
	{
		/// <summary>
		/// Initializes a new instance of the VersionParametrageServiceDynamic_ForWCF_Adapter class.
		/// </summary>
		/// <param name="endpointConfigurationName">The endpoint configuration name.</param>
		/// <param name="wcfFileConfig">The WCF file configuration.</param>
		/// <param name="context">The context.</param>
		/// <param name="serviceProvider">The service provider.</param>
		/// <remarks>
		/// An Adapter has the the same constructor as its proxy, so we can create trough Inversion of Control.
		/// </remarks>
		public VersionParametrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		#region IVersionParametrageService members
		/// <summary>
		/// Obtenir la liste des packages.
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <returns>Liste des packages</returns>
		public virtual BusinessResult<List<Packager>> ObtenirListePackager(int domaineId)
		{
			// BeforeCall runs outside the try block, so if it throws, AfterCall is not run for
			// this call and no attempt is made. The hook pair is keyed by the operation name,
			// which matches the method name.
			BeforeCall("ObtenirListePackager");
			// This stays null until an attempt succeeds. It is only read after a break, so callers
			// never receive this default from a failed call; a failure surfaces as an exception
			// instead.
			var retWS = default(BusinessResult<List<Packager>>);
			try
			{
				// There is no upper bound here. The loop ends on a successful call or when
				// OnExceptionCall returns false, so any retry limit is decided by OnExceptionCall
				// alone. i counts failed attempts, starting at 0 for the first failure.
				for (int i = 0; ; i++)
				{
					try
					{
						// Each retry sends the same domaineId again. No state is reset between
						// attempts.
						retWS = InnerInterface.ObtenirListePackager(domaineId);
						break;
					}
					catch (Exception ex)
					{
						// The failure index lets OnExceptionCall decide differently on the first
						// failure (i = 0), the second (i = 1), and so on. For example, a handler
						// that allows two retries sees i = 0 and 1 and returns true, then sees i =
						// 2 and returns false.
						if (OnExceptionCall(ex, i))
						{
							continue;
						}
						else
						{
							// A bare throw rethrows the original exception with its stack trace,
							// so callers see the service failure rather than one raised by this
							// adapter.
							throw;
						}
					}
				}
			}
			finally
			{
				// AfterCall runs whether the call succeeded or the last failure is rethrown, so
				// every BeforeCall that returned is paired with exactly one AfterCall. This holds
				// however many attempts were made.
				AfterCall("ObtenirListePackager");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Service permettant d'ajouter un version de paramétrage
		/// </summary>
		/// <param name="version">Version de paramétrage à ajouter</param>
		/// <param name="listeProcessusId">Liste des processus concerné par la version de paramétrage</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult AjouterVersionParametrage(VersionParametrage version, IEnumerable<Guid> listeProcessusId)
		{
			// The hooks are named per operation so that each before/after pair can be matched by
			// name.
			BeforeCall("AjouterVersionParametrage");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// A retry passes the same version object and the same listeProcessusId
						// instance again. If the sequence is lazily produced, it is enumerated
						// again on each attempt.
						retWS = InnerInterface.AjouterVersionParametrage(version, listeProcessusId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				// This runs once per public call, not once per attempt.
				AfterCall("AjouterVersionParametrage");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Ce service sert à enregistrer la version dans la base de données, récupérer tous les éléments de la version et créer le package.
		/// </summary>
		/// <param name="version">Version à livrer</param>
		/// <param name="typeDestinationPackage">Type de package générer</param>
		/// <param name="perimetreCreateurId">Le périmètre du créateur du package.</param>
		/// <param name="estSurReseauLanlavik">True si le poste créateur est sur le réseau Lanlavik</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult LivrerVersion(VersionParametrage version, EnumTypeDestinationPackage typeDestinationPackage, Guid perimetreCreateurId, bool estSurReseauLanlavik)
		{
			// Same wrapping as the other operations: one BeforeCall, then attempts until success
			// or refusal, then one AfterCall.
			BeforeCall("LivrerVersion");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Every attempt re-sends all four arguments unchanged, including
						// typeDestinationPackage and estSurReseauLanlavik.
						retWS = InnerInterface.LivrerVersion(version, typeDestinationPackage, perimetreCreateurId, estSurReseauLanlavik);
						break;
					}
					catch (Exception ex)
					{
						// Whether the delivery is attempted again is left entirely to
						// OnExceptionCall. This adapter does not inspect the exception type.
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("LivrerVersion");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Service permettant de modifier une version de paramétrage
		/// </summary>
		/// <param name="version">Version de paramétrage à ajouter</param>
		/// <param name="listeModificationElementAjouter">Liste des modifications à ajouter à la version en cours.</param>
		/// <param name="listeModificationElementSupprimer">Liste des modifications à supprimer à la version en cours.</param>
		/// <param name="listeVersionElementAjouter">Liste des éléments en version à ajouter à la version en cours.</param>
		/// <param name="listeVersionElementSupprimer">Liste des éléments en version à supprimer à la version en cours.</param>
		/// <param name="listeElementEnConflitASupprimer">Liste des éléments versionnés en conflit à supprimer</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult ModifierVersionParametrage(VersionParametrage version, IEnumerable<VersionElement> listeModificationElementAjouter, IEnumerable<VersionElement> listeModificationElementSupprimer, IEnumerable<VersionElement> listeVersionElementAjouter, IEnumerable<VersionElement> listeVersionElementSupprimer, IEnumerable<VersionElement> listeElementEnConflitASupprimer)
		{
			BeforeCall("ModifierVersionParametrage");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The five element lists are handed over as the same instances on every
						// attempt. None of them is copied or materialized here, so a lazily built
						// sequence is enumerated once per attempt.
						retWS = InnerInterface.ModifierVersionParametrage(version, listeModificationElementAjouter, listeModificationElementSupprimer, listeVersionElementAjouter, listeVersionElementSupprimer, listeElementEnConflitASupprimer);
						break;
					}
					catch (Exception ex)
					{
						// The same retry decision is applied here as for read operations. This
						// adapter makes no distinction between queries and modifications.
						if (OnExceptionCall(ex, i))
						{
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
				// AfterCall is still reached when the modification fails for good and the
				// exception propagates.
				AfterCall("ModifierVersionParametrage");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Obtenir la liste des domaines destinataires attendus pour le périmètre
		/// </summary>
		/// <param name="perimetreId">Id du périmètre</param>
		/// <returns>Sert à récupérer la liste des domaines destinataires attendus pour le périmètre.</returns>
		public virtual BusinessResult<List<int>> ObtenirListeDomaineDestinatairePourPerimetre(Guid perimetreId)
		{
			BeforeCall("ObtenirListeDomaineDestinatairePourPerimetre");
			var retWS = default(BusinessResult<List<int>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Each attempt sends the same perimetreId.
						retWS = InnerInterface.ObtenirListeDomaineDestinatairePourPerimetre(perimetreId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListeDomaineDestinatairePourPerimetre");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Service permettant d'obtenir la liste des élément du périmètre versionnés.
		/// </summary>
		/// <param name="listeElementVersionneId">La liste des élément du périmètre versionnables.</param>
		/// <param name="perimetreVersionId">Le périmètre sur lequel la version est stockée.</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult<List<Guid>> ObtenirListeElementIdDansVersionEnCours(IEnumerable<Guid> listeElementVersionneId, Guid perimetreVersionId)
		{
			BeforeCall("ObtenirListeElementIdDansVersionEnCours");
			var retWS = default(BusinessResult<List<Guid>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The listeElementVersionneId sequence is passed through as is and re-sent
						// on each retry.
						retWS = InnerInterface.ObtenirListeElementIdDansVersionEnCours(listeElementVersionneId, perimetreVersionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListeElementIdDansVersionEnCours");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à activer/désactiver une liste de version.
		/// </summary>
		/// <param name="listeVersionActiver">Liste des versions à activer.</param>
		/// <param name="listeVersionADesactiver">Liste des versions à desactiver.</param>
		/// <param name="perimetreId">Le périmètre sur lequel la version est stockée.</param>
		/// <param name="forcerActivation">True si l'utilisateur à choisi de forcer le livraison des versions, pour le package de synchro les versions sont automatiquements forcé à l'activation d'une version</param>
		/// <param name="estSurReseauLanlavik">True si le poste créateur est sur le réseau Lanlavik</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult ActiverDesactiverListeVersion(IEnumerable<VersionParametrage> listeVersionActiver, IEnumerable<VersionParametrage> listeVersionADesactiver, Guid perimetreId, bool forcerActivation, bool estSurReseauLanlavik)
		{
			BeforeCall("ActiverDesactiverListeVersion");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Both version lists and both flags are re-sent unchanged on each attempt.
						// Activation and deactivation travel in a single request, so they are
						// retried together.
						retWS = InnerInterface.ActiverDesactiverListeVersion(listeVersionActiver, listeVersionADesactiver, perimetreId, forcerActivation, estSurReseauLanlavik);
						break;
					}
					catch (Exception ex)
					{
						// A refusal here ends the loop through the rethrow below, so no partial
						// result is returned to the caller.
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ActiverDesactiverListeVersion");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à obtenir la liste des id des version active pour un périmètre.
		/// </summary>
		/// <param name="perimetreVersionId">Le périmètre sur lequel la version est stockée.</param>
		/// <returns>La liste des ids des versions active du paramétrage</returns>
		public virtual BusinessResult<List<Guid>> ObtenirListeVersionIdActive(Guid perimetreVersionId)
		{
			BeforeCall("ObtenirListeVersionIdActive");
			var retWS = default(BusinessResult<List<Guid>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The result is only assigned when the call returns, so a failed attempt
						// leaves retWS at its previous value.
						retWS = InnerInterface.ObtenirListeVersionIdActive(perimetreVersionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListeVersionIdActive");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à obtenir la version d'un élément.
		/// </summary>
		/// <param name="elementAVersionnerId">Identifian de l'élément.</param>
		/// <param name="perimetreVersionId">Le périmètre sur lequel la version est stockée.</param>
		/// <returns>Données d'une version</returns>
		public virtual BusinessResult<Guid> ObtenirVersionIdPourElementId(Guid elementAVersionnerId, Guid perimetreVersionId)
		{
			BeforeCall("ObtenirVersionIdPourElementId");
			var retWS = default(BusinessResult<Guid>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The two identifiers are passed in the same order as in the contract
						// method.
						retWS = InnerInterface.ObtenirVersionIdPourElementId(elementAVersionnerId, perimetreVersionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirVersionIdPourElementId");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Supprime une version de paramétrage.
		/// </summary>
		/// <param name="versionId">Identifiant de la version.</param>
		/// <returns>Indique si l'utilisateur a supprimé la dernière version de paramétrage</returns>
		public virtual BusinessResult<bool> SupprimerVersionParametrage(Guid versionId)
		{
			BeforeCall("SupprimerVersionParametrage");
			var retWS = default(BusinessResult<bool>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The returned BusinessResult<bool> comes from the service unchanged. This
						// adapter adds no interpretation of the flag.
						retWS = InnerInterface.SupprimerVersionParametrage(versionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("SupprimerVersionParametrage");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Service permettant d'avoir la liste des processus concernés par une version
		/// </summary>
		/// <param name="versionParametrageId">Identifiant de la version de paramétrage</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult<List<ProcessusConcerne>> ObtenirListeProcessusConcerne(Guid versionParametrageId)
		{
			BeforeCall("ObtenirListeProcessusConcerne");
			var retWS = default(BusinessResult<List<ProcessusConcerne>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// A read-only query, wrapped the same way as every other operation in this
						// class.
						retWS = InnerInterface.ObtenirListeProcessusConcerne(versionParametrageId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListeProcessusConcerne");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Indique si la version est active dans un autre domaine que le domaine du périmètre en cours
		/// </summary>
		/// <param name="versionParametrageId">Identifiant de la version de paramétrage</param>
		/// <returns>Indique si la version est active dans un autre domaine.</returns>
		public virtual BusinessResult<bool> VersionEstActiveMultiDomaine(Guid versionParametrageId)
		{
			BeforeCall("VersionEstActiveMultiDomaine");
			var retWS = default(BusinessResult<bool>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The service result is returned as received.
						retWS = InnerInterface.VersionEstActiveMultiDomaine(versionParametrageId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("VersionEstActiveMultiDomaine");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à obtenir les informations de la table ParametrageVersionDomaine.
		/// </summary>
		/// <param name="perimetreId">Identifiant du périmètre</param>
		/// <returns>Les informations de la table ParametrageVersionDomaine</returns>
		public virtual BusinessResult<ParametrageVersionDomaine> ObtenirParametrageVersionDomaine(Guid perimetreId)
		{
			BeforeCall("ObtenirParametrageVersionDomaine");
			var retWS = default(BusinessResult<ParametrageVersionDomaine>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The adapter passes the perimeter identifier through and does not
						// validate it.
						retWS = InnerInterface.ObtenirParametrageVersionDomaine(perimetreId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirParametrageVersionDomaine");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à enregistrer les informations de la table ParametrageVersionDomaine.
		/// </summary>
		/// <param name="parametrageVersionDomaine">Donnée de la table ParametrageVersionDomaine</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult EnregistrerParametrageVersionDomaine(ParametrageVersionDomaine parametrageVersionDomaine)
		{
			BeforeCall("EnregistrerParametrageVersionDomaine");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The same parametrageVersionDomaine object is sent on every attempt.
						retWS = InnerInterface.EnregistrerParametrageVersionDomaine(parametrageVersionDomaine);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("EnregistrerParametrageVersionDomaine");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Calcule les processus dépendants d'une version.
		/// </summary>
		/// <param name="versionId">Identifiant de la version.</param>
		/// <param name="listePerimetreId">Liste des identifiants de périmètres.</param>
		/// <param name="perimetreVersionId">Le périmètre sur lequel la version est stockée.</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult CalculerProcessusDependant(Guid versionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId)
		{
			BeforeCall("CalculerProcessusDependant");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// versionId, listePerimetreId and perimetreVersionId are forwarded in this
						// order on each attempt.
						retWS = InnerInterface.CalculerProcessusDependant(versionId, listePerimetreId, perimetreVersionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("CalculerProcessusDependant");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à obtenir les information de la table PackageElement de la base de données.
		/// </summary>
		/// <returns>Liste des packageElement</returns>
		public virtual BusinessResult<List<PackageElement>> ObtenirListePackageElement()
		{
			BeforeCall("ObtenirListePackageElement");
			var retWS = default(BusinessResult<List<PackageElement>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// This operation takes no arguments, so retries differ only in the failure
						// index given to OnExceptionCall.
						retWS = InnerInterface.ObtenirListePackageElement();
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListePackageElement");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à obtenir la liste des types d'éléments pour une liste de nom d'affichage.
		/// </summary>
		/// <param name="listeNomAfficheId">Liste des noms d'affiches</param>
		/// <returns>Le dictionaire comportant le type d'élément comme clé et la valeur est la liste des nom d'afficheId.</returns>
		public virtual BusinessResult<Dictionary<EnumTypeElement, List<Guid>>> ObtenirListeTypeElementPourNomAffiche(IEnumerable<Guid> listeNomAfficheId)
		{
			BeforeCall("ObtenirListeTypeElementPourNomAffiche");
			var retWS = default(BusinessResult<Dictionary<EnumTypeElement, List<Guid>>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The dictionary in the result is built by the service and returned as
						// received.
						retWS = InnerInterface.ObtenirListeTypeElementPourNomAffiche(listeNomAfficheId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListeTypeElementPourNomAffiche");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Service permettant d'obtenir la liste des processus en cours de modification
		/// </summary>
		/// <param name="perimetreId">Le périmètre sur lequel s'effectue la livraison.</param>
		/// <param name="listePerimetreId">Liste des périmètres où le packages a été envoyé</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult<List<Processus>> ObtenirListeProcessusEnCoursDeModification(Guid perimetreId, IEnumerable<Guid> listePerimetreId)
		{
			BeforeCall("ObtenirListeProcessusEnCoursDeModification");
			var retWS = default(BusinessResult<List<Processus>>);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Both arguments are re-sent unchanged on each attempt.
						retWS = InnerInterface.ObtenirListeProcessusEnCoursDeModification(perimetreId, listePerimetreId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				AfterCall("ObtenirListeProcessusEnCoursDeModification");
			}
			
			return retWS;
		}
		
		/// <summary>
		/// Sert à supprimer ua liste de version.
		/// </summary>
		/// <param name="listeVersionElement">La liste des versions à supprimer.</param>
		/// <returns>Canal de retour</returns>
		public virtual BusinessResult SupprimerListeElementVersionne(IEnumerable<VersionElement> listeVersionElement)
		{
			BeforeCall("SupprimerListeElementVersionne");
			var retWS = default(BusinessResult);
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The deletion list is forwarded as the same instance on every attempt.
						retWS = InnerInterface.SupprimerListeElementVersionne(listeVersionElement);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, i))
						{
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
				// AfterCall closes the pair opened by BeforeCall, whether the deletion succeeded
				// or the exception propagated.
				AfterCall("SupprimerListeElementVersionne");
			}
			
			return retWS;
		}
		#endregion
	}
}
