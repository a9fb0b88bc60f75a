using System;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>Interface du service IPreferenceValeurService.</summary>
    /// <typeparam name="TPreferenceValeur">Type de l'entité.</typeparam>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPreferenceValeurService<TPreferenceValeur> where TPreferenceValeur : class
    {
        /// <summary>Charge un agrégat d'une préférence pour un identifiant de concept.</summary>
        /// <param name="contexte">Contexte des préférences à charger.</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <returns>
        /// Retourne un agrégat de préférences contenant une propriété indiquant le type de valeur Utilisateur (MetierSansMasque, DossierSansMasque, exceptionnelle etc)
        /// Ainsi que la préférence valeur.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
        BusinessResult<AggregatPreferenceValeur<TPreferenceValeur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept);

        /// <summary>Charge un agrégat d'une préférence collection pour un identifiant de concept et un identifiant de masque.</summary>
        /// <param name="contexte">Contexte des préférences à charger.</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>
        /// Retourne un agrégat de préférences contenant une propriété indiquant le type de valeur Utilisateur (MetierSansMasque, DossierSansMasque, exceptionnelle etc)
        /// Ainsi que la préférence valeur.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        BusinessResult<AggregatPreferenceValeur<TPreferenceValeur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);

        /// <summary>Charge la synthése d'une préférence pour un identifiant de concept.</summary>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <returns>
        /// Retourne une préférences valeur.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(Guid idConcept);

        /// <summary>Charge la synthése d'une préférence pour un identifiant de concept collection et un idMasque.</summary>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>
        /// Retourne une préférences valeur.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque);

        /// <summary>Charge la synthése d'une préférence pour des données de contexte.</summary>
        /// <param name="contexte">Contexte des préférences à charger.</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <returns>
        /// Retourne une préférences valeur.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept);

        /// <summary>Charge la synthése d'une préférence pour des données de contexte et un idMasque.</summary>
        /// <param name="contexte">Contexte des préférences à charger.</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <returns>
        /// Retourne une préférences valeur.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);

        /// <summary>Enregistre une préférence en base.</summary>
        /// <param name="contexte">Contexte des préférences à charger.</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <param name="entite">Entité préférence à enregistrer.</param>
        /// <returns>
        /// Résultat de l'enregistrement.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, TPreferenceValeur entite);

        /// <summary>Enregistre une préférence collection en base.</summary>
        /// <param name="contexte">Contexte des préférences à charger.</param>
        /// <param name="idConcept">Identifiant du concept associé à la préférence.</param>
        /// <param name="idMasque">Identifiant du masque.</param>
        /// <param name="entite">Entité préférence à enregistrer.</param>
        /// <returns>
        /// Résultat de l'enregistrement.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, TPreferenceValeur entite);
    }
}
