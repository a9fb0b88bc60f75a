namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Interface du service ReleveBancaireTamponStreamingTransfPSService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireTamponStreamingTransfPSService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Récupérer les relevés bancaires du tampon à partir du compte bancaire
        /// </summary>
        /// <param name="compteBancaire">compte bancaire</param>
        /// <param name="dossierId">dossier</param>
        /// <param name="deviseParDefaut">la devise par defaut</param>
        /// <param name="compteId">identifiant du compte</param>
		/// <param name="inclureDossierCopie">Indique si les relevés bancaires tampon du dossier copié doivent être inclus</param>
		/// <returns>la liste de relevés bancaires</returns>
		[System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, string deviseParDefaut, System.Guid compteId, bool inclureDossierCopie);

        /// <summary>
        /// Fonction permettant de charger les relevés bancaires du tampon par identifiant
        /// </summary>
        /// <param name="cptReleveBancaire">Objet contient les critères de recherche d'un relevé bancaire</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="deviseParDefaut">devise du réf tiers</param>
        /// <returns>la liste de relevés bancaires</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParIdentifiant(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire cptReleveBancaire, System.Guid dossierId, string deviseParDefaut);
   
        /// <summary>
        /// Ajoute le contenu du dico compte relevé bancaire tampon en valeur temp
        /// </summary>
        /// <param name="dicoCompteReleveBancaireTampon">Dico sur les relevés bancaires dossiers</param>
        /// <returns>Le résultat du traitement</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterDicoCompteReleveBancaireTampon(System.Collections.Generic.Dictionary<Lanlavik.CFGIP.General.Tiers.CompteBancaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> dicoCompteReleveBancaireTampon);
    
        /// <summary>
        /// Fonction permettant de charger le compte bancaire tampon
        /// </summary>
        /// <param name="compteBancaire">compte bancaire</param>
        /// <returns>le compte bancaire avec les informations de devise</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);
    }
}
