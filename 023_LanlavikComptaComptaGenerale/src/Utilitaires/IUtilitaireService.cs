using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// WCF contract for maintenance tools. Several operations return their report through out
    /// parameters, the text plus a TreatmentState, next to the BusinessResult, so callers must read
    /// all of them to get the full outcome.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilitaireService : IServiceBase
    {
        /// <summary>
        /// Supprimer des écritures d'une exercice donnée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>BuisinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerEcritureExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Harmonises client and provider opening balances for the opening entry identified by
        /// ecriANId. On success it returns a string result.
        /// </summary>
        [OperationContract]
        BusinessResult<string> HarmoniserANouveauxClientPrestataire(ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, Guid ecriANId);

        /// <summary>
        /// Corrects duplicate bank reconciliations across the listed dossiers for the given user
        /// code. Details come back in texteRapport and etatRapport rather than in the
        /// BusinessResult.
        /// </summary>
        [OperationContract]
        BusinessResult CorrigerDoublonRapprochementBancaire(string codeUtilisateur, List<Guid> listeIdDossier, out string texteRapport, out TreatmentState etatRapport);

        /// <summary>
        /// Only detects the dossiers that have duplicate bank reconciliations and changes nothing.
        /// Run it before the correction to see which dossiers are affected.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Dossier>> DetecterDossierDoublonRapprochementBancaire(List<Guid> listeIdDossier, out string texteRapport, out TreatmentState etatRapport);

        /// <summary>
        /// Supprime les droits sur l'objet APP dont rolid <> UU87545428 dans CRMS.
        /// </summary>
        [OperationContract]
        void NettoyerRolesParasites();

        /// <summary>
        /// Donne la version du SGBD.
        /// </summary>
        /// <param name="nomInsatanceSql">Nom de l'instance</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Version> ObtienVersionBaseSQL(out string nomInsatanceSql);

        /// <summary>
        /// Donne les versions de certains schémas spécifiés (par défaut : "crm").
        /// </summary>
        /// <param name="nomsSchemas">liste de noms de schémas.</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<string, Version>> ObtienVersionSchema(List<string> nomsSchemas);

        /// <summary>
        /// Calcule le nombre d'écritures que comporte chaque exercice (à partir des bases de données Dossier)
        /// </summary>
        /// <param name="listeExercices">Exercices </param>
        /// <returns>Nombre d'écritures par exercice ou null s'il y a eu une erreur</returns>
        [OperationContract]
        BusinessResult<List<int>> ObtienNombreJrnxExo(List<Exercice> listeExercices);

        /// <summary>
        /// Calcule le nombre de comptes qui concernent chaque exercice (à partir des bases de données Dossier)
        /// </summary>
        /// <param name="listeExercices">Exercices </param>
        /// <returns>Nombre de comptes par exercice ou null s'il y a eu une erreur</returns>
        [OperationContract]
        BusinessResult<List<int>> ObtienNombreCompteExo(List<Exercice> listeExercices);

        /// <summary>
        /// Joue sur la base CO la requête SQL d'initialisation transmise par le code natif.
        /// </summary>
        /// <param name="requete">Requête SQL à jouer.</param>
        /// <returns>Compte rendu de l'exécution.</returns>
        [OperationContract]
        BusinessResult<string> JouerRequeteCoInitSQL(string requete);

    }
}
