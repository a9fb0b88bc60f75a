#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
	[System.ServiceModel.ServiceContractAttribute(Name = "IRapprochementService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IRapprochementServiceDynamic_ForWCF
	{
    /// <summary>
    /// Takes the movement id first and the dossier id second, the reverse of the other operations
    /// here, so positional callers must keep that order. The result is a nullable DateTime rather
    /// than a bool, so callers must handle a result holding no date.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EstMouvementLieARapprochementTva")]
    Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> EstMouvementLieARapprochementTva(System.Guid idMouvement, System.Guid idDossier);
    
    /// <summary>
    /// Méthode pour supprimer les rapprochements à partir d'un id declaration TVA
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="declarationTVAId"></param>
    [System.ServiceModel.OperationContractAttribute(Name = "SupprimerRapprochementsTVA")]
    Lanlavik.Data.BusinessResult SupprimerRapprochementsTVA(System.Guid dossierId, System.Guid declarationTVAId);
    
    /// <summary>
    /// Méthode pour supprimer un rapprochement TVA
    /// </summary>
    /// <param name="idDossier"></param>
    /// <param name="listeMouvementId"></param>
    [System.ServiceModel.OperationContractAttribute(Name = "SupprimerRapprochementTVA")]
    Lanlavik.Data.BusinessResult SupprimerRapprochementTVA(System.Guid idDossier, System.Collections.Generic.List<System.Guid> listeMouvementId);

    /// <summary>
    /// Méthode pour modifier un solde calculé de rapprochement
    /// </summary>
    /// <param name="listeRapprochement"></param>
    [System.ServiceModel.OperationContractAttribute(Name = "ModifierSoldeCalculeRapprochement")]
    Lanlavik.Data.BusinessResult ModifierSoldeCalculeRapprochement(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement> listeRapprochement);
    
    /// <summary>
    /// Same load as ChargerListePointage below, narrowed by an IntervalDate on the consultation
    /// date.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListePointageParDateConsultation")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement>> ChargerListePointageParDateConsultation(System.Guid dossierId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate intervalleDateConsultation);

    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListePointage")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement>> ChargerListePointage(System.Guid dossierId, System.Guid compteId);

    /// <summary>
    /// Takes a list of movement ids and returns a list of Guid, so many movements are checked in
    /// one call rather than one call per movement.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeIdMouvementPointe")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdMouvementPointe(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId);
    
    /// <summary>
    /// Méthode pour supprimer un pointage
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="compteId"></param>
    /// <param name="rapprochementId"></param>
    /// <param name="dateRapprochement"></param>
    [System.ServiceModel.OperationContractAttribute(Name = "SupprimerPointage")]
    Lanlavik.Data.BusinessResult SupprimerPointage(System.Guid dossierId, System.Nullable<System.Guid> compteId, System.Guid rapprochementId, System.DateTime dateRapprochement);
    
    /// <summary>
    /// Méthode pour modifier un pointage
    /// </summary>
    /// <param name="rapprochement"></param>
    [System.ServiceModel.OperationContractAttribute(Name = "ModifierPointage")]
    Lanlavik.Data.BusinessResult ModifierPointage(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement rapprochement);
    
    /// <summary>
    /// compteId and datePointage are nullable, so a call for one movement may carry no account or
    /// no date.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ModifierPointageTva")]
    Lanlavik.Data.BusinessResult ModifierPointageTva(System.Guid dossierId, System.Guid mouvementId, System.Nullable<System.Guid> compteId, System.Nullable<System.DateTime> datePointage);

    /// <summary>
    /// Sends the Rapprochement together with two Guid lists, newly pointed movements and movements
    /// to remove, so additions and removals go in one call. Unlike the header-only save below, it
    /// returns a bool.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPointage")]
    Lanlavik.Data.BusinessResult<bool> EnregistrerPointage(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement rapprochement, System.Collections.Generic.List<System.Guid> listeNouveauMvtPointeId, System.Collections.Generic.List<System.Guid> listeMvtASupprimerId);
    
    /// <summary>
    /// Takes only the Rapprochement, with no movement lists.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPointageEntete")]
    Lanlavik.Data.BusinessResult EnregistrerPointageEntete(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement rapprochement);
	}
}
