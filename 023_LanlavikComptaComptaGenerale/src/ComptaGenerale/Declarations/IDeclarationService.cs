using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Contrat des services du helper de traitement des déclarations
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IDeclarationService: IServiceBase
    {
        /// <summary>
        /// Récupérer la liste des déclarations du dossier.
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="periode">La période</param>
        /// <param name="exo">Exercice associé</param>
        /// <param name="listeDeclParam">Liste des codes des déclarations du paramétrage</param>
        /// <returns>Returne la liste des déclarations associées au dossier</returns>
        [OperationContract]
        BusinessResult InitialiserListeDeclaration(Guid dossierId, Periode periode, Exercice exo, List<DeclarationParametrage> listeDeclParam);

        /// <summary>
        /// Récupérer la liste des déclarations du dossier.
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="dateDebut">Date debut de la periode de chargement</param>
        /// <param name="dateFin">Date fin de la periode de chargement</param>
        /// <param name="niveauContenu">Le niveau de collection renseignées voulu</param>
        /// <returns>Returne la liste des déclarations associées au dossier</returns>
        [OperationContract]
        BusinessResult<List<Declaration>> ObtenirListeDeclaration(Guid dossierId, DateTime dateDebut, DateTime dateFin, NiveauContenuDeclaration niveauContenu);

        /// <summary>
        /// Sauvegarder la liste des déclarations.
        /// </summary>
        /// <param name="listeDeclarationAAjouter">Liste des déclarations à ajouter</param>
        /// <param name="listeDeclarationAModifier">Liste des déclarations à modifier</param>
        /// <param name="listeDeclarationASupprimerId">Liste des identifiants des déclarations à supprimer</param>
        /// <param name="listeAcompteAAjouter">Liste des acomptes à ajouter</param>
        /// <param name="listeAcompteAModifier">Liste des acomptes à modifier</param>
        /// <param name="listeAcompteASupprimerId">Liste des identifiants des acomptes à supprimer</param>
        /// <param name="dossierId">Dossier en cours</param>
        /// <returns>Returne si les déclarations on été enregistrées</returns>
        [OperationContract]
        BusinessResult EnregistrerListeDeclarationEtAcompteAPlat(IEnumerable<Declaration> listeDeclarationAAjouter,
                                                                   IEnumerable<Declaration> listeDeclarationAModifier,
                                                                   IEnumerable<Guid> listeDeclarationASupprimerId,
                                                                   IEnumerable<DeclarationAcompte> listeAcompteAAjouter,
                                                                   IEnumerable<DeclarationAcompte> listeAcompteAModifier,
                                                                   IEnumerable<Guid> listeAcompteASupprimerId,
                                                                   Guid dossierId);

        /// <summary>
        /// Sauvegarder les modifications des comptes de la déclaration.
        /// </summary>
        /// <param name="declBase">Déclaration bancaire</param>
        /// <returns>Retourne si les déclarations on été enregistrées</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCompteBancaireDeclarationBase(DeclarationBase declBase);

        /// <summary>
        /// Renvoyer la liste des critères à renseigner conforme aux codes des déclarations demandés et le résultat.
        /// </summary>
        /// <param name="codesDeclarationCritere">liste des codes des déclarations à générées</param>
        /// <param name="dateFinPeriode">date fin de la période</param>
        /// <returns>Retourne la liste des critères déclaration et le résultat</returns>
        [OperationContract]
        BusinessResult<Dictionary<string, string>> ObtenirDeclCritereGeneration(List<String> codesDeclarationCritere, DateTime dateFinPeriode);

        /// <summary>
        /// Charger la liste des déclarations associées aux codes donnés en paramètres
        /// </summary>
        /// <param name="codesEtats">Liste des codes des états</param>
        /// <param name="dossierId">Dossier en cours</param>
        /// <returns>Returne la liste des codes des déclaration et leurs critères associés</returns>
        [OperationContract]
        BusinessResult<List<Declaration>> ObtenirCodesParamEtCriterePourListeCodeEtat(List<string> codesEtats, Guid dossierId);
    }
}
