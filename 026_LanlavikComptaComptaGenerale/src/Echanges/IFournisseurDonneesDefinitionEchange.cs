namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Migrations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.CFGIP.Common;

    using Lanlavik.Data;

    /// <summary>
    /// interface du fournisseur de donnees de definition d'echanges
    /// </summary>
    public interface IFournisseurDonneesDefinitionEchange
    {
        /// <summary>
        /// donner le dernier exercice clos du dossier
        /// </summary>
        /// <param name="dossierId">
        /// id du dossier
        /// </param>
        /// <returns>
        /// remonter l'exercice cloture ou null
        /// </returns>
        BusinessResult<Exercice> DonnerDernierExerciceClos(Guid dossierId);

        /// <summary>
        /// donner le premier exercice ouvert
        /// </summary>
        /// <param name="dossierId">
        /// id du dossier
        /// </param>
        /// <returns>
        /// remonter l'exercice ouvert ou null
        /// </returns>
        BusinessResult<Exercice> DonnerPremierExerciceOuvert(Guid dossierId);

        /// <summary>
        /// donner le dernier exercice ouvert
        /// </summary>
        /// <param name="dossierId">
        /// id du dossier
        /// </param>
        /// <returns>
        /// remonter l'exercice ouvert ou null
        /// </returns>
        BusinessResult<Exercice> DonnerDernierExerciceOuvert(Guid dossierId);

        /// <summary>
        /// donner la liste des exercices ouverts
        /// </summary>
        /// <param name="dossierId">dossier id</param>
        /// <returns>la liste des exercices ouverts</returns>
        BusinessResult<List<Exercice>> DonnerListeExerciceOuvert(Guid dossierId);

        /// <summary>
        /// charger la liste des declaration de TVA d'un exercice le cas où il y a deux exercice, la liste remontée correspond à la fusion des listes pour chacun des exercice
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exercice1Id">identifiant du 1er exercice</param>
        /// <param name="exercice2Id">identifiant du 2eme exercice (null si exercice simple)</param>
        /// <param name="niveauContenu">niveau de contenu à charger pour chaque declaration</param>
        /// <returns>liste des declarations de TVA</returns>
        BusinessResult<List<DeclarationTVA>> ChargerListeDeclarationTVAExercice(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, NiveauContenuDeclarationTVA niveauContenu);

        /// <summary>
        /// charger les preferences valeurs sans les collections
        /// </summary>
        /// <param name="dossierId">dossier</param>       
        /// <returns>les preferences valeur</returns>
        BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Guid dossierId);

        /// <summary>
        /// Etape 1 - Charger la synthese de la liste des Journaux d'un exercice donne (depuis la base courante)
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="exerciceId">Identifiant technique de l'exercice</param>
        /// <returns>La liste des journaux de l'exercice</returns>
        BusinessResult<List<Journal>> ChargerListeJournal(int domaineId, Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Etape 1 - Donner le dossier client collaboratif associé à une entreprise tiers
        /// </summary>
        /// <param name="entrepriseTiersId">L'identifiant de l'entreprise tiers</param>
        /// <returns>Le supposé unique dossier client collaboratif associé</returns>
        BusinessResult<DossierClientCollaboratif> DonnerDossierClientCollaboratif(Guid entrepriseTiersId);

        /// <summary>
        /// Lire le perimetre du dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Le perimetre sinon null</returns>
        BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId);

        /// <summary>
        /// Lire le perimetre de la base de donnée courant
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>        
        /// <returns>Le perimetre sinon null</returns>
        BusinessResult<Perimetre> LirePerimetreDomaine(int domaineId);

        /// <summary>
        /// Lire la liste des identifiants des situations d'un exercice dossier du domaine
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exercice1Id">identifiant du premier exercice</param>
        /// <param name="exercice2Id">identifiant du second exercice</param>
        /// <returns>La liste des identifiants des situations</returns>
        BusinessResult<List<Guid>> ChargerListeSituationId(Guid dossierId, Guid exercice1Id, Guid? exercice2Id);
    }
}
