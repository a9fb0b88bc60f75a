using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	/// <summary>
	/// Une classe qui permet de manipuler les préférences et les services liés pour un utilisateur.
	/// </summary>
	/// <typeparam name="TSelf">Le type de la classe dérivée</typeparam>
	/// <typeparam name="TPreferenceValeur">La classe contenant les valeurs de notre type de préférence en cours</typeparam>
	/// <typeparam name="TPreferenceAttribut">L'attribut de notre type de préférence</typeparam>
	/// <typeparam name="TPreferenceEnum">L'enumeration regroupant les constantes de notre type de préférence</typeparam>
	public abstract class PreferenceUtilisateurDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
		: PreferenceGuidDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>
		where TSelf : PreferenceUtilisateurDataProviderBase<TSelf, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
		where TPreferenceValeur : class, new()
		where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
		where TPreferenceEnum : struct
	{
		#region Méthodes redéfinies

		/// <summary>
		/// Permet de redéfinir au niveau du service lors de l'instanciation de la classe le mode de fonctionnement des préférences
		/// </summary>
		protected sealed override ModeFonctionnementPreference ModeFonctionnement { get { return ModeFonctionnementPreference.Utilisateur; } }
		#endregion
		#region Méthodes

		/// <summary>
		/// Charge la synthèse des préférences pour l'id de l'utilisateur concerné.
		/// </summary>
		/// <param name="idDossierCourant">L'Id du Dossier Courant</param>
        /// <param name="idUtilisateur">Identifiant de l'utilisateur concerné.</param>
		/// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
        public Data.BusinessResult<TPreferenceValeur> ChargerSynthese(Guid idDossierCourant, Guid idUtilisateur)
        {
            return ChargerSynthese(idDossierCourant, idUtilisateur, null);
        }

        /// <summary>
        /// Charge la synthèse des préférences pour l'id de l'utilisateur concerné.
        /// </summary>
        /// <param name="idDossierCourant">L'Id du Dossier Courant</param>
        /// <param name="idUtilisateur">Identifiant de l'utilisateur concerné.</param>
        /// <param name="idMasque">Identifiant du masque concerné.</param>
        /// <returns>La synthèse de préférences demandée (null en échec) et les messages résultant de l'opération.</returns>
        public Data.BusinessResult<TPreferenceValeur> ChargerSynthese(Guid idDossierCourant, Guid idUtilisateur, Int32? idMasque)
        {
			var result = (Data.BusinessResult<TPreferenceValeur>) null;
            // The context comes from the current file, while the concept id of the synthesis is
            // the user.
            var resultatContexte = ObtenirContexte(idDossierCourant);
            // Without a context the result carries its messages and a null value.
            if (resultatContexte.IsSuccess && resultatContexte.Value != null)
            {
                result = ChargerSynthese(resultatContexte.Value, idUtilisateur, idMasque);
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
