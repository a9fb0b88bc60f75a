/*
 * Declares the WCF contract, published as IDossierService, for reading and maintaining accounting
 * dossiers. Clients load dossiers by id, code, company id or in lists, and read their dates,
 * versions, folders and mail settings. They also save parameters, passwords, trust keys and codes.
 * All operations but two return a BusinessResult or BusinessResult<T>, so the value and the
 * outcome arrive in one reply. Overloaded methods each carry an explicit operation Name, because
 * WCF requires every operation in a contract to have a unique name.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Migrations;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The Name given here, not the interface name, is the contract name clients see. Renaming the
    /// interface leaves the wire contract unchanged, while changing Name breaks it.
    /// </summary>
    [Lanlavik.ServiceModel.StandardFaults()]
    [System.ServiceModel.ServiceContractAttribute(Name="IDossierService")]
    public interface IDossierServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Nothing is returned directly, so the outcome of saving the sync parameters reaches the
        /// caller only through the out BusinessResult. It is still a request-reply call, unlike the
        /// one-way operation further down.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void EnregistrerDossierCompta(Lanlavik.Compta.Common.ParametresSynchroDossier parametresSynchroDossier, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult NettoyerListeEtablissement(System.Collections.Generic.List<System.Guid> listeEntrepriseId);
        
        /// <summary>
        /// The three ChargerDossierParId overloads are published as ChargerDossierParId,
        /// ChargerDossierParId2 and ChargerDossierParId3. Adding another overload needs a new,
        /// unused Name, or WCF rejects the contract when it builds its description.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParId")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
        
        /// <summary>
        /// Same lookup with an extra erreurDossierInexistant flag. Keep its wire Name
        /// ChargerDossierParId2 stable, since clients bind to that name and not to the C#
        /// signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParId2")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);
        
        /// <summary>
        /// The third overload, published as ChargerDossierParId3, adds the
        /// estDateSauvegardeARecuperer flag on top of the second overload's parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParId3")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant, bool estDateSauvegardeARecuperer);
        
        /// <summary>
        /// Code-based lookup whose two overloads follow the same Name scheme, the second being
        /// published as ChargerDossierParCode2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParCode")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParCode2")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);
        
        /// <summary>
        /// The explicit Name is repeated on the first company-id overload, so both published names
        /// are stated rather than defaulted from the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParEntrepriseId")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerDossierParEntrepriseId2")]
        Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);
        
        /// <summary>
        /// Returns a dictionary from Guid to TypeDossierTransfert for the given company ids. The
        /// input is typed as IEnumerable, so the concrete collection a client sends must be one the
        /// serializer can handle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> LireEtatListeDossiers(System.Collections.Generic.IEnumerable<System.Guid> listeEntreprisesId);

        /// <summary>
        /// filtre is typed object, so whatever filter type a caller passes must be a known type to
        /// the serializer, otherwise the call fails during serialization.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<Dossier>> ListerDossiers(object filtre, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// One-way: the client does not wait for the service to process the message, gets no
        /// BusinessResult and sees no fault if the update fails. This is why the method must stay
        /// void.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void MettreAJourVersionDerniereManipulationDossier(int domaineId, System.Guid dossierId, System.Version versionDernierManipulationDossier);

        /// <summary>
        /// domaineId is nullable here, unlike every other operation in this contract that takes a
        /// domaineId, so callers may omit it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier> DonnerVersionsDossier(System.Nullable<int> domaineId, System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerDossierParam(System.Guid dossierId, DossierParam dossierParam);

        /// <summary>
        /// The dossier id is nullable, so the contract accepts a call with no id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Dossier> TrouveDossierEnBaseCompta(System.Nullable<System.Guid> dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDtModifDossier(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereReceptionDepuisCollaboratif(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDernierEnvoiVersCollaboratif(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossier(string codeDossier);

        /// <summary>
        /// The two id-based ObtenirRepertoireDossierParId overloads are published under different
        /// Names, with the second adding domaineId. The code-based ObtenirRepertoireDossier is a
        /// separate operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ObtenirRepertoireDossierParId")]
        Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute(Name="ObtenirRepertoireDossierParIdEtDomaine")]
        Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId, int domaineId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereSauvegardeAuto(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierDateDerniereSauvegardeAutomatique(string codeDossier, System.DateTime dateDerniereSauvegardeAutomatique);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExistePlusieursEntreprisesGCFacturantes();

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerNouveauMotDePasse(System.Guid dossierId, string nouveauMotDePasseChiffrer);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> DonnerIdParametreMailDossier(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<System.Guid>> DonnerListeIdParametreMailDossier();

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerParamMailDossier(System.Guid dossierId, System.Guid parametreId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DossierClientCollaboratif> ChargerDossierClientCollaboratif(System.Guid entrepriseTiersId, System.Nullable<System.Guid> utilisateurId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<Dossier>> ChargerListeDossierParId(List<System.Guid> listeId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerExerciceTravail(int domaineId, System.Guid dossierId, System.Nullable<System.Guid> exerciceTravailId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierDateModifDossier(System.Guid dossierId, System.Nullable<System.DateTime> dtModif);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DossierParamPlateformeIntermediation> ChargerParamDossierPlateforme(int domaineId, System.Guid dossierId);
        
        /// <summary>
        /// Both trust-key operations take domaineId and dossierId. The key itself travels as a
        /// plain string in the message body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourCleConfiance(int domaineId, System.Guid dossierId, string cleConfiance, bool estPrestataire);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirCleConfiance(int domaineId, System.Guid dossierId, bool cleEchangePrest);

        /// <summary>
        /// List loads by codes or by ids take a chosen NiveauContenuDossier, while
        /// ChargerListeDossierParId takes no content level.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<Dossier>> ChargerListeDossierParCode(List<string> listeCodeDossier, NiveauContenuDossier niveauContenu);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<Dossier>> ChargerListeDossierParIdAvecNiveauContenu(List<System.Guid> listeId, NiveauContenuDossier niveauContenu);

        /// <summary>
        /// Returns a dictionary from Guid to DossierCodeLibelle for the given dossier ids, not full
        /// Dossier objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, DossierCodeLibelle>> ChargerDicoDossierCodeLibelle(System.Collections.Generic.List<System.Guid> listeDossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecodifierDossier(string ancienCodeDossier, string nouveauCodeDossier);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<int> LireNombreDossierPourVolumetrie();

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ChargerLibelleDossier(System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> ObtenirIdDossierParCode(string codeDossier);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> DossierExiste(System.Guid dossierId);
    }
}
