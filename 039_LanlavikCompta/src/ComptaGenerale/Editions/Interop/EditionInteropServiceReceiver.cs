using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Interop;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
	/// <summary>
	/// Receveur des services d'édition inter processus (communication native to .net).
	/// </summary>
	public class EditionInteropServiceReceiver : CONativeObjectBase
	{
		#region Méthodes
		
		/// <summary>
		/// Traitement des données en provenance du monde natif.
		/// </summary>
		/// <param name="sender">L'objet émetteur de l'évenement.</param>
		/// <param name="e">Les données de l'événement.</param>
		protected override void CallFromNativeWorld(object sender, ComponentModel.CallBackEventArgs e)
		{
			// Starts from an empty result so that commands which set no result, or unknown
			// commands, still return an empty string.
			e.Result = string.Empty;

			// Equals here is ordinal and case sensitive, unlike the culture comparison used by the
			// module receiver.
			if (e.Command.Equals(AppelInteropObtenirDateSituationEdition))
			{
				e.Result = ObtenirDateSituationEdition();
			}
			else if (e.Command.Equals(AppelInteropObtenirLibellesAbregesTypeReglement))
			{
				e.Result = ObtenirLibellesAbregesTypeReglements();
			}
			else if (e.Command.Equals(AppelInteropObtenirCodeEtalonPersonnalisationMesEditions))
			{
				e.Result = ObtenirCodeEtalonPersonnalisationMesEditions(e);
			}
			else if (e.Command.Equals(AppelInteropValoriserNumeroVisaFiscal))
			{
				ValoriserNumeroVisaFiscal(e);
			}
            else if (e.Command.Equals(AppelInteropEnvoyerLogEdition))
            {
                EnvoyerLogEdition(e);
            }
        }

        /// <summary>
        /// Valoriser le NumeroVisaFiscal
        /// </summary>
        /// <param name="e">Les données de l'événement.</param>
        private static void ValoriserNumeroVisaFiscal(ComponentModel.CallBackEventArgs e)
		{
			var userResult = new BusinessResult<string>();

			ParamVisaFiscal param;
			// The arguments are deserialized outside the try block, so a malformed payload or a
			// null param is not turned into an ErreurInattendue error.
			SoapFormater.DeserializeString(e.Arguments, out param);

			try
			{
				var queryResult = ServiceProvider.Instance.GetService<IClientsServiceV1>().CalculNumeroAttestation(ExternalServicesHelper.ExternalContextV1, Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, param.DtFinExercice);
				userResult.Merge(queryResult.CreateFrom(Lanlavik.Compta.External.Common.COSimpleBusinessResultV2.Erreur));
			}
			catch (Exception exception)
			{
				// Service failures are reported as a business error with the exception message
				// instead of propagating to the native caller.
				userResult.AddError(COBusinessErrorKinds.ErreurInattendue, exception.Message);
			}

			e.BusinessResult = userResult;
		}

		/// <summary>
		/// Obtenir Code Etalon personnalisation des états pour le dossier courant
		/// </summary>
		/// <param name="e">Les données de l'événement.</param>
		private static string ObtenirCodeEtalonPersonnalisationMesEditions(ComponentModel.CallBackEventArgs e)
		{
			var userResult = new BusinessResult();

			var objetContexte = new Lanlavik.ComponentModel.ObjectContext();
			var serviceResult = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeLienDossierEtalon(UIContextBase<EntreeComptaUIContext>.GetContext(objetContexte).DossierId);
			userResult.Merge(serviceResult);

			var codeEtalon = "";
			// Only the first valid link for the personalisation role is used; with none, an empty
			// code is returned alongside the merged service result.
			if (serviceResult.IsSuccess && !serviceResult.Value.IsNullOrEmpty())
			{
				var listeLienDossierEtalon = DossierEtalonRules.DonnerListeLienDossierEtalonValide(serviceResult.Value, Administrations.Enumerations.RoleEtalon.ModifierPersonnalisationEtalonMesEditions);

				if (!listeLienDossierEtalon.IsNullOrEmpty())
				{
					codeEtalon = listeLienDossierEtalon[0].DossierEtalonCode;
				}
			}

			e.BusinessResult = userResult;
			return codeEtalon;
		}

		/// <summary>
		/// Obtenir les libelles abrégés des types de règlements.
		/// </summary>
		/// <returns>Les libelles abrégés des types de règlements.</returns>
		private static string ObtenirLibellesAbregesTypeReglements()
		{
			var libelleTypeReglementInteropEntityCollectionContainer = new LibelleTypeReglementInteropEntityCollectionContainer();
			libelleTypeReglementInteropEntityCollectionContainer.Items = new List<LibelleTypeReglementInteropEntity>();
			// One entry per TypeReglement value, with its numeric value and abbreviated label, so
			// the native side can map values to labels.
			foreach (TypeReglement value in Enum.GetValues(typeof(TypeReglement)))
			{
				var entityItem = new LibelleTypeReglementInteropEntity();
				entityItem.Value = value.GetNumericValue();
				entityItem.Libelle = EditionRules.ObtientLibelleAbregeTypeReglement(value);
				libelleTypeReglementInteropEntityCollectionContainer.Items.Add(entityItem);
			}

			return SoapFormater.Serialize(libelleTypeReglementInteropEntityCollectionContainer);
		}

		/// <summary>
		///	Sérialise la date de situation en string
		/// </summary>
		/// <returns>La date de situation en string, "" si null.</returns>
		private string ObtenirDateSituationEdition()
		{
			System.Nullable<DateTime> valeurConservee = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation;
			if (valeurConservee.HasValue)
			{
				// Short date format follows the current culture, so the native side must parse it
				// with the same culture.
				return valeurConservee.Value.ToShortDateString();
			}

			// An empty string, not null, signals a missing situation date.
			return "";
		}

		/// <summary>
		/// Enregistre un log dans le journal des événements.
		/// </summary>
		/// <param name="e">Les données de l'événement.</param>
		private static void EnvoyerLogEdition(ComponentModel.CallBackEventArgs e)
		{
			// Telemetry must never break the report run: any error is only traced and the callback
			// returns normally.
			try
			{
				ParamsEditionInterop param;
				SoapFormater.DeserializeString(e.Arguments, out param);
				if (param != null)
				{
					LogToAppInsight(param);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Sauvegarde les logs dans AppInsights.
		/// </summary>
		/// <param name="paramsEtatEditionInterop">Paramètres à inclure dans AppInsights (si nulle , rien n'est envoyé).</param>
        private static void LogToAppInsight(ParamsEditionInterop paramsEtatEditionInterop)
        {
            if (paramsEtatEditionInterop is not null)
            {
                TraceEventParameters traceEventParameter = new TraceEventParameters();

                //Mappe automatiquement toutes les propriétés du paramètre dans un TraceEventParamters, sauf Items où on sérialise en JSON (autre ligne) parceque pour une édition on a 10+ paramètres
                foreach (PropertyInfo prop in paramsEtatEditionInterop.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Items is sent as a single JSON property so that a report with many
                    // parameters yields one property instead of many.
                    if (string.Equals(prop.Name, nameof(paramsEtatEditionInterop.Items)))
                    {
                        if (paramsEtatEditionInterop.Items is not null && paramsEtatEditionInterop.Items.Count > 0)
                        {
                            var sJsonItems = JsonSerializer.Serialize(paramsEtatEditionInterop.Items);
                            traceEventParameter.SetProperty(nameof(paramsEtatEditionInterop.Items), sJsonItems);
                        }
                    }
                    else
                    {
                        // A property whose value is null makes ToString throw; the caller's catch
                        // then drops the whole event.
                        traceEventParameter.SetProperty(prop.Name, prop.GetValue(paramsEtatEditionInterop).ToString());
                    }
                }

                Trace.TrackEvent(KEventName_ExecutionEdition, traceEventParameter);
            }
        }
		#endregion Méthodes
		
		#region Propriétés
		
		/// <summary>
		/// Le contexte pour l'instanciation des objets
		/// </summary>
		private ComponentModel.ObjectContext Context
		{
			get
			{
				if (_context == null)
				{
					_context = new ComponentModel.ObjectContext();
				}
				return _context;
			}
		}
		
		#endregion Propriétés
		
		#region Constantes locales
		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropObtenirDateSituationEdition = "ObtenirDateSituationEdition";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropObtenirLibellesAbregesTypeReglement = "ObtenirLibellesAbregesTypeReglement";

		/// <summary>
		/// Méthode de l'interop
		/// </summary>
		private const string AppelInteropObtenirCodeEtalonPersonnalisationMesEditions = "ObtenirCodeEtalonPersonnalisationMesEditions";

		private const string AppelInteropValoriserNumeroVisaFiscal = "ValoriserNumeroVisaFiscal";
        private const string AppelInteropEnvoyerLogEdition = "EnvoyerLogEdition";

		/// <summary>
		/// Nom de l'événement de trace d'exécution d'une édition.
		/// </summary>
		private const string KEventName_ExecutionEdition = "send_editionCO_service";

		#endregion
		
		#region Autres champs membre
		/// <summary>
		/// Le contexte pour l'instanciation des objets.
		/// </summary>
		private ComponentModel.ObjectContext _context;

		#endregion
	}
}
