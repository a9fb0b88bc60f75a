/*
 * Declares the WCF contract for a dossier's correspondence tables, which cover six kinds of entry:
 * account, auxiliary account, journal, activity, VAT and payment mode. Each kind has its own save
 * operation, which takes EnregistrerCorrespondanceParam closed over that entry type, and its own
 * load operation, which takes a ParamCollaboratif. Account, auxiliary account, activity, journal
 * and VAT also have Fusioner, DesactiverSurcharge and ChargerListeCorrespondanceInterface
 * operations; payment mode has none of these. Two operations instead take a
 * TypeTableCorrespondance value that picks the table kind at run time.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Service contract pour la gestion des tables de correspondance d'un dossier
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface ITableCorrespondanceDossierService : IServiceBase
    {
        /// <summary>
        /// Here the table kind comes from the TypeTableCorrespondance argument, together with the
        /// InterfaceDossier it applies to, rather than from the operation name; the result carries
        /// no payload.
        /// </summary>
        [OperationContract]
        BusinessResult AjouterListeTableCorrespondance(InterfaceDossier interfaceDossier, TypeTableCorrespondance typeTableCorrespondance);

        /// <summary>
        /// WCF cannot expose an open generic operation, so each entry kind needs its own save
        /// operation with the parameter closed over that type; a plain BusinessResult reports the
        /// outcome.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeCorrespondanceCompte(EnregistrerCorrespondanceParam<CorrespondanceDossierCompte> enregistrerCorrespondanceParam);

        [OperationContract]
        BusinessResult EnregistrerListeCorrespondanceCompteAuxiliaire(EnregistrerCorrespondanceParam<CorrespondanceDossierCompteAuxiliaire> enregistrerCorrespondanceParam);

        [OperationContract]
        BusinessResult EnregistrerListeCorrespondanceJournal(EnregistrerCorrespondanceParam<CorrespondanceDossierJournal> enregistrerCorrespondanceParam);

        [OperationContract]
        BusinessResult EnregistrerListeCorrespondanceActivite(EnregistrerCorrespondanceParam<CorrespondanceDossierActivite> enregistrerCorrespondanceParam);

        [OperationContract]
        BusinessResult EnregistrerListeCorrespondanceTVA(EnregistrerCorrespondanceParam<CorrespondanceDossierTva> enregistrerCorrespondanceParam);

        /// <summary>
        /// Payment mode is saved and loaded like the other kinds, but this contract has no merge,
        /// deactivation or interface-level load operation for it.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeCorrespondanceModeReglement(EnregistrerCorrespondanceParam<CorrespondanceDossierModeReglement> enregistrerCorrespondanceParam);

        /// <summary>
        /// All six ChargerListeCorrDossier loads take only a ParamCollaboratif and return a list of
        /// one entry kind, wrapped in a BusinessResult.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompte>> ChargerListeCorrDossierCompte(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrDossierCompteAuxilaire(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierActivite>> ChargerListeCorrDossierActivites(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierJournal>> ChargerListeCorrDossierJournaux(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierTva>> ChargerListeCorrDossierTva(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierModeReglement>> ChargerListeCorrDossierModeReglt(ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// The Fusioner operations take the same ParamCollaboratif as the loads and return a list
        /// of the matching entry type, not a bare status.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompte>> FusionerTableCorrespondanceCompte(ParamCollaboratif paramCorrespondance);
    
        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> FusionerTableCorrespondanceComptesAuxiliaires(ParamCollaboratif paramCorrespondance);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierActivite>> FusionerTableCorrespondanceActivite(ParamCollaboratif paramCorrespondance);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierJournal>> FusionerTableCorrespondanceJournaux(ParamCollaboratif paramCorrespondance);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierTva>> FusionerTableCorrespondanceTVA(ParamCollaboratif paramCorrespondance);

        /// <summary>
        /// The DesactiverSurcharge operations follow the same shape: one ParamCollaboratif in, and
        /// a list of the matching entry type out.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompte>> DesactiverSurchargeCompte(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> DesactiverSurchargeComptesAuxiliaires(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierActivite>> DesactiverSurchargeActivite(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierJournal>> DesactiverSurchargeJournaux(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierTva>> DesactiverSurchargeTVA(ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// These ChargerListeCorrespondanceInterface loads cover the same five kinds as the merge
        /// operations, with the same parameter and return types as the ChargerListeCorrDossier
        /// loads; only the operation names differ.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompte>> ChargerListeCorrespondanceInterfaceCpt(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrespondanceInterfaceCptAuxiliaire(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierActivite>> ChargerListeCorrespondanceInterfaceActivites(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierJournal>> ChargerListeCorrespondanceInterfaceJournaux(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<CorrespondanceDossierTva>> ChargerListeCorrespondanceInterfaceTVA(ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Takes two ParamCollaboratif values, destination first and origin second by parameter
        /// name, plus the table kind; because the first two share a type, swapping them still
        /// compiles.
        /// </summary>
        [OperationContract]
        BusinessResult ImporterTableCorrespondance(ParamCollaboratif destEnregistrerCorrespondanceParam, ParamCollaboratif origEnregistrerCorrespondanceParam, TypeTableCorrespondance typeCorrespondance);
    }
}
