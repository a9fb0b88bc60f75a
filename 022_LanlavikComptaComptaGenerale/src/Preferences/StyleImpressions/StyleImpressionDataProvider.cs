/*
 * Holds an application-scoped cache of print styles for one folder at a time, reloading the whole
 * list from IStyleImpressionService when the requested folder id differs from the one recorded in
 * _dossierEnCacheId. ChargerListeStyle fills the cache and records that id, and
 * ObtenirStyleParCode calls it first when the folder changes. SupprimerStyle and EnregistrerStyle
 * call the service, then adjust the cache by style code. ObtenirStyleApresSuppression reads the
 * cached codes to choose a neighbour of a deleted code.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
	public class StyleImpressionDataProvider: BusinessDataProviderBase
	{
		#region membres et accesseurs

		/// <summary>
		/// Cache keyed by style code. It holds a single folder's list because ChargerListeStyle
		/// clears it before each successful reload.
		/// </summary>
		private static readonly CacheDescription<string, StyleImpression> _styleImpressionDescription = new CacheDescription<string, StyleImpression>(ComponentModel.ObjectScope.Application);
		public static readonly BusinessDataProviderDescription<StyleImpressionDataProvider> DefaultDescription = new BusinessDataProviderDescription<StyleImpressionDataProvider>(ComponentModel.ObjectScope.Application);

		protected Cache<string, StyleImpression> StyleImpressionCache
		{
			get { return InstanceFor<Cache<string, StyleImpression>>(_styleImpressionDescription); }
		}

        /// <summary>
        /// Folder whose styles are currently cached. It is null until the first successful load,
        /// and a null or empty value forces a reload.
        /// </summary>
        private Guid? _dossierEnCacheId;

		#endregion

		#region méthodes publiques

		/// <summary>
		/// Permet d'obtenir la liste complète des styles
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="estUniquementStyleDossier">Spécifie si on ne souhaite récupérer que la liste des styles du dossier</param>
		/// <returns>Retourne la liste des styles d'impression</returns>
		public BusinessResult<List<StyleImpression>> ChargerListeStyle(Guid dossierId, bool estUniquementStyleDossier)
		{
			var result = new BusinessResult<List<StyleImpression>>();
			// object.Equals boxes both Guid values, so the same id held in the nullable field
			// compares equal and skips the service call.
			if (_dossierEnCacheId == null || GuidHelper.IsNullOrEmpty(_dossierEnCacheId.Value) || !object.Equals(dossierId, _dossierEnCacheId))
			{
				result = ServiceProviderHelper<IStyleImpressionService>.Instance.ObtenirListeStyle(dossierId);
				if(result.IsSuccess)
				{
					// On a failed call the old cache and folder id are kept, and result carries
					// the service messages.
					StyleImpressionCache.Clear();
					StyleImpressionCache.Add(result.Value);
					_dossierEnCacheId = dossierId;
				}
			}
			else
			{
				// On a cache hit, Value holds every cached style; the filter below may narrow it.
				result.Value = StyleImpressionCache.Values.ToList();
			}

			if(estUniquementStyleDossier)
			{
				// Filters the cache rather than the service result. After a failed reload it still
				// holds the previous folder's styles, and only those whose DossierId equals
				// dossierId remain.
				var returnValue = StyleImpressionCache.Values.Where(style => Equals(style.DossierId, dossierId)).ToList();
				result.Value = returnValue;
			}

			return result;
		}

		/// <summary>
		/// Permet de charger un style d'impression
		/// </summary>
		/// <param name="code">Code du style</param>
		/// <param name="dossierId">Id du dossier</param>
		/// <returns>Retourne le style d'impression associé au code</returns>
		public  BusinessResult<StyleImpression> ObtenirStyleParCode(string code, Guid dossierId)
		{
			var resultatChargementStyle = new BusinessResult<StyleImpression>();
			// Same staleness test as ChargerListeStyle. Merging keeps any load errors in the
			// returned messages.
			if (_dossierEnCacheId == null ||GuidHelper.IsNullOrEmpty(_dossierEnCacheId.Value) || !object.Equals(dossierId, _dossierEnCacheId))
			{
				resultatChargementStyle.Merge(ChargerListeStyle(dossierId, false));
			}

			StyleImpression styleImpression;
			// An unknown code leaves Value null without adding an error message.
			if (StyleImpressionCache.TryGetByTechnicalKey(code, out styleImpression))
			{
				resultatChargementStyle.Value = styleImpression;
			}
			return resultatChargementStyle;
		}

		/// <summary>
		/// Permet de supprimer un style
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="code">Code du style</param>
		/// <returns>Retourne le résultat de l'opération</returns>
		public BusinessResult SupprimerStyle(Guid dossierId, string code)
		{
			var resultat = ServiceProviderHelper<IStyleImpressionService>.Instance.SupprimerStyle(code, dossierId);
			if(resultat.IsSuccess)
			{
				// The cache is touched only after the service reports success.
				StyleImpressionCache.RemoveByTechnicalKey(code);
			}
			return resultat;
		}
		/// <summary>
		/// Permet d'enregistrer un style d'impression
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="style">Style d'impression à enregistrer</param>
		/// <returns>Retourne le résultat de l'opération</returns>
		public BusinessResult EnregistrerStyle(Guid dossierId, StyleImpression style)
		{
			// A blank code or label throws before any service call.
			if(string.IsNullOrWhiteSpace(style.Code) || string.IsNullOrWhiteSpace(style.Libelle))
			{
				throw new ArgumentException("ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.DonneesSvgManquante");
			}

			// An identifier with an empty PerimetreId is sent as null. The footer identifier below
			// gets the same treatment.
			if(style.IdentifiantFormeHautDocument == null || GuidHelper.IsNullOrEmpty(style.IdentifiantFormeHautDocument.PerimetreId))
			{
				style.IdentifiantFormeHautDocument = null;
			}

			if (style.IdentifiantFormeBasDocument == null || GuidHelper.IsNullOrEmpty(style.IdentifiantFormeBasDocument.PerimetreId))
			{
				style.IdentifiantFormeBasDocument = null;
			}

			var resultat = ServiceProviderHelper<IStyleImpressionService>.Instance.EnregistrerModifierStyle(style, dossierId);
			
			StyleImpression chargementStyle;
			// Only a code not yet cached is added, stamped with the target folder. An entry
			// already cached under that code is left as it was.
			if(resultat.IsSuccess && !StyleImpressionCache.TryGetByTechnicalKey(style.Code, out chargementStyle))
			{
				style.DossierId = dossierId;
				StyleImpressionCache.Add(style);
			}
			return resultat;
		}


		/// <summary>
		/// Looks among this folder's cached codes for one beside the given code, trying Previous
		/// first and then Next. A blank result from both becomes null.
		/// </summary>
		public string ObtenirStyleApresSuppression(string code, Guid dossierId)
		{
			var styles = StyleImpressionCache.Values.Where(style => Equals(style.DossierId, dossierId)).ToList();
			var clefsstyle = new List<string>();
			foreach(var style in styles)
			{
				clefsstyle.Add(style.Code);
			}
			var pros = clefsstyle.Previous((clef) => String.Equals(clef, code));
			if(string.IsNullOrWhiteSpace(pros))
			{
				pros = clefsstyle.Next((clef) => String.Equals(clef, code));
				if(string.IsNullOrWhiteSpace(pros))
				{
					pros = null;
				}
			}
			return pros;
		}
		#endregion
	}
}
