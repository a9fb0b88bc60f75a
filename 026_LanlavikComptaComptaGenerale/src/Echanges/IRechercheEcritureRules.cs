using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    ///  Interface des business rules de recherche des écritures
    /// </summary>
    public interface IRechercheEcritureRules
    {
        /// <summary>
        /// Recherche l'écriture correspondant à l'identifiant fonctionnel dans le contexte (utilisé dans le BPMediator de renumerotation des écritures)
        /// </summary>
        /// <param name="ecritureCourante">Ecriture courante</param>
        /// <param name="listeEcriturePreChargees">Dictionnaire d'écritures</param>
        /// <param name="definition">Définition de l'échange prestataire courant</param>
        /// <returns>L'écriture correspondante</returns>
        Ecriture DonnerEcritureSuivantIdFonctionnel(Ecriture ecritureCourante, Dictionary<EntityKey, Ecriture> listeEcriturePreChargees, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Recherche l'écriture correspondant à l'identifiant fonctionnel dans le contexte (utilisé dans le BPMediator de définition de lettrage)
        /// </summary>
        /// <param name="idFonctionnel">Identifiant fonctionnel courant</param>
        /// <param name="typeFiltreSurColla">Type du filtre correspondant</param>
        /// <param name="listeEcriturePreChargees">Dictionnaire d'écritures</param>
        /// <returns>L'écriture correspondante</returns>
        Ecriture DonnerEcritureSuivantIdFonctionnel(IdFonctionnelEcriture idFonctionnel, TypeFiltreCollaCreation typeFiltreSurColla, Dictionary<EntityKey, Ecriture> listeEcriturePreChargees);

        /// <summary>
        /// Recherche l'écriture correspondant à l'identifiant fonctionnel dans le contexte
        /// </summary>
        /// <param name="idFonctionnel">Identifiant fonctionnel courant</param>
        /// <param name="typeFiltreSurColla">Type du filtre correspondant</param>
        /// <param name="listeEcriturePreChargees">Dictionnaire d'identifiant d'écritures</param>
        /// <returns>L'écriture correspondante</returns>
        Guid DonnerEcritureIdSuivantIdFonctionnel(IdFonctionnelEcriture idFonctionnel, TypeFiltreCollaCreation typeFiltreSurColla, Dictionary<EntityKey, Guid> listeEcriturePreChargees);

        /// <summary>
        /// Méthode de pré-chargement de la listes d'écritures
        /// </summary>
        /// <param name="conteneur">Conteneur de récupération d'écriture</param>
        /// <param name="fournisseur">Fournisseur de recherche d'écriture</param>
        /// <param name="exercice1Id">Exercice 1</param>
        /// <param name="exercice2Id">Exercice 2</param>
        /// <param name="description">Description</param>
        /// <param name="definition">Définition</param>
        /// <returns>Retour renvoyant le dictionnaire pré-chargé</returns>
        BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcriture(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Méthode de pré-chargement de la liste d'écriture de provenance générale comptable
        /// </summary>
        /// <param name="conteneur">Conteneur de récupération d'écriture</param>
        /// <param name="fournisseur">Fournisseur de recherche d'écriture</param>
        /// <param name="description">Description</param>
        /// <param name="definition">Définition</param>
        /// <returns>Retour renvoyant le dictionnaire pré-chargé</returns>
        BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureProvenanceGC(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Overload of the cached preload keyed by EntityKey. It takes the same inputs as
        /// PrechargerListeEcriture, with exercice1Id required and exercice2Id optional. Without a
        /// provenanceDefaut argument, callers do not choose the default provenance here; use the
        /// next overload when they must.
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Same cached preload as above, but the caller passes the provenance to apply by default.
        /// DonnerProvenanceEcriture(int?, ProvenanceEcriture) takes the same kind of value, so keep
        /// the two consistent when changing either.
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut);

        /// <summary>
        /// Cached preload keyed by Guid instead of EntityKey. nomColonneIdTechnique names the
        /// column read as the entry's identifier. setNoOrdre restricts the search to the given
        /// order numbers. listeEcriComplementaireACharger lists extra functional identifiers to
        /// load as well. Callers switching from the EntityKey overloads must also switch their
        /// lookups to Guid keys.
        /// </summary>
        BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre, List<IdFonctionnelEcriture> listeEcriComplementaireACharger);

        /// <summary>
        /// Same as the previous Guid-keyed overload, plus niveauContenu, which controls how much of
        /// each entry is loaded per functional identifier. Callers that later read lines through
        /// RechercherMouvementPointeDansEcriture or RechercheMvtPourLettrage need a level that
        /// includes the lines they will read.
        /// </summary>
        BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, NiveauContenuEcritureParIdFonctionnel niveauContenu, HashSet<int> setNoOrdre, List<IdFonctionnelEcriture> listeEcriComplementaireACharger);

        /// <summary>
        /// Most complete Guid-keyed cached overload, taking both a default provenance and a content
        /// level. Its argument order differs from the filtered overload at the matching position.
        /// provenanceDefaut comes before niveauContenu, and setNoOrdre comes before the extra
        /// identifier list, so check positional calls carefully.
        /// </summary>
        BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut, NiveauContenuEcritureParIdFonctionnel niveauContenu, HashSet<int> setNoOrdre, List<IdFonctionnelEcriture> listeEcriComplementaireACharger);

        /// <summary>
        /// Méthode de pré-chargement de la listes d'écritures
        /// </summary>
        /// <param name="conteneur">Conteneur de récupération d'écriture</param>
        /// <param name="fournisseur">Fournisseur de recherche d'écriture</param>
        /// <param name="exercice1Id">Exercice 1</param>
        /// <param name="exercice2Id">Exercice 2</param>
        /// <param name="description">Description</param>
        /// <param name="definition">Définition</param>
        /// <param name="provenanceDefaut">Provenance de l'écriture par défaut</param>
        /// <returns>Retour renvoyant le dictionnaire pré-chargé</returns>
        [Obsolete("Utilisez le nouveau format")]
        BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcriture(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut);

        /// <summary>
        /// Méthode de pré-chargement de la listes d'écritures avec filtre sur noorder
        /// </summary>
        /// <param name="conteneur">Conteneur de récupération d'écriture</param>
        /// <param name="fournisseur">Fournisseur de recherche d'écriture</param>
        /// <param name="exercice1Id">Exercice 1</param>
        /// <param name="exercice2Id">Exercice 2</param>
        /// <param name="description">Description</param>
        /// <param name="nomColonneIdTechnique">Nom de la colonne de l'identifiant de l'écriture</param>
        /// <param name="setNoOrdre">Ensemble de noordre recherché</param>
        /// <returns>Retour renvoyant le dictionnaire pré-chargé</returns>
        [Obsolete("Utilisez le nouveau format")]
        BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre);

        /// <summary>
        /// Non-obsolete replacement for the filtered preload above. It adds niveauContenu, which
        /// sits before setNoOrdre in the argument list. Unlike the AvecCache variants it takes no
        /// list of extra identifiers to load, so only entries matching setNoOrdre can come back.
        /// </summary>
        BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, NiveauContenuEcritureParIdFonctionnel niveauContenu, HashSet<int> setNoOrdre);

        /// <summary>
        /// Filtered preload that also takes a default provenance. The argument order is
        /// provenanceDefaut, then niveauContenu, then setNoOrdre. This matches the cached overload
        /// with the same inputs, less the extra identifier list.
        /// </summary>
        BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut, NiveauContenuEcritureParIdFonctionnel niveauContenu, HashSet<int> setNoOrdre);

        /// <summary>
        /// Preload keyed by EntityKey, limited by its name to active financial years. It has the
        /// same parameter list as the first PrechargerListeEcriture, so a call can move between the
        /// two without changing its arguments.
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureExosActifs(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Counterpart of RechercherListeEcritureAvecCache for active years. It returns only a
        /// BusinessResult with no dictionary, so callers read the outcome from the result and must
        /// obtain entries through another path. It takes no default provenance, unlike
        /// RechercherListeEcritureAvecCache.
        /// </summary>
        BusinessResult RechercherListeEcritureExosActifsAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre);

        /// <summary>
        /// Recherche dans le conteneur les écritures (rechercher dans le conteneur si cela n'existe pas requêter dans le fournisseur)
        /// </summary>
        /// <param name="conteneur">Conteneur des transferts</param>
        /// <param name="fournisseur">fournisseur</param>
        /// <param name="definition">Paramétrage de l'échange prestataire</param>
        /// <param name="exercice1Id">Id de l'exercice en cours</param>
        /// <param name="exercice2Id">Id de l'exercice précédent</param>
        /// <param name="description">Description</param>
        /// <returns>BusinessResult</returns>
        BusinessResult RechercherListeEcritureAvecCache(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre, ProvenanceEcriture provenanceDefaut);

        /// <summary>
        /// Obsolete filtered search without a default provenance. It differs from the next overload
        /// only by that argument. Prefer RechercherListeEcritureAvecCache, which takes setNoOrdre
        /// before provenanceDefaut.
        /// </summary>
        [Obsolete("Utilisez le nouveau format")]
        BusinessResult RechercherListeEcritureAvecFiltre(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre);

        /// <summary>
        /// Obsolete overload. Here provenanceDefaut precedes setNoOrdre, the reverse of
        /// RechercherListeEcritureAvecCache. Reordering arguments when migrating is required,
        /// because the types differ and a wrong order will not compile silently.
        /// </summary>
        [Obsolete("Utilisez le nouveau format")]
        BusinessResult RechercherListeEcritureAvecFiltre(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut, HashSet<int> setNoOrdre);

        /// <summary>
        /// Met à jour le dictionnaire des écritures avec l'écriture pointée
        /// </summary>
        /// <param name="dicoIdFonctionnelEcriture">Dictionnaire d'id fonctionnel</param>
        /// <param name="collaCreation">Colla de création</param>
        /// <param name="dateCreation">Date de création</param>
        /// <param name="noOrdre">Numéro d'ordre</param>
        /// <param name="provenance">Provenance</param>
        /// <param name="siteCreation">Site de création</param>
        void MettreAJourDicoEcriture(Dictionary<EntityKey, Ecriture> dicoIdFonctionnelEcriture, string collaCreation, DateTime dateCreation, int noOrdre, ProvenanceEcriture provenance, string siteCreation);

        /// <summary>
        /// Méthode de recherche récursive dans le dictionnaire de recherche
        /// </summary>
        /// <param name="idFonctionnel">Id fonctionnel à rechercher</param>
        /// <param name="provenanceEcriture">Provenance de l'écriture</param>
        /// <param name="dicoNoOrdreEcriture">Dictionnaire pré-chargé filtré sur noordre</param>
        /// <param name="typeFiltreSurColla">Filtre sur les collaborateurs</param>
        /// <returns>Retour businessresult: en succès Ecriture trouvée en erreur null</returns>
        BusinessResult<Ecriture> InternalRecursiveRechercheEcriture(IdFonctionnelEcriture idFonctionnel, ProvenanceEcriture provenanceEcriture, Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, TypeFiltreCollaCreation typeFiltreSurColla);

        /// <summary>
        /// Methode de récupération du mouvement pointé dans l'écriture
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="noOrdre">No ordre du mouvement à récupérer</param>
        /// <returns>Mouvement correspondant</returns>
        Mouvement RechercherMouvementPointeDansEcriture(Ecriture ecriture, int noOrdre, Guid? cptId, decimal? montantDebit, decimal? montantCredit);

        /// <summary>
        /// Recherche la collaboratrice de création
        /// </summary>
        /// <param name="collaCreation">Colla de création</param>
        /// <param name="noOrdre">Numéro d'ordre du mouvement</param>
        /// <returns>Collaboratrice de création</returns>
        string DonnerCollaCreation(string collaCreation, int noOrdre, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Recherche la date de création
        /// </summary>
        /// <param name="dtCreation">Date de création</param>
        /// <returns>Date de création</returns>
        DateTime DonnerDateCreation(DateTime? dtCreation);

        /// <summary>
        /// Recherche le numero d'ordre
        /// </summary>
        /// <param name="noOrdre">Numéro d'ordre</param>
        /// <returns>Numéro d'ordre</returns>
        int DonnerNoOrdre(int? noOrdre);

        /// <summary>
        /// Recherche le site de création
        /// </summary>
        /// <param name="siteCreation">Site de création</param>
        /// <returns>Site de création</returns>
        string DonnerSiteCreation(string siteCreation, DefinitionEchangePrestBase definition);

        /// <summary>
        /// Recherche la provenance de l'écriture
        /// </summary>
        /// <param name="provenanceId">Provenance Id</param>
        /// <param name="provenanceDefaut">Provenance par défaut</param>
        /// <returns>Provenance de l'écriture</returns>
        ProvenanceEcriture DonnerProvenanceEcriture(int? provenanceId, ProvenanceEcriture provenanceDefaut);

        /// <summary>
        /// Recherche la provenance de l'écriture
        /// </summary>
        /// <param name="provenanceId">Provenance Id</param>
        /// <returns>Provenance de l'écriture</returns>
        ProvenanceEcriture DonnerProvenanceEcriture(int? provenanceId);

        /// <summary>
        /// Finds the line to reconcile by its position within the entry rather than by order
        /// number. The debit and credit amounts are nullable, so either side may be absent. The
        /// account is given both as text and as compteId, and codeLettrage and dateValeur travel
        /// with the request. Failure is reported through the BusinessResult, not by a null return.
        /// </summary>
        BusinessResult<Mouvement> RechercheMvtPourLettrageSuivantPosition(Ecriture ecriture, int position, decimal? montantDebit, decimal? montantCredit, string codeLettrage, string compte, Guid compteId, DateTime dateValeur);

        /// <summary>
        /// Same search as the position-based variant, but it locates the line by noOrdre. Keep the
        /// two in step when changing which fields are compared, since they share every other
        /// parameter.
        /// </summary>
        BusinessResult<Mouvement> RechercheMvtPourLettrage(Ecriture ecriture, int noOrdre, decimal? montantDebit, decimal? montantCredit, string codeLettrage, string compte, Guid compteId, DateTime dateValeur);

        /// <summary>
        /// Checks that a line carries the given account and amounts. Both amounts are nullable, so
        /// callers may pass only the debit or only the credit.
        /// </summary>
        bool ValiderMemeCompteMemeMontantSurMvt(Mouvement mouvement, Guid compteId, decimal? montantDebit, decimal? montantCredit);
    }
}
