using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>Les opérations du service migration des états du générateur d'états</summary>
    [ServiceContract(Name = "IMigrationEtatService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.GenerateurEtats")]
    [StandardFaults]
    public interface IMigrationEtatService : IServiceBase
    {
        /// <summary>Méthode migration des états pour un type (état ci et bellatro)</summary>
        /// <param name="typeEtatAMigrer">Type état à migrer</param>
        /// <param name="forceMiseAJour">Indicateur Force mise à jour, True reimporte tous les états même ceux déjà à jour, False les états déjà à jour ne seront pas rétaté</param>
        /// <param name="estPerimetreBellatro">Indicateur périmètre BELLATRO, True Périmètre BELLATRO, False périmètre non BELLATRO</param>
        /// <param name="estMigrerPersonnalisation">Indicateur personnalisation, True migre aussi la personnalisation, False les dossier avec personnalisation ne sont pas rétaté</param>
        /// <param name="estPerimetreUti">Indicateur Périmètre UTI, True Uti migration par périmètre Uti, False périmètre BELLATRO ou CI</param>
        /// <param name="estMigrerFormesEtat">Indicateur Migre forme avec état, True migre aussi les formes qui ont les états rétaté, False migration des formes à part</param>
        /// <param name="forcerMiseAJourForme">Indicateur force mise à jour forme, True reimporte tous les formes même ceux déjà à jour, False les formes déjà à jour ne seront pas rétaté</param>
        [OperationContract]
        BusinessResult<RetourMigrationEtat> MigrerTypeEtat(TypeEtat typeEtatAMigrer, bool forceMiseAJour, bool estPerimetreBellatro, bool estMigrerPersonnalisation, bool estPerimetreUti, bool estMigrerFormesEtat, bool forcerMiseAJourForme);

        /// <summary>
        /// One-way in effect: it returns nothing, so the caller gets no business result and must
        /// not rely on a reported failure.
        /// </summary>
        [OperationContract]
        void AjouterRapportTraitementEtat(TreatmentReport rapport);

        /// <summary>Migration des états par liste de Criteres Etat</summary>
        /// <param name="listeIdentifiantsEtats">Liste d'état du fichier TTD contenant les états à mettre à jour</param>
        /// <param name="forceMiseAJour">Flag forceMiseAJour</param>
        /// <param name="estMigrerPersonnalisation">Flag estMigrerPersonnalisation</param>
        /// <param name="estMigrerFormesEtat">Flag estMigrerFormesEtat</param>
        /// <param name="forcerMiseAJourForme">Flag forcerMiseAJourForme</param>
        /// <returns>Retour migration état</returns>
        [OperationContract]
        BusinessResult<RetourMigrationEtat> MigrerEtatParFichier(List<CEtat> listeIdentifiantsEtats, bool forceMiseAJour, bool estMigrerPersonnalisation, bool estMigrerFormesEtat, bool forcerMiseAJourForme);
    }
}
