using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	/// <summary>
	/// Une classse qui permet de manipuler les préférences et les services liés pour un poste.
	/// </summary>
	/// <typeparam name="TPreferenceValeur">La classe contenant les valeurs de notre type de préférence en cours</typeparam>
	/// <typeparam name="TPreferenceAttribut">L'attribut de notre type de préférence</typeparam>
	/// <typeparam name="TPreferenceEnum">L'enumeration regroupant les constantes de notre type de préférence</typeparam>
	public abstract class PreferencePosteDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
        : PreferenceStringDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
		where TSelf : PreferencePosteDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
		where TPreferenceValeur : class, new()
		where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
		where TPreferenceEnum : struct
	{

        #region Méthodes redéfinies
		/// <summary>
		/// Permet de redéfinir au niveau du service lors de l'instanciation de la classe le mode de fonctionnement des préférences
		/// </summary>
		protected override ModeFonctionnementPreference ModeFonctionnement { get { return ModeFonctionnementPreference.Poste; } }
		#endregion
		#region Méthodes
        /// <summary>
        /// Charge la synthèse des préférences pour le poste courant
        /// </summary>
        /// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
        public Data.BusinessResult<TPreferenceValeur> ChargerSynthese()
        {
            // The current workstation is the one TransfPSPrefRules.IdentifiantPrefPoste names.
            return ChargerSynthese(TransfPSPrefRules.IdentifiantPrefPoste);
        }

        /// <summary>
        /// Charge la synthèse des préférences pour un poste.
        /// </summary>
        /// <param name="nomPoste">Identifiant du poste concerné.</param>
        /// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
        public Data.BusinessResult<TPreferenceValeur> ChargerSynthese(string nomPoste)
        {
           return ChargerSynthese(nomPoste, null);
            
        }

        /// <summary>
        /// Charge la synthèse des préférences pour un poste.
        /// </summary>
        /// <param name="nomPoste">Identifiant du poste concerné.</param>
        /// <param name="idMasque">Identifiant du masque concerné.</param>
        /// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
        public Data.BusinessResult<TPreferenceValeur> ChargerSynthese(string nomPoste, Int32? idMasque)
        {
            var result = (Data.BusinessResult<TPreferenceValeur>)null;
            // Workstation preferences do not depend on a file, so the context is built with an
            // empty id and is never read from a file.
            var resultatContexte = ObtenirContexte(System.Guid.Empty);
            // A failed context gives a null value with the context messages.
            if (resultatContexte.IsSuccess && resultatContexte.Value != null)
            {
                result = ChargerSynthese(resultatContexte.Value, nomPoste, idMasque);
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
