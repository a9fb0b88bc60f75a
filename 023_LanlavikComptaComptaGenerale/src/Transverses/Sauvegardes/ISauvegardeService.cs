using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Contrat de service pour les opérations de sauvegarde et remontee
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISauvegardeService : IServiceBase
    {
        /// <summary>
        /// Sauvegarde du dossier sur le répertoire
        /// </summary>
        [OperationContract(Name = "SauvegardeEntrepriseV2")]
        BusinessResult SauvegardeEntreprise(ContexteExtraction<DefinitionSauvegarde> contexte, Guid identifiantTraitement);

        /// <summary>
        /// Remontée du dossier depuis un fichier créé via une sauvegarde
        /// </summary>
        [OperationContract(Name = "RemonteEntrepriseV2")]
        BusinessResult RemonteEntreprise(ContexteIntegration<DefinitionRemontee> contexte, Guid identifiantTraitement);

        /// <summary>
        /// Permet de recodifier le périmetre Cpta des ProgTrv (PROGTV_TYPPROGTV=PERIO) à partir de la présence du fichier "ProgTrv.tsv"
        /// Le dossier doit être en cours de remontée sinon rien ne sera fait
        /// </summary>
        /// <param name="nouveauPerimetreId"></param>
        /// <param name="ancienPerimetreId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult RecodifierPerimetreIdProgTrvPerio(Guid nouveauPerimetreId, Guid ancienPerimetreId);

        /// <summary>
        /// Permet de reconstruire les index de tables du dossier courant (TXTYG) uniquement si le paramètre est activé.
        /// </summary>
        /// <param name="estModeTSE">Spécifie que l'on est en mode TSE</param>
        [OperationContract]
        void ReconstruireIndexBDDSiPossible(bool estModeTSE);

        /// <summary>
        /// Permet de faire les mise a jours des stastistiques d'index de table du dossier courant uniquement si le paramètre est activé.
        /// </summary>
        /// <param name="estModeTSE">Spécifie que l'on est en mode TSE</param>
        [OperationContract]
        void MajStatBDDSiPossible(bool estModeTSE);

        /// <summary>
        /// Retourne le répertoire de sauvegarde auto en fonction du répertoire par défaut et de la taille des éléments à sauvegarder
        /// </summary>
        /// <param name="moduleAppelant">spécifie le module appelant</param>
        /// <param name="repertoireParDefaut">Répertoire par défaut à tester</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde moduleAppelant, string repertoireParDefaut);
    }
}
