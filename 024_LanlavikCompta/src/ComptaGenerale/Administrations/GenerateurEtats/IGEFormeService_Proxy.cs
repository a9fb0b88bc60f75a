using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// Classe qui gère les appels pour des appels mono channel.
	/// </summary>
	public class IGEFormeService_Proxy : SingleChannelProxyBase, IGEFormeService
	{
		/// <summary>
		/// Every member below follows one pattern: BeforeCall, a retry loop around CallMethod, then
		/// AfterCall in a finally block. The constructor only hands its arguments to the base
		/// class.
		/// </summary>
		public IGEFormeService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext):
			base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>Charger un paramétrage de forme.</summary>
		/// <param name="perimetreId">Périmètre.</param>
		/// <param name="typeForme">Type de forme.</param>
		/// <param name="codeForme">Code Forme.</param>
		/// <returns>Données issues du paramétrage.</returns>
		public virtual BusinessResult<ParamForme> ChargerGeParamForme(System.Guid perimetreId, TypeForme typeForme, string codeForme)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// call. The same operation name string goes to BeforeCall, CallMethod and AfterCall,
			// so all three must change together when renaming.
			base.BeforeCall("ChargerGeParamForme");
			try
			{
				// The loop has no exit condition of its own. It ends only by returning a result or
				// by rethrowing. retryCount is 0 on the first attempt and grows by one each time
				// OnExceptionCall asks for another attempt.
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// Parameters are rebuilt on every attempt from the same argument values.
						// The type is given with typeof rather than read from the value, so a null
						// argument still carries its declared type.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(typeForme, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(codeForme, typeof(string), SingleChannelCallParameterModifier.None);
						// The parameters are passed in the order of the method signature. The cast
						// sits inside the try, so an InvalidCastException on an unexpected result
						// type also goes through OnExceptionCall. A null result casts to null
						// without an exception.
						return (BusinessResult<ParamForme>)this.CallMethod(typeof(IGEFormeService), "ChargerGeParamForme", param1, param2, param3);
					}
					catch (System.Exception ex)
					{
						// OnExceptionCall alone decides whether to try again. Every exception type
						// reaches it, not only communication faults.
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						// Throw without an operand rethrows the original exception and keeps its
						// stack trace.
						throw;
					}
				}
			}
			finally
			{
				// This runs once per public call, whatever the number of attempts and whether the
				// call returned or threw.
				base.AfterCall("ChargerGeParamForme");
			}
		}

		/// <summary>
		/// Chargement du paramétrage d'une forme.
		/// </summary>
		/// <param name="filtres">Fitre pour la recherche des formes paramétrées.</param>
		/// <returns>La liste des formes paramétrées.</returns>
		public virtual BusinessResult<System.Collections.Generic.List<ParamForme>> ChargerListeGEParamForme(FiltreParamForme filtres)
		{
			base.BeforeCall("ChargerListeGEParamForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(filtres, typeof(FiltreParamForme), SingleChannelCallParameterModifier.None);
						return (BusinessResult<System.Collections.Generic.List<ParamForme>>)this.CallMethod(typeof(IGEFormeService), "ChargerListeGEParamForme", param1);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeGEParamForme");
			}
		}

		/// <summary>
		/// Récuperer le commentaire d'une forme.
		/// </summary>
		/// <param name="perimetreId">Id du périmètre d'appartenance.</param>
		/// <param name="typeForme">Type de la forme.</param>
		/// <param name="codeForme">Code de la forme.</param>
		/// <returns>le commentaire de la forme.</returns>
		public virtual BusinessResult<string> ChargerFormeCommentaire(System.Guid perimetreId, TypeForme typeForme, string codeForme)
		{
			base.BeforeCall("ChargerFormeCommentaire");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(typeForme, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(codeForme, typeof(string), SingleChannelCallParameterModifier.None);
						return (BusinessResult<string>)this.CallMethod(typeof(IGEFormeService), "ChargerFormeCommentaire", param1, param2, param3);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerFormeCommentaire");
			}
		}

		/// <summary>
		/// Permet de savoir si une forme existe.
		/// </summary>
		/// <param name="perimetreId">Le périmètre.</param>
		/// <param name="typeForme">Le type de forme.</param>
		/// <param name="codeForme">Code de la forme.</param>
		/// <returns>Vrai si la forme existe.</returns>
		public virtual BusinessResult<bool> ExisteGEForme(System.Guid perimetreId, TypeForme typeForme, string codeForme)
		{
			base.BeforeCall("ExisteGEForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(typeForme, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(codeForme, typeof(string), SingleChannelCallParameterModifier.None);
						return (BusinessResult<bool>)this.CallMethod(typeof(IGEFormeService), "ExisteGEForme", param1, param2, param3);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ExisteGEForme");
			}
		}

		/// <summary>
		/// Chargement des formes utilisées par des annexes ou des lettres types en fonction de versions données.
		/// </summary>
		/// <param name="param">Paramètres de la recherche.</param>
		/// <returns>Structure contenant la liste des formes utilisées.</returns>
		public virtual BusinessResult<ParamRechercheForme> RechercherFormeUtilisation(ParamRechercheForme param)
		{
			base.BeforeCall("RechercherFormeUtilisation");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(param, typeof(ParamRechercheForme), SingleChannelCallParameterModifier.None);
						return (BusinessResult<ParamRechercheForme>)this.CallMethod(typeof(IGEFormeService), "RechercherFormeUtilisation", param1);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("RechercherFormeUtilisation");
			}
		}

		/// <summary>
		/// Charger la liste des formes simple en fonction de la version en vigueur et d'autres éléments.
		/// </summary>
		/// <param name="filtreForme">Filtre de recherche sur les formes.</param>
		/// <returns>Liste des formes</returns>
		public virtual BusinessResult<System.Collections.Generic.List<Forme>> ChargerListeGeFormeSimple(FormeQuery filtreForme)
		{
			base.BeforeCall("ChargerListeGeFormeSimple");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(filtreForme, typeof(FormeQuery), SingleChannelCallParameterModifier.None);
						return (BusinessResult<System.Collections.Generic.List<Forme>>)this.CallMethod(typeof(IGEFormeService), "ChargerListeGeFormeSimple", param1);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeGeFormeSimple");
			}
		}

		/// <summary>
		/// Chargement d'une forme.
		/// </summary>
		/// <param name="identifiant">Identifiant de la forme.</param>
		/// <param name="estDossierTest">Indique que la forme est dans la période de bascule de la structuration de forme (on ne charge pas/plus les documents email, catalogue et option).</param>
		/// <returns>La forme.</returns>
		public virtual BusinessResult<Forme> ChargerGeForme(IdentifiantForme identifiant, bool estDossierTest)
		{
			base.BeforeCall("ChargerGeForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(identifiant, typeof(IdentifiantForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(estDossierTest, typeof(bool), SingleChannelCallParameterModifier.None);
						// The flag is sent as a plain bool next to the identifier. The proxy does
						// not combine or check the two.
						return (BusinessResult<Forme>)this.CallMethod(typeof(IGEFormeService), "ChargerGeForme", param1, param2);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerGeForme");
			}
		}

		/// <summary>
		/// Ajoute un paramétrage de forme.
		/// </summary>
		/// <param name="forme">Le paramétrage de la forme.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public virtual BusinessResult AjouteGEParamForme(ParamForme forme)
		{
			base.BeforeCall("AjouteGEParamForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(forme, typeof(ParamForme), SingleChannelCallParameterModifier.None);
						// Writes (add, copy, modify, status change, delete) share the retry rule
						// of the reads. If an attempt failed after the service had applied it, the
						// next attempt sends the same request again.
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "AjouteGEParamForme", param1);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("AjouteGEParamForme");
			}
		}

		/// <summary>
		/// Copier les descriptions d'une forme.
		/// </summary>
		/// <param name="perimetreIdSource">L'identifiant de la forme source.</param>
		/// <param name="typeFormeSource">Le type de la forme source.</param>
		/// <param name="codeFormeSource">Le code de la forme source.</param>
		/// <param name="noVersionSource">Le numero de version de la forme source.</param>
		/// <param name="perimetreIdDestination">L'identifiant de la forme destination.</param>
		/// <param name="typeFormeDestination">Le type de la forme destination.</param>
		/// <param name="codeFormeDestination">Le code de la forme destination.</param>
		/// <param name="noVersionDestination">Le numero de version de la forme destination.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public virtual BusinessResult CopierVersionFormeDescription(System.Guid perimetreIdSource, TypeForme typeFormeSource, string codeFormeSource, string noVersionSource, System.Guid perimetreIdDestination, TypeForme typeFormeDestination, string codeFormeDestination, string noVersionDestination)
		{
			base.BeforeCall("CopierVersionFormeDescription");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// Source and destination each take a Guid, a TypeForme and two strings, in
						// that order. Swapping the two groups, or a code with a version number,
						// still compiles, and only the position tells them apart.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreIdSource, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(typeFormeSource, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(codeFormeSource, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(noVersionSource, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(perimetreIdDestination, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param6 = new SingleChannelCallParameter(typeFormeDestination, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param7 = new SingleChannelCallParameter(codeFormeDestination, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param8 = new SingleChannelCallParameter(noVersionDestination, typeof(string), SingleChannelCallParameterModifier.None);
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "CopierVersionFormeDescription", param1, param2, param3, param4, param5, param6, param7, param8);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("CopierVersionFormeDescription");
			}
		}

		/// <summary>
		/// Modifie un paramétrage de forme.
		/// </summary>
		/// <param name="forme">Le paramétrage de la forme à modifier.</param>
		/// <param name="noVersionAjoutees">Liste des versions ajoutées.</param>
		/// <param name="noVersionModifiees">Liste des versions modifiées.</param>
		/// <param name="noVersionSupprimees">Liste des versions supprimées.</param>
		/// <param name="idHistoAjoutees">Identifiants des données historiques à ajouter.</param>
		/// <param name="idHistoModifiees">Identifiants des données historiques à modifier.</param>
		/// <param name="idHistoSupprimees">Identifiants des données historiques à supprimer.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public virtual BusinessResult ModifieGEParamForme(ParamForme forme, System.Collections.Generic.List<string> noVersionAjoutees, System.Collections.Generic.List<string> noVersionModifiees, System.Collections.Generic.List<string> noVersionSupprimees, System.Collections.Generic.List<System.Guid> idHistoAjoutees, System.Collections.Generic.List<System.Guid> idHistoModifiees, System.Collections.Generic.List<System.Guid> idHistoSupprimees)
		{
			base.BeforeCall("ModifieGEParamForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// The three version lists hold version numbers as strings, and the three
						// history lists hold Guids. Lists of the same element type can be swapped
						// without a compiler error, so the added, modified, deleted order must be
						// kept in both groups.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(forme, typeof(ParamForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(noVersionAjoutees, typeof(System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(noVersionModifiees, typeof(System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(noVersionSupprimees, typeof(System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(idHistoAjoutees, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param6 = new SingleChannelCallParameter(idHistoModifiees, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param7 = new SingleChannelCallParameter(idHistoSupprimees, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "ModifieGEParamForme", param1, param2, param3, param4, param5, param6, param7);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ModifieGEParamForme");
			}
		}

		/// <summary>
		/// Modifier le statut d'une liste de version d'une forme.
		/// </summary>
		/// <param name="perimetreId">Le perimetre id.</param>
		/// <param name="typeForme">Le type de la forme.</param>
		/// <param name="codeForme">Le code de la forme.</param>
		/// <param name="dicoVersionStatut">La liste des statuts pour chaque version.</param>
		/// <param name="modifierDateForme">True si on doit modifier la date de modification de la forme.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public virtual BusinessResult ModifierStatutListeVersionForme(System.Guid perimetreId, TypeForme typeForme, string codeForme, System.Collections.Generic.Dictionary<string, StatutVersion> dicoVersionStatut, bool modifierDateForme)
		{
			base.BeforeCall("ModifierStatutListeVersionForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(typeForme, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(codeForme, typeof(string), SingleChannelCallParameterModifier.None);
						// Keys are version numbers as strings, each mapped to the StatutVersion to
						// set for that version of the one form named by the first three
						// parameters.
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(dicoVersionStatut, typeof(System.Collections.Generic.Dictionary<string, StatutVersion>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(modifierDateForme, typeof(bool), SingleChannelCallParameterModifier.None);
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "ModifierStatutListeVersionForme", param1, param2, param3, param4, param5);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ModifierStatutListeVersionForme");
			}
		}

		/// <summary>
		/// Modifier le statut d'une liste de version de plusieurs forme.
		/// </summary>
		/// <param name="dicoForme">La liste des formes et les statuts qui doivent êtres modifier pour chaque version.</param>
		/// <param name="modifierDateForme">True si on doit modifier la date de modification de la forme.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public virtual BusinessResult ModifierStatutListeVersionFormeEnLot(System.Collections.Generic.Dictionary<IdentifiantForme, System.Collections.Generic.Dictionary<string, StatutVersion>> dicoForme, bool modifierDateForme)
		{
			base.BeforeCall("ModifierStatutListeVersionFormeEnLot");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						// Each outer key names a form, and each inner dictionary maps a version
						// number to its new StatutVersion, as in ModifierStatutListeVersionForme.
						// The single modifierDateForme flag applies to every form in the batch.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dicoForme, typeof(System.Collections.Generic.Dictionary<IdentifiantForme, System.Collections.Generic.Dictionary<string, StatutVersion>>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(modifierDateForme, typeof(bool), SingleChannelCallParameterModifier.None);
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "ModifierStatutListeVersionFormeEnLot", param1, param2);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ModifierStatutListeVersionFormeEnLot");
			}
		}

		/// <summary>
		/// Supprime le paramétrage de la forme.
		/// </summary>
		/// <param name="perimetreId">Périmètre.</param>
		/// <param name="typeForme">Type de forme.</param>
		/// <param name="formeCode">Code de la forme.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public virtual BusinessResult SupprimeGEParamForme(System.Guid perimetreId, TypeForme typeForme, string formeCode)
		{
			base.BeforeCall("SupprimeGEParamForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(typeForme, typeof(TypeForme), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(formeCode, typeof(string), SingleChannelCallParameterModifier.None);
						// The parameter is named formeCode here and codeForme elsewhere. Only its
						// position in the call counts.
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "SupprimeGEParamForme", param1, param2, param3);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimeGEParamForme");
			}
		}

		/// <summary>
		/// Supprimer une liste de formes.
		/// </summary>
		/// <param name="listeIdForme">La liste des formes a supprimer.</param>
		/// <returns>Une busness result.</returns>
		public virtual BusinessResult SupprimerListeGEParamForme(System.Collections.Generic.List<IdentifiantForme> listeIdForme)
		{
			base.BeforeCall("SupprimerListeGEParamForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(listeIdForme, typeof(System.Collections.Generic.List<IdentifiantForme>), SingleChannelCallParameterModifier.None);
						// The list is passed on as given. This proxy does not check it for null,
						// empty or duplicate entries.
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "SupprimerListeGEParamForme", param1);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerListeGEParamForme");
			}
		}

		/// <summary>
		/// Supprimer les descriptions d'une forme.
		/// </summary>
		/// <param name="identifiantForme">L'identifiant de la forme.</param>
		/// <returns>Un busness result.</returns>
		public virtual BusinessResult SupprimeDescriptionsDeForme(IdentifiantForme identifiantForme)
		{
			base.BeforeCall("SupprimeDescriptionsDeForme");
			try
			{
				for (int retryCount = 0; true; retryCount++)
				{
					try
					{
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(identifiantForme, typeof(IdentifiantForme), SingleChannelCallParameterModifier.None);
						return (BusinessResult)this.CallMethod(typeof(IGEFormeService), "SupprimeDescriptionsDeForme", param1);
					}
					catch (System.Exception ex)
					{
						if (base.OnExceptionCall(ex, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimeDescriptionsDeForme");
			}
		}
	}
}
