using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
	/// <inheritdoc />
	/// <summary>
	/// Serveur interop pour la gestion des modules applicatifs.
	/// </summary>
	/// <seealso cref="T:Lanlavik.Compta.Common.Interop.CONativeObjectBase" />
	public class ModuleApplicatifInteropReceiver : Lanlavik.Compta.Common.Interop.CONativeObjectBase
	{
		#region Constantes

		/// <summary>
		/// Appel
		/// </summary>
		private const string CST_COMMAND_OBTENIR_DROITS_MODULESAPP = "ObtenirListeModulesApplicatifs";

		/// <summary>
		/// Appel
		/// </summary>
		private const string CST_COMMAND_SELECTION_DROITS_MODULESAPP = "SelectionnerModulesApplicatifs";

		#endregion Constantes

		#region Champs privés

		/// <summary>
		/// Contexte de l'objet
		/// </summary>
		private ComponentModel.ObjectContext _objetContexte;

		#endregion Champs privés

		#region Méthodes protégées

		/// <inheritdoc />
		/// <summary>
		/// Retour en provenance du monde natif.
		/// </summary>
		/// <param name="sender">L'objet émetteur de l'évenement.</param>
		/// <param name="e">Les données de l'événement.</param>
		protected override void CallFromNativeWorld(object sender, ComponentModel.CallBackEventArgs e)
		{
			// Command names are compared with the current culture; a native command matching
			// neither constant is ignored and leaves the result and business result untouched.
			if (string.Compare(e.Command, CST_COMMAND_SELECTION_DROITS_MODULESAPP, StringComparison.CurrentCulture) == 0)
			{
				SelectionnerListeModulesApplicatifs(e);
			}
			else if (string.Compare(e.Command, CST_COMMAND_OBTENIR_DROITS_MODULESAPP, StringComparison.CurrentCulture) == 0)
			{
				ObtenirDroitsModuleApplicatif(e);
			}
		}

		#endregion Méthodes protégées

		#region Méthodes privées

		/// <summary>
		/// Sélection d'une liste de modules
		/// </summary>
		/// <param name="callbackEvent">Résultat du callback venant de l'appel</param>
		private static void SelectionnerListeModulesApplicatifs(ComponentModel.CallBackEventArgs callbackEvent)
		{
			// The instance built here is replaced on the next line by the one from CreateHelper,
			// so only that one is configured and shown.
			var lookupHelper = new LookupHelper();
			lookupHelper = LookupHelper.CreateHelper();
			lookupHelper.KindId = "ModuleApplicatifCOLookupKind";
			lookupHelper.IsMultiSelection = true;
			var serviceResult = new BusinessResult();

			var listeModulesApplicatifs = new ListeModulesApplicatifsInterop();
			// With no arguments the lookup opens with nothing preselected; otherwise the codes
			// received from the native side become the initial selection.
			if (!callbackEvent.Arguments.IsNullOrEmpty())
			{
				SoapFormater.DeserializeString(callbackEvent.Arguments, out listeModulesApplicatifs);
				if (!listeModulesApplicatifs.Items.IsNullOrEmpty())
				{
					lookupHelper.SelectedKeys = listeModulesApplicatifs.Items.Select(module => module.Code).ToList();
				}
			}

			// Show blocks until the user closes the lookup; its return is cast to a list of codes,
			// and PreparerRetour enumerates that list, so the cast must succeed.
			var selectedItems = lookupHelper.Show();

			callbackEvent.Result = PreparerRetour(selectedItems as IList<string>);
			// This business result is always empty, so the native side sees success whatever the
			// user chose.
			callbackEvent.BusinessResult = serviceResult;
		}

		/// <summary>
		/// Préparation du retour de la méthode SelectionnerListeModulesApplicatifs
		/// </summary>
		/// <param name="listeCodesModules">Liste des codes des modules à retourner</param>
		/// <returns>Une chaîne représentant les modules sélectionnés.</returns>
		private static string PreparerRetour(IList<string> listeCodesModules)
		{
			var listeModulesApplicatifs = new ListeModulesApplicatifsInterop();
			listeModulesApplicatifs.Items = new List<ModuleApplicatifInterop>();
			// Only the code is sent back; the label stays empty, unlike the list built for
			// ObtenirListeModulesApplicatifs.
			foreach (var codeModule in listeCodesModules)
			{
				listeModulesApplicatifs.Items.Add(new ModuleApplicatifInterop { Code = codeModule });
			}

			return SoapFormater.Serialize(listeModulesApplicatifs);
		}

		/// <summary>
		/// Préparation du retour de la méthode ObtenirModulesApplicatifs
		/// </summary>
		/// <param name="listeModules">Liste des modules à transférer</param>
		/// <returns>Une chaîne représentant les modules applicatifs.</returns>
		private static string PreparerRetour(IEnumerable<CFGIP.General.Parametres.Droits.ModuleApplicatif> listeModules)
		{
			var listeModulesApplicatifs = new ListeModulesApplicatifsInterop();
			listeModulesApplicatifs.Items = new List<ModuleApplicatifInterop>();
			foreach (var module in listeModules)
			{
				listeModulesApplicatifs.Items.Add(new ModuleApplicatifInterop { Code = module.Code, Libelle = module.Libelle });
			}

			return SoapFormater.Serialize(listeModulesApplicatifs);
		}

		/// <summary>
		/// Obtenir la liste des droits liés au module applicatif
		/// </summary>
		/// <param name="callbackEvent">paramètre de réception</param>
		private void ObtenirDroitsModuleApplicatif(ComponentModel.CallBackEventArgs callbackEvent)
		{
			var userResult = new BusinessResult();
			var resultModules = ModuleApplicatifCODataProvider.GetEntities();
			userResult.Merge(resultModules);

			// On failure no result string is set, and the native side has to read the errors from
			// the business result.
			if (userResult.IsSuccess)
			{
				callbackEvent.Result = PreparerRetour(resultModules.Value);
			}

			callbackEvent.BusinessResult = userResult;
		}
		#endregion Méthodes privées

		#region Déclarations, descriptions et propriétés

		/// <summary>
		/// Le contexte pour l'instanciation des objets
		/// </summary>
		private ComponentModel.ObjectContext ObjetContexte
		{
			get
			{
				// Created lazily once and reused, so every provider lookup goes through the same
				// object context.
				if (_objetContexte == null)
				{
					_objetContexte = new ComponentModel.ObjectContext();
				}

				return _objetContexte;
			}
		}

		/// <summary>
		/// Provider des modules applicatifs
		/// </summary>
		private ModuleApplicatifCODataProvider ModuleApplicatifCODataProvider
		{
			get
			{
				return ObjetContexte.InstanceFor<ModuleApplicatifCODataProvider>(ModuleApplicatifCODataProvider.Description);
			}
		}
		#endregion Déclarations, descriptions et propriétés
	}
}
