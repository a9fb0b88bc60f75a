namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Interface du service ReleveBancaireTamponTransfPS
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireTamponTransfPSService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Fonction permettant de supprimer une liste de relevés bancaires tampon 
        /// </summary>
        /// <param name="listeReleveBancaireId">Liste de identifiants des relevés bancaires tampon à supprimer</param>
        /// <returns>résultat d'execution </returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeReleveBancaireId);

        /// <summary>
        /// Fonction permettant supprimer une liste des opérations de relevés bancaires tampon
        /// </summary>
        /// <param name="listeOperationReleveBancaireId">liste d'identifiants des opérations de relevés bancaires à supprimer</param>
        /// <returns>résultat d'execution </returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeOperationReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeOperationReleveBancaireId);

		/// <summary>
		/// Fonction permettant de modifier l'état des opérations de relevé bancaire tampon du compte bancaire 
		/// </summary>
		/// <param name="compteBancaire">le compte bancaire</param>
		/// <param name="dossierId">le dossier</param>
		/// <param name="etat">la nouvelle état des opérations</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat);

		/// <summary>
		/// Fonction permettant de modifier l'état des opérations de relevé bancaire tampon de la liste reçue 
		/// </summary>
		/// <param name="listeOperationReleveBancaire">la nouvelle liste des opérations de relevé bancaire</param>
		/// <param name="etat">la nouvelle état des opérations</param>
		/// <returns>Le résultat du traitement</returns>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireTampon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.OperationReleveBancaire> listeOperationReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat);
	}
}
