namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Définit le contrat de service permettant de gérer le cycle de vie des couples concept / valeur de la famille de concept associée à <typeparamref name="TPreferenceValeur"/>.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IPreferenceValeurTransfertsService<TPreferenceValeur>
        where TPreferenceValeur : class
    {
        /// <summary>
        /// Retourner un aggrégat des couples concept / valeur à partir d'un contexte et de l'id du concept associé.
        /// </summary>
        /// <remarks>Utile dans le cas des concepts préno qui une valeur différente en fonction du logon courant.</remarks>
        /// <param name="contexte">Définit le contexte pour lequel on souhaite récupérer le couple.</param>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <returns>L'aggrégat des couples.</returns>
        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
        [AnonymousAccess]
        BusinessResult<AggregatPreferenceValeur<TPreferenceValeur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept);

        /// <summary>
        /// Retourner un aggrégat des couples concept / valeur à partir d'un contexte, de l'id du concept associé et d'un masque.
        /// </summary>
        /// <remarks>Utile dans le cas des concepts applicables par masque par exemple.</remarks>
        /// <param name="contexte">Définit le contexte pour lequel on souhaite récupérer le couple.</param>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <param name="idMasque">Id du masque.</param>
        /// <returns>L'aggrégat des couples.</returns>
        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        [AnonymousAccess]
        BusinessResult<AggregatPreferenceValeur<TPreferenceValeur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque);

        /// <summary>
        /// Retourner les valeurs de toutes les valeurs - quelque soit les contextes dans lequel elles ont été posées - associées au concept et à l'entité transmis.
        /// </summary>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <returns>La liste des valeurs des couples concepts / valeurs.</returns>
        [OperationContract(Name = "ChargerSynthesePreferenceValeur")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(string idConcept);

        /// <summary>
        /// Retourner les valeurs de toutes les valeurs - quelque soit les contextes dans lequel elles ont été posées - associées au concept, au masque et à l'entité transmis.
        /// </summary>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <param name="idMasque">Id du masque.</param>
        /// <returns>La liste des valeurs des couples concepts / valeurs.</returns>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(string idConcept, int? idMasque);

        /// <summary>
        /// Retourner les valeurs de toutes les valeurs - quelque soit les contextes dans lequel elles ont été posées - associées au concept, au contexte et à l'entité transmis.
        /// </summary>
        /// <param name="contexte">Définit le contexte pour lequel on souhaite récupérer le couple.</param>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <returns>La liste des valeurs des couples concepts / valeurs.</returns>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept);

        /// <summary>
        /// Retourner les valeurs de toutes les valeurs - quelque soit les contextes dans lequel elles ont été posées - associées au concept, au masque, au contexte et à l'entité transmis.
        /// </summary>
        /// <param name="contexte">Définit le contexte pour lequel on souhaite récupérer le couple.</param>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <param name="idMasque">Id du masque.</param>
        /// <returns>La liste des valeurs des couples concepts / valeurs.</returns>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        BusinessResult<TPreferenceValeur> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque);

        /// <summary>
        /// Enregistrer la valeur d'un concept à partir d'une entité associée.
        /// </summary>
        /// <param name="contexte">Définit le contexte pour lequel on souhaite récupérer le couple.</param>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <param name="entite">L'entité à enregistrer.</param>
        /// <returns>Résultat de l'opération.</returns>
        [OperationContract]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, TPreferenceValeur entite);

        /// <summary>
        /// Enregistrer la valeur d'un concept à partir d'une entité associée.
        /// </summary>
        /// <param name="contexte">Définit le contexte pour lequel on souhaite récupérer le couple.</param>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <param name="idMasque">Id du masque.</param>
        /// <param name="entite">L'entité à enregistrer.</param>
        /// <returns>Résultat de l'opération.</returns>
        [OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque, TPreferenceValeur entite);

        /// <summary>
        /// Retourner un contexte pour un concept et un masque donné.
        /// </summary>
        /// <param name="idConcept">L'id du concept dont on souhaite extraire la valeur associée.</param>
        /// <param name="idMasque">Id du masque.</param>
        /// <returns>Le contexte correspondant.</returns>
        [OperationContract]
        ContextePreference ObtenirContexte(string idConcept, int? idMasque = null);
    }
}
