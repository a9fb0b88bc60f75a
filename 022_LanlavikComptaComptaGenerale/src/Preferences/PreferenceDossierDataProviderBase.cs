using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	/// <summary>
	/// Une classe qui permet de manipuler les préférences et les services liés pour un dossier.
	/// </summary>
	/// <typeparam name="TSelf">Le type de la classe dérivée</typeparam>
	/// <typeparam name="TPreferenceValeur">La classe contenant les valeurs de notre type de préférence en cours</typeparam>
	/// <typeparam name="TPreferenceAttribut">L'attribut de notre type de préférence</typeparam>
	/// <typeparam name="TPreferenceEnum">L'enumeration regroupant les constantes de notre type de préférence</typeparam>
	public abstract class PreferenceDossierDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
        : PreferenceGuidDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
		where TSelf : PreferenceDossierDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
		where TPreferenceValeur : class, new()
		where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
		where TPreferenceEnum : struct
	{
		#region Méthodes redéfinies

		/// <summary>
		/// Permet de redéfinir au niveau du service lors de l'instanciation de la classe le mode de fonctionnement des préférences
		/// </summary>
		protected sealed override ModeFonctionnementPreference ModeFonctionnement { get { return ModeFonctionnementPreference.Dossier; } }

		#endregion

		#region Méthodes
      
        /// <summary>
        /// Charge la synthèse des préférences pour l'id de dossier demandé.
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier concerné.</param>
        /// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
		public Data.BusinessResult<TPreferenceValeur> ChargerSynthese(Guid idDossier)
		{
			// With no mask, the synthesis is the minimal one.
			return ChargerSynthese(idDossier, null);
		}

		/// <summary>
		/// Charge la synthèse des préférences pour l'id de dossier demandé.
		/// </summary>
		/// <param name="idDossier">Identifiant du dossier concerné.</param>
		/// <param name="idMasque">Identifiant du masque concerné. Null s'il s'agit d'une synthèse minimale.</param>
		/// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
		public Data.BusinessResult<TPreferenceValeur> ChargerSynthese(Guid idDossier, Int32? idMasque)
		{
			var result = (Data.BusinessResult<TPreferenceValeur>) null;
			// The file id serves both to build the context and as the concept id of the synthesis.
			var resultatContexte = ObtenirContexte(idDossier);
			// Without a context no synthesis is loaded; the result holds only the context messages
			// and a null value.
			if (resultatContexte.IsSuccess && resultatContexte.Value != null)
			{
				result = ChargerSynthese(resultatContexte.Value, idDossier, idMasque);
			}
			else
			{
				result = new Data.BusinessResult<TPreferenceValeur>();
				result.Merge(resultatContexte);				
			}
			return result;
		}
		#endregion
	}
}
