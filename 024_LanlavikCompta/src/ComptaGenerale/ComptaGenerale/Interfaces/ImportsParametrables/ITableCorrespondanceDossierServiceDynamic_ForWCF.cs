/*
 * Declares the WCF contract, published as ITableCorrespondanceDossierService, through which
 * clients read and maintain a dossier's correspondence tables for accounts, auxiliary accounts,
 * journals, activities, VAT and payment modes. Save operations take an
 * EnregistrerCorrespondanceParam typed by the row class and return a bare BusinessResult. Load,
 * merge and deactivate operations take a ParamCollaboratif and return a BusinessResult wrapping a
 * List of that row class. Payment modes have only a save and a load operation, while the other
 * five kinds also get merge, deactivate and ChargerListeCorrespondanceInterface operations.
 * AjouterListeTableCorrespondance and ImporterTableCorrespondance instead choose the kind through
 * a TypeTableCorrespondance value.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Table de correspondance du dossier
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "ITableCorrespondanceDossierService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITableCorrespondanceDossierServiceDynamic_ForWCF
    {
        /// <summary>
        /// Ajouter les nouvelles tables de correspondance de dossier par rapport au dossier ciblé
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterListeTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance);

        /// <summary>
        /// Enregistrer la correspondance des comptes du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte> enregistrerCorrespondanceParam);

        /// <summary>
        /// Enregistrer la correspondance des comptes auxiliaires du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceCompteAuxiliaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire> enregistrerCorrespondanceParam);

        /// <summary>
        /// Enregistrer la correspondance des journaux du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceJournal(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal> enregistrerCorrespondanceParam);

        /// <summary>
        /// Enregistrer la correspondance des activites du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite> enregistrerCorrespondanceParam);

        /// <summary>
        /// Enregistrer la correspondance des regimes du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva> enregistrerCorrespondanceParam);

        /// <summary>
        /// Enregistrer la correspondance des modes de reglement du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceModeReglement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement> enregistrerCorrespondanceParam);

        /// <summary>
        /// Charger la liste de correspondance des comptes du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ChargerListeCorrDossierCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste de correspondance du dossier des comptes auxiliaires
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrDossierCompteAuxilaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste de correspondance des activites du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ChargerListeCorrDossierActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste de correspondance des journaux du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ChargerListeCorrDossierJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste de correspondance des regimes du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ChargerListeCorrDossierTva(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste de correspondance des modes de reglement du dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>> ChargerListeCorrDossierModeReglt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Fusionner la table de correspondance des comptes
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> FusionerTableCorrespondanceCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance);

        /// <summary>
        /// Merge operation for auxiliary accounts, shaped like FusionerTableCorrespondanceCompte
        /// above but returning CorrespondanceDossierCompteAuxiliaire rows. No Name is set on the
        /// attribute, so WCF uses the method name exactly as spelled as the operation name, and the
        /// parameter name paramCorrespondance as the message element name. Renaming either one,
        /// even to match the paramCollaboratif used by the load operations, changes the wire
        /// contract and breaks clients built against it. The same holds for every operation in this
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> FusionerTableCorrespondanceComptesAuxiliaires(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance);

        /// <summary>
        /// Merge operation for activity correspondences. Its only input is the ParamCollaboratif,
        /// so the caller sends no rows, and everything the operation works on must be reachable
        /// from that parameter. It returns the same
        /// BusinessResult&lt;List&lt;CorrespondanceDossierActivite&gt;&gt; shape as
        /// ChargerListeCorrDossierActivites, so a client can handle both results with one row type.
        /// This differs from EnregistrerListeCorrespondanceActivite, which returns a bare
        /// BusinessResult with no rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> FusionerTableCorrespondanceActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance);

        /// <summary>
        /// Merge operation for journal correspondences, returning CorrespondanceDossierJournal
        /// rows. The method name uses the plural Journaux, while the save operation for the same
        /// rows is EnregistrerListeCorrespondanceJournal in the singular. Because each method name
        /// is the operation name on the wire, a client has to call every journal operation by its
        /// exact declared name and cannot derive one name from another.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> FusionerTableCorrespondanceJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance);

        /// <summary>
        /// Merge operation for the VAT table. Its row class, CorrespondanceDossierTva, is also used
        /// by EnregistrerListeCorrespondanceTVA, ChargerListeCorrDossierTva, DesactiverSurchargeTVA
        /// and ChargerListeCorrespondanceInterfaceTVA. Changing that class's serialized members
        /// therefore changes the messages of all five operations at once.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> FusionerTableCorrespondanceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance);

        /// <summary>
        /// Deactivate operation for account correspondences. Like the merge operations, it takes
        /// only a ParamCollaboratif and returns a BusinessResult wrapping a List of
        /// CorrespondanceDossierCompte, so the caller gets account rows back from the call.
        /// EnregistrerListeCorrespondanceCompte, by contrast, returns a bare BusinessResult. The
        /// parameter here is named paramCollaboratif rather than paramCorrespondance, and that
        /// difference is visible on the wire, since parameter names become message element names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> DesactiverSurchargeCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Deactivate operation for auxiliary accounts, returning
        /// CorrespondanceDossierCompteAuxiliaire rows. The load operation for the same rows is
        /// declared as ChargerListeCorrDossierCompteAuxilaire, spelled differently from this one.
        /// Clients must call that name as written for the load to match the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> DesactiverSurchargeComptesAuxiliaires(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Deactivate operation for activity correspondences. It has the same input and result
        /// shape as DesactiverSurchargeCompte, but with CorrespondanceDossierActivite rows, the
        /// class shared by every activity operation in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> DesactiverSurchargeActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Deactivate operation for journal correspondences, returning CorrespondanceDossierJournal
        /// rows from a ParamCollaboratif input alone, in the same way as the other deactivate
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> DesactiverSurchargeJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Deactivate operation for VAT correspondences, the last of the five deactivate
        /// operations. Payment modes have no deactivate, merge or
        /// ChargerListeCorrespondanceInterface operation. A client handling
        /// CorrespondanceDossierModeReglement rows can therefore use only
        /// EnregistrerListeCorrespondanceModeReglement and ChargerListeCorrDossierModeReglt.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> DesactiverSurchargeTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste de l'interface de creation de Correspondance des comptes
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ChargerListeCorrespondanceInterfaceCpt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste des comptes auxiliaires de l'interface Tables de correspondance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrespondanceInterfaceCptAuxiliaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste des activites de l'interface Tables de correspondance
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ChargerListeCorrespondanceInterfaceActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste des journaux de l'interface Tables de correspondance
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ChargerListeCorrespondanceInterfaceJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Charger la liste des Tables de correspondance TVA de l'interface Tables de correspondance
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ChargerListeCorrespondanceInterfaceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Importer tables de correspondance
        /// </summary>
        /// <param name="destEnregistrerCorrespondanceParam">Param de dossier destinataire</param>
        /// <param name="origEnregistrerCorrespondanceParam">Param de dossier origine</param>
        /// <param name="typeCorrespondance">Type de Correspondance</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ImporterTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif destEnregistrerCorrespondanceParam, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif origEnregistrerCorrespondanceParam, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeCorrespondance);
    }
}
