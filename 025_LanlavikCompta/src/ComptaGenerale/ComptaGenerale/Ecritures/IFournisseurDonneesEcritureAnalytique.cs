using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données analytiques (axes, activités, quantités) nécessaires aux écritures.
    /// </summary>
    public interface IFournisseurDonneesEcritureAnalytique
    {
        /// <summary>
        /// Charge un axe par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="code">le code de l'axe</param>
        /// <returns>L'axe</returns>
        BusinessResult<Axe> DonnerAxeAnalytique(Guid dossierId, Guid exerciceId, string code);

        /// <summary>
        /// Charge une activité par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="codeActivite">le code de l'activité</param>
        /// <returns>L'activité</returns>
        BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, CodeActivite codeActivite);

        /// <summary>
        /// Charge une quantité par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="code">le code de la quantité</param>
        /// <returns>La quantité</returns>
        BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, string code);

        ///<summary>
        ///Charger une liste d'axe en fonction d'un dossier et d'un exercice donnée
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="exerciceId">Identifiant de l'exercice</param>
        BusinessResult<IEnumerable<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Méthode d'affichage de la liste des quantites
        /// </summary>
        /// <param name="dossierId">L'identifiant technique du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercivce</param>
        /// <returns>le résultat chargeant la liste de quantité</returns>
        BusinessResult<IEnumerable<Quantite>> DonnerListeQuantite(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Permet de créer une activité en utilisant celle de l'étalon
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="codeActivite">Le code de l'activité à créer</param>
        /// <returns>L'activité créée</returns>
        BusinessResult<Activite> CreerActiviteDepuisEtalon(Guid dossierId, Guid exerciceId, CodeActivite codeActivite);

        /// <summary>
        /// Ajoute l'activité
        /// </summary>
        /// <param name="activite">l'activité à ajouter</param>
        /// <returns>le résultat</returns>
        BusinessResult AjouterActivite(Activite activite);

        /// <summary>
        /// Permet de reporter l'axe analytique courant sur l'exercice N1 en créant un axe de même code sur cet exercice si celui ci
        /// n'existe pas déjà
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier courant</param>
        /// <param name="exerciceId">L'identifiant de l'exercice courant</param>
        /// <param name="axeId">L'axe de l'exercice courant</param>
        /// <param name="exerciceN1Id">L'identifiant de l'exercice cible (N+1)</param>
        /// <returns>Le nouvel axe</returns>
        BusinessResult<Axe> ReporterAxeSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid exerciceN1Id);

        /// <summary>
        /// Permet de reporter l'activité analytique courante sur un exerice cible (N+1)
        /// </summary>
        /// <param name="dossierId">Le dossier courant</param>
        /// <param name="exerciceId">L'exercice courant</param>
        /// <param name="axeId">L'axe contenant l'activité courante</param>
        /// <param name="activiteId">L'identifiant de l'activité analytique courante</param>
        /// <param name="exerciceN1Id">L'identifiant de l'exercice cible (N+1)</param>
        /// <returns>La nouvelle activité</returns>
        BusinessResult<Activite> ReporterActiviteSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId, Guid exerciceN1Id);

        /// <summary>
        /// Permet de reporter la quantité analytique courante sur l'exercice cible (N+1)
        /// </summary>
        /// <param name="dossierId">Le dossier courant</param>
        /// <param name="exerciceId">L'exercice courant</param>
        /// <param name="quantiteId">La quantité analytique de l'exercice courant</param>
        /// <param name="exerciceN1Id">L'identifiant de l'exercice cible (N+1)</param>
        /// <returns>Résultat comportant la quantité crée</returns>
        BusinessResult<Quantite> ReporterQuantiteSurN1(Guid dossierId, Guid exerciceId, Guid quantiteId, Guid exerciceN1Id);
    }
}
