/*
 * Matches incoming exchange écritures, or rows of a data transfer container table, against
 * écritures already in the dossier. The match uses a functional identifier made of creation site,
 * order number, creation date, creating colla and provenance. Preload methods get a lookup
 * dictionary from the IFournisseurDonneesEchangePrest provider, turn each row into an
 * IdFonctionnelEcriture with InitialiserIdFonctionnel, and search it under one of three
 * TypeFiltreCollaCreation modes. They then load the matched écritures by id or write those ids
 * into the rows. A miss is retried under alternate provenances, and results are merged step by
 * step in BusinessResult objects.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Has no fields, so all state comes in through parameters. Several methods change what they
    /// receive: the provenance and technical id columns of container rows, the provider's NoOrdre
    /// dictionaries in CompleterDicoEcriture, the preloaded dictionary in MettreAJourDicoEcriture,
    /// and the provenance of écritures found through a fallback provenance.
    /// </summary>
    public static class RechercheEcritureRules
    {
        #region Méthodes Publiques.

        #region Recherches unitaires d'une écriture.

        /// <summary>
        /// Recherche une écriture dont le formalisme est suivi pour les échanges prestataire suivant la liste 
        /// d'ecriture passée en paramètres.
        /// <para>Le dictionnaire de recherche doit être déjà précharger.</para>
        /// <remarks>
        /// Les critères devant déjà être validés
        /// </remarks>
        /// </summary>
        /// <param name="ecritureCourante"></param>
        /// <param name="listeEcriturePreChargees"></param>
        /// <param name="definition"></param>
        public static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture DonnerEcritureSuivantIdFonctionnel
            (Ecriture ecritureCourante, Dictionary<EntityKey, Ecriture> listeEcriturePreChargees, DefinitionEchangePrestBase definition)
        {
            // Stays null when the dictionary is null or empty or when no key matches, which tells
            // the caller that no existing écriture corresponds to this one.
            Ecriture resultEcriture = null;

            if (listeEcriturePreChargees != null && listeEcriturePreChargees.HasElement())
            {
                IdFonctionnelEcriture idFonctionnelEcriture = new IdFonctionnelEcriture();
                // The identifier is filled from the current écriture's complementary infos, with
                // BilanOuverture as the fallback provenance. The returned mode tells
                // InternalRecursiveRecherche how strictly to compare the creating colla.
                TypeFiltreCollaCreation typeFiltreColla = InitialiserIdFonctionnel(idFonctionnelEcriture, ecritureCourante, definition);
                // The search starts from the écriture's own provenance. On a miss,
                // InternalRecursiveRecherche retries with alternate provenances and, because T is
                // Ecriture here, rewrites the provenance of the écriture it finds.
                resultEcriture = InternalRecursiveRecherche<Ecriture>(idFonctionnelEcriture, ecritureCourante.EcritureInfosBase.ProvenanceEcriture,
                                                                      listeEcriturePreChargees, typeFiltreColla);
            }

            return resultEcriture;
        }

        /// <summary>
        /// Recherche une écriture dont le formalisme est suivi pour les échanges prestataire suivant la liste 
        /// d'ecriture passée en paramètres.
        /// <para>Le dictionnaire de recherche doit être déjà précharger.</para>
        /// <remarks>
        /// Les critères devant déjà être validés
        /// </remarks>
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <param name="listeEcriturePreChargees"></param>
        public static Ecriture DonnerEcritureSuivantIdFonctionnel(IdFonctionnelEcriture idFonctionnel, TypeFiltreCollaCreation typeFiltreSurColla,
            Dictionary<EntityKey, Ecriture> listeEcriturePreChargees)
        {
            // Null is returned when the dictionary is null or empty or when nothing matches.
            Ecriture resultEcriture = null;

            if (listeEcriturePreChargees != null && listeEcriturePreChargees.HasElement())
            {
                // The identifier is used exactly as given, so the caller must already have
                // normalised it (for example with InitialiserIdFonctionnel) and chosen the
                // matching filter mode. Its own Provenance is the starting provenance.
                resultEcriture = InternalRecursiveRecherche<Ecriture>(idFonctionnel, idFonctionnel.Provenance, listeEcriturePreChargees, typeFiltreSurColla);
            }

            return resultEcriture;
        }

        /// <summary>
        /// Recherche un identifiant d'écriture dont le formalisme est suivi pour les échanges prestataire suivant la liste 
        /// d'ecriture passée en paramètres.
        /// <para>Le dictionnaire de recherche doit être déjà précharger.</para>
        /// <remarks>
        /// Les critères devant déjà être validés
        /// </remarks>
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <param name="listeEcriturePreChargees"></param>
        public static Guid DonnerEcritureIdSuivantIdFonctionnel(IdFonctionnelEcriture idFonctionnel, TypeFiltreCollaCreation typeFiltreSurColla,
            Dictionary<EntityKey, Guid> listeEcriturePreChargees)
        {
            // Guid.Empty doubles as the not-found answer. InternalRecursiveRecherche<Guid> returns
            // default(Guid) on a miss, and a matching key whose value is Guid.Empty is also
            // treated as a miss and sent to the fallbacks.
            Guid resultEcritureId = Guid.Empty;

            if (listeEcriturePreChargees != null && listeEcriturePreChargees.HasElement())
            {
                resultEcritureId = InternalRecursiveRecherche<Guid>(idFonctionnel, idFonctionnel.Provenance, listeEcriturePreChargees, typeFiltreSurColla);
            }

            return resultEcritureId;
        }

        #endregion Rechercher une écriture.

        #region Précharges les écritures.

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire.
        /// </summary>
        public static BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcriture
            (IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition)
        {
            // Shorthand that assumes BilanOuverture for rows whose provenance column is empty.
            return PrechargerListeEcriture(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition, ProvenanceEcriture.BilanOuverture);
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec la provenance à "Gestion de comptabilité".
        /// </summary>
        public static BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureProvenanceGC
            (IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition)
        {
            // Takes both exercise ids from the definition instead of parameters, and assumes
            // GestionComptabilite for rows without a provenance.
            return PrechargerListeEcriture(conteneur, fournisseur, definition.Exercice1Id, definition.Exercice2Id,
                                           description, definition, ProvenanceEcriture.GestionComptabilite);
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec un cache.
        /// </summary>
        public static BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureAvecCache
            (IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition)
        {
            // Cached counterpart of PrechargerListeEcriture, with BilanOuverture as the provenance
            // for rows that carry none.
            return PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition, ProvenanceEcriture.BilanOuverture);
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec un cache.
        /// </summary>
        public static BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureAvecCache
            (IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, 
            Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition, 
            ProvenanceEcriture provenanceDefaut)
        {
            // Works in two steps. The provider first maps every functional key of the exercises to
            // an écriture id. ConstruireDictionnaireEcriture then matches each container row
            // against that map and loads the écritures found.
            BusinessResult<Dictionary<EntityKey, Ecriture>> businessResult = new BusinessResult<Dictionary<EntityKey, Ecriture>>();

            BusinessResult<Dictionary<EntityKey, Guid>> brDicoIdFonctionnelEcriture =
                fournisseur.ChargerDicoIdFonctionnelEcritureAvecCache(definition.DossierId, exercice1Id, exercice2Id);

            // Merging here keeps the provider's messages in the returned result even when the
            // second step is skipped.
            businessResult.Merge(brDicoIdFonctionnelEcriture);

            // A failed or empty key map ends the work here, leaving Value to the empty-dictionary
            // fallback below.
            if (brDicoIdFonctionnelEcriture.IsSuccess && !brDicoIdFonctionnelEcriture.Value.IsNullOrEmpty())
            {
                BusinessResult<Dictionary<EntityKey, Ecriture>> brDictionnaireEcritures = ConstruireDictionnaireEcriture(brDicoIdFonctionnelEcriture.Value,
                    conteneur, fournisseur, description, definition, provenanceDefaut);

                businessResult.Merge(brDictionnaireEcritures);

                // Value is taken only from a successful, non-empty load. An unsuccessful load
                // still contributes its errors through the merge above.
                if (brDictionnaireEcritures.IsSuccess && !brDictionnaireEcritures.Value.IsNullOrEmpty())
                {
                    businessResult.Value = brDictionnaireEcritures.Value;
                }
            }

            // Callers get an empty dictionary rather than null in every failure and no-match case.
            // They must therefore read IsSuccess to tell an error from an empty result.
            if (businessResult.Value == null)
            {
                businessResult.Value = new Dictionary<EntityKey, Ecriture>();
            }

            return businessResult;
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec un cache.
        /// </summary>
        /// <param name="conteneur"></param>
        /// <param name="fournisseur"></param>
        /// <param name="exercice1Id"></param>
        /// <param name="exercice2Id"></param>
        /// <param name="description"></param>
        /// <param name="nomColonneIdTechnique"></param>
        /// <param name="definition"></param>
        /// <param name="setNoOrdre"></param>
        /// <param name="listeEcriComplementaireACharger"></param>
        /// <returns></returns>
        public static BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre, List<IdFonctionnelEcriture> listeEcriComplementaireACharger)
        {
            // Guid-keyed overload. Besides the BilanOuverture default, it fixes the content level
            // to the value of DonnerNiveauContenuMax, which is Tout.
            return PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description,
                nomColonneIdTechnique, definition, ProvenanceEcriture.BilanOuverture, DonnerNiveauContenuMax(), setNoOrdre,
                listeEcriComplementaireACharger);
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec un cache.
        /// </summary>
        /// <param name="conteneur"></param>
        /// <param name="fournisseur"></param>
        /// <param name="exercice1Id"></param>
        /// <param name="exercice2Id"></param>
        /// <param name="description"></param>
        /// <param name="nomColonneIdTechnique"></param>
        /// <param name="definition"></param>
        /// <param name="niveauContenu"></param>
        /// <param name="setNoOrdre"></param>
        /// <param name="listeEcriComplementaireACharger"></param>
        /// <returns></returns>
        public static BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, NiveauContenuEcritureParIdFonctionnel niveauContenu, HashSet<int> setNoOrdre,
            List<IdFonctionnelEcriture> listeEcriComplementaireACharger = null)
        {
            // Same chain with a content level chosen by the caller;
            // listeEcriComplementaireACharger may be omitted.
            return PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description,
                nomColonneIdTechnique, definition, ProvenanceEcriture.BilanOuverture, niveauContenu, setNoOrdre,
                listeEcriComplementaireACharger);
        }

        /// <summary>
        /// Précharge la liste des écritures avec cache.
        /// </summary>
        public static BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut, NiveauContenuEcritureParIdFonctionnel niveauContenu, 
            HashSet<int> ensembleNoOrdre, List<IdFonctionnelEcriture> listeEcriComplementaireACharger)
        {
            // The result is keyed by écriture id. Along the way, RechercherEcritures writes each
            // matched id into the row column named nomColonneIdTechnique.
            BusinessResult<Dictionary<Guid, Ecriture>> businessResult = new BusinessResult<Dictionary<Guid, Ecriture>>();

            // The provider groups candidate écritures by NoOrdre, restricted to the order numbers
            // in ensembleNoOrdre. Each group is a dictionary keyed by écriture id.
            BusinessResult<Dictionary<int, Dictionary<Guid, Ecriture>>> brDicoNoOrdreEcriture =
                fournisseur.ChargerDicoNoOrdreEcritureAvecCache(definition.DossierId, exercice1Id, exercice2Id, ensembleNoOrdre);

            businessResult.Merge(brDicoNoOrdreEcriture);

            if (brDicoNoOrdreEcriture.IsSuccess && !brDicoNoOrdreEcriture.Value.IsNullOrEmpty())
            {
                // Adds the complementary écritures in place into the dictionary the provider just
                // returned, so they become candidates for the row matching that follows.
                businessResult.Merge(
                    CompleterDicoEcriture(definition.DossierId, brDicoNoOrdreEcriture.Value, listeEcriComplementaireACharger, fournisseur));

                // Checks the accumulated result, so a failure from the provider or from loading
                // the complementary écritures stops the matching.
                if (businessResult.IsSuccess)
                {
                    // ConstruireDicoNoOrdreEcriture turns each inner dictionary into a list,
                    // because the row search in RechercherEcritures works on Dictionary<int,
                    // List<Ecriture>>.
                    BusinessResult<Dictionary<Guid, Ecriture>> brDictionnaireEcritures =
                        ConstruireDictionnaireEcriture(ConstruireDicoNoOrdreEcriture(brDicoNoOrdreEcriture.Value),
                        conteneur, fournisseur, description, nomColonneIdTechnique, definition, provenanceDefaut, niveauContenu);

                    businessResult.Merge(brDictionnaireEcritures);

                    if (brDictionnaireEcritures.IsSuccess && !brDictionnaireEcritures.Value.IsNullOrEmpty())
                    {
                        businessResult.Value = brDictionnaireEcritures.Value;
                    }
                }
            }

            // Same empty-dictionary fallback as the other preload methods, so Value is never null
            // on return.
            if (businessResult.Value == null)
            {
                businessResult.Value = new Dictionary<Guid, Ecriture>();
            }

            return businessResult;
        }

        /// <summary>
        /// Completer le dictionnaire de type <int, Dictionary<Guid, Ecriture>> avec les données fournies en entrée.<para></para>
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="listeComplementaire"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        private static BusinessResult CompleterDicoEcriture(Guid dossierId, Dictionary<int, Dictionary<Guid, Ecriture>> dicoNoOrdreEcriture,
            List<IdFonctionnelEcriture> listeComplementaire, IFournisseurDonneesEchangePrest fournisseur)
        {
            // A null or empty complementary list leaves the result successful and makes no
            // provider call.
            BusinessResult businessResult = new BusinessResult();

            if (!listeComplementaire.IsNullOrEmpty())
            {
                // Loaded at the IdentifiantSeulement level. The écritures that end up matched are
                // loaded again later by ChargerDictionnaireEcriture at the level the caller asked
                // for.
                BusinessResult<List<Ecriture>> brListeEcriture = fournisseur.ChargerListeEcritureParIdFonctionnel(dossierId, listeComplementaire,
                    NiveauContenuEcritureParIdFonctionnel.IdentifiantSeulement);

                businessResult.Merge(brListeEcriture);
                if (brListeEcriture.IsSuccess && !brListeEcriture.Value.IsNullOrEmpty())
                {
                    Dictionary<Guid, Ecriture> dictionnaireEcriture;
                    foreach (Ecriture ecriture in brListeEcriture.Value)
                    {
                        // Each loaded écriture goes into the bucket of its own NoOrdre, so the
                        // buckets keep the provider's grouping.
                        if (dicoNoOrdreEcriture.TryGetValue(ecriture.EcritureInfosComplementaire.NoOrdre, out dictionnaireEcriture))
                        {
                            // An écriture already in its bucket is skipped, so an id listed both
                            // by the provider and in the complementary list is kept once. Example:
                            // buckets {5: {A}} plus loaded A (NoOrdre 5) and B (NoOrdre 7) give
                            // {5: {A}, 7: {B}}.
                            if (!dictionnaireEcriture.ContainsKey(ecriture.Id))
                            {
                                dictionnaireEcriture.Add(ecriture.Id, ecriture);
                            }
                        }
                        else
                        {
                            // A NoOrdre that has no bucket yet gets a new one holding this
                            // écriture.
                            dictionnaireEcriture = new Dictionary<Guid, Ecriture>() { { ecriture.Id, ecriture } };
                            dicoNoOrdreEcriture.Add(ecriture.EcritureInfosComplementaire.NoOrdre, dictionnaireEcriture);
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire.
        /// </summary>
        public static BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcriture
            (IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut)
        {
            // Non-cached twin of the EntityKey-keyed PrechargerListeEcritureAvecCache. The flow,
            // the merging and the empty-dictionary fallback are the same.
            BusinessResult<Dictionary<EntityKey, Ecriture>> businessResult = new BusinessResult<Dictionary<EntityKey, Ecriture>>();

            BusinessResult<Dictionary<EntityKey, Guid>> brDicoIdFonctionnelEcriture =
                fournisseur.ChargerDicoIdFonctionnelEcriture(definition.DossierId, exercice1Id, exercice2Id);

            businessResult.Merge(brDicoIdFonctionnelEcriture);

            if (brDicoIdFonctionnelEcriture.IsSuccess && !brDicoIdFonctionnelEcriture.Value.IsNullOrEmpty())
            {
                BusinessResult<Dictionary<EntityKey, Ecriture>> brDictionnaireEcritures = ConstruireDictionnaireEcriture(brDicoIdFonctionnelEcriture.Value,
                                                                                                                         conteneur, fournisseur, description,
                                                                                                                         definition, provenanceDefaut);
                businessResult.Merge(brDictionnaireEcritures);

                if (brDictionnaireEcritures.IsSuccess && !brDictionnaireEcritures.Value.IsNullOrEmpty())
                {
                    businessResult.Value = brDictionnaireEcritures.Value;
                }
            }

            if (businessResult.Value == null)
            {
                businessResult.Value = new Dictionary<EntityKey, Ecriture>();
            }

            return businessResult;
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec l'ajout d'une restriction sur le N° Ordre.
        /// </summary>
        public static BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre)
        {
            // Defaults to BilanOuverture for rows without provenance and to the Tout content
            // level.
            return PrechargerListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique,
                                                     definition, ProvenanceEcriture.BilanOuverture, DonnerNiveauContenuMax(), 
                                                     setNoOrdre);
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec l'ajout d'une restriction sur le N° Ordre.
        /// </summary>
        public static BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, NiveauContenuEcritureParIdFonctionnel niveauContenu, HashSet<int> setNoOrdre)
        {
            // Keeps the caller's content level and fills in only the BilanOuverture default
            // provenance.
            return PrechargerListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique,
                                                     definition, ProvenanceEcriture.BilanOuverture, niveauContenu, setNoOrdre);
        }

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire avec l'ajout d'une restriction sur le N° Ordre.
        /// </summary>
        public static BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut, NiveauContenuEcritureParIdFonctionnel niveauContenu,
            HashSet<int> setNoOrdre)
        {
            // Non-cached variant keyed by écriture id. The provider already returns a list per
            // NoOrdre, so there is no conversion step and no complementary loading.
            BusinessResult<Dictionary<Guid, Ecriture>> businessResult = new BusinessResult<Dictionary<Guid, Ecriture>>();

            BusinessResult<Dictionary<int, List<Ecriture>>> brDicoNoOrdreEcriture =
                fournisseur.ChargerDicoNoOrdreEcriture(definition.DossierId, exercice1Id, exercice2Id, setNoOrdre);

            businessResult.Merge(brDicoNoOrdreEcriture);

            // A failed or empty NoOrdre map skips matching, and Value becomes the empty dictionary
            // below.
            if (brDicoNoOrdreEcriture.IsSuccess && !brDicoNoOrdreEcriture.Value.IsNullOrEmpty())
            {
                BusinessResult<Dictionary<Guid, Ecriture>> brDictionnaireEcritures =
                    ConstruireDictionnaireEcriture(brDicoNoOrdreEcriture.Value, conteneur, fournisseur, description, nomColonneIdTechnique,
                    definition, provenanceDefaut, niveauContenu);

                // The search and load messages join the provider's messages in the returned
                // result.
                businessResult.Merge(brDictionnaireEcritures);

                if (brDictionnaireEcritures.IsSuccess && !brDictionnaireEcritures.Value.IsNullOrEmpty())
                {
                    businessResult.Value = brDictionnaireEcritures.Value;
                }
            }

            if (businessResult.Value == null)
            {
                businessResult.Value = new Dictionary<Guid, Ecriture>();
            }

            return businessResult;
        }

        /// <summary>
        /// Construire le dictionnaire des idFonctionnel des écritures en fonction des id fonctionnel des écritures.
        /// </summary>
        private static BusinessResult<Dictionary<EntityKey, Ecriture>> ConstruireDictionnaireEcriture(
            Dictionary<EntityKey, Guid> dicoIdFonctionnelEcriture, IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur,
            DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut)
        {
            // Walks every row of the container table named by description.NomTable and resolves
            // each row to an écriture id. It then loads all the ids found with a single provider
            // call.
            BusinessResult<Dictionary<EntityKey, Ecriture>> businessResult = new BusinessResult<Dictionary<EntityKey, Ecriture>>();

            // A set, so that several rows resolving to the same écriture load it only once.
            HashSet<Guid> hashIdEcriture = new HashSet<Guid>();
            foreach (IDataTransferContainerRow info in conteneur[description.NomTable])
            {
                IdFonctionnelEcriture idfonctionnel = new IdFonctionnelEcriture();
                // Reads the five identifier columns of the row. Missing values are filled by
                // InitialiserIdFonctionnel: empty site, NoOrdre 0, current time, default colla and
                // provenanceDefaut.
                TypeFiltreCollaCreation typeFiltreSurColla = InitialiserIdFonctionnel(idfonctionnel, info.Field<string>(description.NomColonneCollaCreation),
                                                                                      info.Field<string>(description.NomColonneSiteCreation), info.Field<int?>(description.NomColonneNoOrdre),
                                                                                      info.Field<DateTime?>(description.NomColonneDateCreation), info.Field<int?>(description.NomColonneProvenance),
                                                                                      definition, provenanceDefaut);

                // First pass with the row's provenance, including the generic provenance fallbacks
                // inside InternalRecursiveRecherche.
                Guid resultEcritureId = InternalRecursiveRecherche<Guid>(idfonctionnel, idfonctionnel.Provenance, dicoIdFonctionnelEcriture, typeFiltreSurColla);

                // Second chance for OD rows with an order number above 0: any key whose provenance
                // has a numeric value above 32 and whose other parts match. On success, the row's
                // provenance column is overwritten with the key's provenance, so the row then
                // carries the provenance found in the dossier.
                if (resultEcritureId.IsNullOrEmpty() &&
                    (int)idfonctionnel.Provenance == EnumHelper.GetNumericValue<ProvenanceEcriture>(ProvenanceEcriture.OD) &&
                    idfonctionnel.NoOrdre > 0)
                {
                    var ecrCrit = InternalRechercheEcritureIdPourProvenanceSup32(idfonctionnel, dicoIdFonctionnelEcriture, typeFiltreSurColla);
                    // A default KeyValuePair has a null key, and a pair taken from the dictionary
                    // cannot have one, so this comparison is how a miss is detected.
                    if (!ecrCrit.Equals(default(KeyValuePair<EntityKey, Guid>)))
                    {
                        resultEcritureId = ecrCrit.Value;
                        info.SetField<int?>(description.NomColonneProvenance,
                                            EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)(ecrCrit.Key[ColonnesEcritureSelect.Provenance])));
                    }
                }

                // Second chance for EcritureKST rows with an order number above 0: keys whose
                // provenance has numeric value 0 or 1. On success, the row's provenance column is
                // set explicitly to EcritureKST, which also fills the column when it was empty.
                if (resultEcritureId.IsNullOrEmpty() &&
                    (int)idfonctionnel.Provenance == EnumHelper.GetNumericValue<ProvenanceEcriture>(ProvenanceEcriture.EcritureKST) &&
                    idfonctionnel.NoOrdre > 0)
                {
                    var ecrCrit = InternalRechercheEcritureIdPourProvenance18(idfonctionnel, dicoIdFonctionnelEcriture, typeFiltreSurColla);
                    if (!ecrCrit.Equals(default(KeyValuePair<EntityKey, Guid>)))
                    {
                        resultEcritureId = ecrCrit.Value;
                        info.SetField<int?>(description.NomColonneProvenance,
                                            EnumHelper.GetNumericValue<ProvenanceEcriture>(ProvenanceEcriture.EcritureKST));
                    }
                }
                
                // Rows still unmatched are left out and add nothing to the loaded dictionary.
                if (!resultEcritureId.IsNullOrEmpty())
                {
                    hashIdEcriture.Add(resultEcritureId);
                }
            }

            // When no row matched, no load is made and the fresh result goes back; the public
            // callers then fall back to an empty dictionary.
            if (hashIdEcriture != null && hashIdEcriture.HasElement())
            {
                // The provider's result replaces the local one, so the returned messages are those
                // of this load.
                businessResult = fournisseur.ChargerListeEcriturePourEchangePrest(definition.DossierId, hashIdEcriture.ToList());
            }

            return businessResult;
        }

        /// <summary>
        /// Construire le dictionnaire des idFonctionnel des écritures en fonction des id fonctionnel des écritures.
        /// </summary>
        private static BusinessResult<Dictionary<Guid, Ecriture>> ConstruireDictionnaireEcriture(
            Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur,
            DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, DefinitionEchangePrestBase definition, 
            ProvenanceEcriture provenanceDefaut, NiveauContenuEcritureParIdFonctionnel niveauContenu)
        {
            // Id-keyed counterpart. RechercherEcritures does the matching against écritures
            // grouped by NoOrdre, and the matched ids are then loaded at niveauContenu.
            BusinessResult<Dictionary<Guid, Ecriture>> businessResult = new BusinessResult<Dictionary<Guid, Ecriture>>();

            BusinessResult<HashSet<Guid>> brRechercherEcritures = RechercherEcritures(dicoNoOrdreEcriture, conteneur, description, 
                nomColonneIdTechnique, definition, provenanceDefaut);

            businessResult.Merge(brRechercherEcritures);

            // Skips the load when the search failed, which means an ambiguous match, or when it
            // matched nothing.
            if (brRechercherEcritures.IsSuccess && !brRechercherEcritures.Value.IsNullOrEmpty())
            {
                // The provider's result replaces the one holding the search messages.
                businessResult = fournisseur.ChargerDictionnaireEcriture(definition.DossierId, brRechercherEcritures.Value.ToList(), niveauContenu);
            }

            return businessResult;
        }

        /// <summary>
        /// Recherche des écritures.
        /// </summary>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="conteneur"></param>
        /// <param name="description"></param>
        /// <param name="nomColonneIdTechnique"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        private static BusinessResult<HashSet<Guid>> RechercherEcritures(Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, 
            IDataTransferContainer conteneur, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique, 
            DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut)
        {
            // Value starts as an empty set, so callers can test it without a null check even when
            // no row matches.
            BusinessResult<HashSet<Guid>> businessResult = new BusinessResult<HashSet<Guid>>() { Value = new HashSet<Guid>() };
            
            // Rows are handled in container order. The loop stops at the first failing search, so
            // later rows are not touched by this call.
            foreach (IDataTransferContainerRow info in conteneur[description.NomTable])
            {
                IdFonctionnelEcriture idfonctionnel = new IdFonctionnelEcriture();
                TypeFiltreCollaCreation typeFiltreSurColla = InitialiserIdFonctionnel
                    (idfonctionnel, info.Field<string>(description.NomColonneCollaCreation), info.Field<string>(description.NomColonneSiteCreation), 
                     info.Field<int?>(description.NomColonneNoOrdre), info.Field<DateTime?>(description.NomColonneDateCreation), 
                     info.Field<int?>(description.NomColonneProvenance), definition, provenanceDefaut);

                // Looks up the bucket of the row's NoOrdre and applies the colla filter mode,
                // including the fallback provenances of InternalRecursiveRechercheEcriture.
                BusinessResult<Ecriture> brEcriture = InternalRecursiveRechercheEcriture
                    (idfonctionnel, idfonctionnel.Provenance, dicoNoOrdreEcriture, typeFiltreSurColla);

                businessResult.Merge(brEcriture);
                // A failure here is the ambiguity error from RechercherSurListePrechargee: more
                // than one écriture matched the same identifier.
                if (!brEcriture.IsSuccess)
                {
                    break;
                }

                // For an unmatched OD row with NoOrdre above 0, tries écritures whose provenance
                // has a numeric value above 32. On success, the row's provenance column takes that
                // écriture's provenance.
                if (brEcriture.Value == null &&
                    (int)idfonctionnel.Provenance == EnumHelper.GetNumericValue<ProvenanceEcriture>(ProvenanceEcriture.OD) &&
                    idfonctionnel.NoOrdre > 0)
                {
                    brEcriture = InternalRechercheEcriturePourProvenanceSup32(idfonctionnel, dicoNoOrdreEcriture, typeFiltreSurColla, info, description.NomColonneProvenance);
                    businessResult.Merge(brEcriture);
                }
                // For an unmatched EcritureKST row, tries écritures whose provenance is 0 or 1 and
                // writes EcritureKST into the row's provenance column on success. The OD and
                // EcritureKST conditions exclude each other, so at most one of these two fallbacks
                // runs per row.
                if (brEcriture.Value == null &&
                    idfonctionnel.Provenance == ProvenanceEcriture.EcritureKST &&
                    idfonctionnel.NoOrdre > 0)
                {
                    brEcriture = InternalRechercheEcriturePourProvenance18(idfonctionnel, dicoNoOrdreEcriture, typeFiltreSurColla, info,
                                                                           description.NomColonneProvenance, EnumHelper.GetNumericValue<ProvenanceEcriture>(ProvenanceEcriture.EcritureKST));
                    businessResult.Merge(brEcriture);
                }

                // A matched id is both collected and stored in the row. The
                // RechercherListeEcriture methods return no value, so the rows are the only place
                // their matches end up.
                if (brEcriture.IsSuccess && brEcriture.Value != null && !brEcriture.Value.Id.IsNullOrEmpty())
                {
                    businessResult.Value.Add(brEcriture.Value.Id);

                    info.SetField<Guid>(nomColonneIdTechnique, brEcriture.Value.Id);
                }
            }

            return businessResult;
        }

        #endregion Précharges les écritures.

        #region Précharge les écritures pour les exercices actifs (Utilisé uniquement pour les services pour le moment).

        /// <summary>
        /// Précharger les différentes écritures de la base suivant les clés d'idenitfiant fonctionnel des écritures présent
        /// dans le conteneur de transfer de donnée de l'échange prestataire.
        /// </summary>
        public static BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureExosActifs
            (IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, DefinitionEchangePrestBase definition)
        {
            // Value starts as an empty dictionary, so a failed open-exercise lookup still returns
            // an empty, non-null Value.
            BusinessResult<Dictionary<EntityKey, Ecriture>> businessResult = new BusinessResult<Dictionary<EntityKey, Ecriture>>() 
            {
                Value = new Dictionary<EntityKey, Ecriture>()
            };

            Guid exercice = exercice1Id;
            Guid? exercice2 = exercice2Id;

            // With no second exercise given, the span comes from the dossier's open exercises.
            // Example: open exercises E1, E2, E3, in the provider's order, give exercice = E1 and
            // exercice2 = E3. With one open exercise or none, the given ids are kept.
            if (exercice2.IsNullOrEmpty())
            {
                var result = fournisseur.DonnerListeExerciceOuvert(definition.DossierId);

                businessResult.Merge(result);

                if (result.IsSuccess && result.Value != null && result.Value.HasMoreOneElement())
                {
                    exercice = result.Value.First().Id;
                    exercice2 = result.Value.Last().Id;
                }
            }

            // Preloading is skipped if the open-exercise lookup failed; that failure is already
            // merged into the result.
            if (businessResult.IsSuccess)
            {
                BusinessResult<Dictionary<EntityKey, Ecriture>> brPrechargerListeEcriture =
                    PrechargerListeEcriture(conteneur, fournisseur, exercice, exercice2, description, definition,
                                            ProvenanceEcriture.BilanOuverture);
                businessResult.Merge(brPrechargerListeEcriture);

                // Only a successful, non-empty preload replaces the empty dictionary.
                if (brPrechargerListeEcriture.IsSuccess && !brPrechargerListeEcriture.Value.IsNullOrEmpty())
                {
                    businessResult.Value = brPrechargerListeEcriture.Value;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Rechercher la liste des écritures des exercices actifs avec prechargement d'un cache.
        /// </summary>
        public static BusinessResult RechercherListeEcritureExosActifsAvecCache(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre)
        {
            // Writes matched écriture ids into the rows' nomColonneIdTechnique column and returns
            // only the accumulated messages.
            BusinessResult businessResult = new BusinessResult();
            
            Guid exercice = exercice1Id;
            Guid? exercice2 = exercice2Id;

            // Same exercise choice as PrechargerListeEcritureExosActifs: the first and the last
            // open exercise when more than one is open.
            if (exercice2.IsNullOrEmpty())
            {
                var result = fournisseur.DonnerListeExerciceOuvert(definition.DossierId);

                businessResult.Merge(result);

                if (result.IsSuccess && result.Value != null && result.Value.HasMoreOneElement())
                {
                    exercice = result.Value.First().Id;
                    exercice2 = result.Value.Last().Id;
                }
            }

            // The row search runs only when the open-exercise lookup, if one was made, succeeded.
            if (businessResult.IsSuccess)
            {
                businessResult.Merge(RechercherListeEcritureExosActifsAvecCache(
                    conteneur, fournisseur, exercice, exercice2, description,
                    nomColonneIdTechnique, definition, setNoOrdre, ProvenanceEcriture.BilanOuverture));
            }
            
            return businessResult;
        }

        /// <summary>
        /// Preparation de la RechercherEcritureExosActifsAvecCache.
        /// </summary>
        private static BusinessResult RechercherListeEcritureExosActifsAvecCache(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre, ProvenanceEcriture provenanceDefaut)
        {
            // Uses the provider's open-exercise cache grouped by NoOrdre, with no complementary
            // écritures, and passes the converted groups to RechercherEcritures.
            BusinessResult businessResult = new BusinessResult();

            BusinessResult<Dictionary<int, Dictionary<Guid, Ecriture>>> brDicoNoOrdreEcriture =
                fournisseur.ChargerDicoNoOrdreEcritureExosActifsAvecCache(definition.DossierId, exercice1Id, exercice2Id, setNoOrdre);

            businessResult.Merge(brDicoNoOrdreEcriture);

            if (brDicoNoOrdreEcriture.IsSuccess && !brDicoNoOrdreEcriture.Value.IsNullOrEmpty())
            {
                businessResult.Merge(
                    RechercherEcritures(ConstruireDicoNoOrdreEcriture(brDicoNoOrdreEcriture.Value), conteneur, description, 
                    nomColonneIdTechnique, definition, provenanceDefaut));
            }

            return businessResult;
        }

        /// <summary>
        /// Construire le dictionnaire d'écritures ordonnées par N° ordre.
        /// </summary>
        private static Dictionary<int, List<Ecriture>> ConstruireDicoNoOrdreEcriture(Dictionary<int, Dictionary<Guid, Ecriture>> dicoSource)
        {
            // A null or empty source gives an empty dictionary. Each order number keeps its
            // écritures in the order the inner dictionary enumerates them, which is the order
            // RechercherSurListePrechargee later scans.
            Dictionary<int, List<Ecriture>> dicoDest = new Dictionary<int, List<Ecriture>>();

            if (!dicoSource.IsNullOrEmpty())
            {
                foreach (KeyValuePair<int, Dictionary<Guid, Ecriture>> kvp in dicoSource)
                {
                    dicoDest.Add(kvp.Key, kvp.Value.Values.ToList());
                }
            }

            return dicoDest;
        }

        #endregion Précharge les écritures pour les exercices actifs (Utilisé uniquement pour les services pour le moment).

        #region Rechercher la liste des écritures

        /// <summary>
        /// Recherche la liste des écritures avec prechargement d'un cache.
        /// </summary>
        public static BusinessResult RechercherListeEcritureAvecCache(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre, ProvenanceEcriture provenanceDefaut)
        {
            // Cached variant of RechercherListeEcritureAvecFiltre. Only the rows are updated; the
            // returned result carries messages only.
            BusinessResult businessResult = new BusinessResult();

            BusinessResult<Dictionary<int, Dictionary<Guid, Ecriture>>> brDicoNoOrdreEcriture =
                fournisseur.ChargerDicoNoOrdreEcritureAvecCache(definition.DossierId, exercice1Id, exercice2Id, setNoOrdre);

            businessResult.Merge(brDicoNoOrdreEcriture);

            if (brDicoNoOrdreEcriture.IsSuccess && !brDicoNoOrdreEcriture.Value.IsNullOrEmpty())
            {
                businessResult.Merge(
                    RechercherEcritures(ConstruireDicoNoOrdreEcriture(brDicoNoOrdreEcriture.Value), conteneur, description,
                    nomColonneIdTechnique, definition, provenanceDefaut));
            }

            return businessResult;
        }

        /// <summary>
        /// Recherche la liste des écritures avec l'ajout d'une restriction sur le N° Ordre.
        /// </summary>
        public static BusinessResult RechercherListeEcritureAvecFiltre(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, 
            Guid exercice1Id, Guid? exercice2Id, DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, HashSet<int> setNoOrdre)
        {
            // Assumes BilanOuverture for rows without a provenance.
            return RechercherListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique,
                                                     definition, ProvenanceEcriture.BilanOuverture, setNoOrdre);
        }

        /// <summary>
        /// Recherche la liste des écritures avec l'ajout d'une restriction sur le N° Ordre.
        /// </summary>
        public static BusinessResult RechercherListeEcritureAvecFiltre(
            IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid exercice1Id, Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description, string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut, HashSet<int> setNoOrdre)
        {
            // Loads candidates grouped by NoOrdre and restricted to setNoOrdre, then lets
            // RechercherEcritures store the matched ids in the rows.
            BusinessResult businessResult = new BusinessResult();

            BusinessResult<Dictionary<int, List<Ecriture>>> brDicoNoOrdreEcriture =
                fournisseur.ChargerDicoNoOrdreEcriture(definition.DossierId, exercice1Id, exercice2Id, setNoOrdre);

            businessResult.Merge(brDicoNoOrdreEcriture);

            if (brDicoNoOrdreEcriture.IsSuccess && !brDicoNoOrdreEcriture.Value.IsNullOrEmpty())
            {
                businessResult.Merge(RechercherEcritures(brDicoNoOrdreEcriture.Value, conteneur, description, nomColonneIdTechnique, 
                                     definition, provenanceDefaut));
            }

            return businessResult;
        }

        #endregion Rechercher la liste des écritures

        #region Mise à jour de dictionnaire.

        /// <summary>
        /// Mettre à jour le dictionnaire d'écriture routine en cas de création d'une écriture dans le dossier cible et se prépare 
        /// pour le prochain appel.
        /// </summary>
        public static void MettreAJourDicoEcriture(Dictionary<EntityKey, Ecriture> dicoIdFonctionnelEcriture, string collaCreation,
            DateTime dateCreation, int noOrdre, ProvenanceEcriture provenance, string siteCreation)
        {
            // Mise à jour du dicoID pour ne pas faire des doublons en case de nouvelle écriture.
            if (!dicoIdFonctionnelEcriture.IsNullOrEmpty())
            {
                // Rebuilds the functional identifier of the écriture just created, so that its key
                // can be removed from the preloaded dictionary.
                IdFonctionnelEcriture idfonctionnel = new IdFonctionnelEcriture()
                {
                    CollaCreation = collaCreation,
                    DateCreation = dateCreation,
                    NoOrdre = noOrdre,
                    Provenance = provenance,
                    SiteCreation = siteCreation
                };

                // Remove succeeds only when all five parts equal a stored key. If it fails and the
                // site is null or blank, the key is tried once more with the site switched between
                // the empty string and null.
                if (!dicoIdFonctionnelEcriture.Remove(EntityKey.Create(idfonctionnel)))
                {
                    if (string.IsNullOrWhiteSpace(idfonctionnel.SiteCreation))
                    {
                        idfonctionnel.SiteCreation = idfonctionnel.SiteCreation.IsEmpty() ? null : string.Empty;
                        dicoIdFonctionnelEcriture.Remove(EntityKey.Create(idfonctionnel));
                    }
                }
            }
        }

        #endregion Mise à jour de dictionnaire.

        #region Regles d'initialisation pour la recherche.

        /// <summary>
        /// Permet en fonction de la colla de creation de savoir si la recherche doit forcement la trouver également ou la recherche doit faire en sorte
        /// qu'elle ne soit pas utilisée.
        /// </summary>
        private static TypeFiltreCollaCreation DeterminerTypeFiltreSurCollaAAppliquer(string codeColla)
        {
            // Both branches below together cover every input. A non-empty colla gives
            // RechercheParIdEtCollaCreation and an empty one gives the two-pass mode.
            // RechercheParId is only kept by InitialiserIdFonctionnel for WWZ exchanges.
            TypeFiltreCollaCreation typeFiltreSurColla = TypeFiltreCollaCreation.RechercheParId;

            if (!codeColla.IsNullOrEmpty())
            {
                typeFiltreSurColla = TypeFiltreCollaCreation.RechercheParIdEtCollaCreation;
            }
            else if (codeColla.IsNullOrEmpty())
            {
                typeFiltreSurColla = TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation;
            }

            return typeFiltreSurColla;
        }

        /// <summary>
        /// Initialiser l'Id Fonctionnel de la recherche.
        /// <remarks>
        /// Sert pour l'écriture de routine courante.
        /// </remarks>
        /// </summary>
        public static TypeFiltreCollaCreation InitialiserIdFonctionnel(IdFonctionnelEcriture idFonctionnel, Ecriture ecritureCourante, DefinitionEchangePrestBase definition)
        {
            // Feeds the current écriture's complementary infos, and its provenance as a number,
            // through the general overload, with BilanOuverture as the fallback.
            return InitialiserIdFonctionnel
                (idFonctionnel, ecritureCourante.EcritureInfosComplementaire.CollaCreation,
                 ecritureCourante.EcritureInfosComplementaire.SiteCreation, ecritureCourante.EcritureInfosComplementaire.NoOrdre,
                 ecritureCourante.EcritureInfosComplementaire.DateCreation, EnumHelper.GetNumericValue<ProvenanceEcriture>(ecritureCourante.EcritureInfosBase.ProvenanceEcriture),
                 definition, ProvenanceEcriture.BilanOuverture);
        }

        /// <summary>
        /// Initialiser l'Id Fonctionnel de la recherche.
        /// <remarks>
        /// Sert pour les données concernant l'écriture à importer.
        /// </remarks>
        /// </summary>
        public static TypeFiltreCollaCreation InitialiserIdFonctionnel(
            IdFonctionnelEcriture idFonctionnel,  string collaCreation, string siteCreation, int? noOrdre, 
            DateTime? dtCreation, int? provenanceEcriId, DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut)
        {
            // WWZ exchanges keep RechercheParId, where the colla must match exactly. Other
            // exchanges derive the mode from the raw colla, before it can receive a default value.
            TypeFiltreCollaCreation typeFiltreSurColla = TypeFiltreCollaCreation.RechercheParId;

            if (!definition.EstEchangeWWZ)
            {
                typeFiltreSurColla = DeterminerTypeFiltreSurCollaAAppliquer(collaCreation);
            }

            // Site, order and date are normalised first. NoOrdre must be set before the colla,
            // because DonnerCollaCreation gives a default colla only for order number 0. Example:
            // a non-WWZ row with empty colla and NoOrdre 0 gets the two-pass mode, and its
            // identifier gets the current user code or INDIV as colla.
            idFonctionnel.SiteCreation = DonnerSiteCreation(siteCreation, definition);
            idFonctionnel.NoOrdre = DonnerNoOrdre(noOrdre);
            idFonctionnel.DateCreation = DonnerDateCreation(dtCreation);

            idFonctionnel.CollaCreation = DonnerCollaCreation(collaCreation, idFonctionnel.NoOrdre, definition);

            // An undefined provenance number becomes OD, and a missing one becomes
            // provenanceDefaut.
            idFonctionnel.Provenance = DonnerProvenanceEcriture(provenanceEcriId, provenanceDefaut);
            return typeFiltreSurColla;
        }

        #endregion Regles d'initialisation pour la recherche.

        #region Méthodes de comparaisons sur les Id Fonctionnels.

        /// <summary>
        /// Commencer à la recherche en commançant par le niveau de moins pour regarder si la clé est identique.
        /// </summary>
        /// <param name="idfonctionnel"></param>
        /// <param name="dic"></param>
        private static bool DonnerPartieCommuneRecherche<T>(IdFonctionnelEcriture idfonctionnel, KeyValuePair<EntityKey, T> dic)
        {
            // Compares the key parts every search mode shares. The site is compared
            // case-insensitively under the current UI culture, with null equal to empty, and the
            // order numbers must be equal. A date counts only if the key or the identifier has
            // one, and then both must have one and be equal per IsEqualTo. Provenance and colla
            // are left to the caller's predicate.
            return (String.Compare(((string)(dic.Key[ColonnesEcritureSelect.SiteCreation])), idfonctionnel.SiteCreation, true, CultureInfo.CurrentUICulture) == 0 ||
                    (((string)(dic.Key[ColonnesEcritureSelect.SiteCreation])).IsNullOrEmpty() && idfonctionnel.SiteCreation.IsNullOrEmpty())) &&
                    (((int)dic.Key[ColonnesEcritureSelect.NoOrdre]) == idfonctionnel.NoOrdre) &&
                   ((((DateTime?)dic.Key[ColonnesEcritureSelect.DateCreation]).HasValue ||
                    idfonctionnel.DateCreation.HasValue) ?
                    (((DateTime?)dic.Key[ColonnesEcritureSelect.DateCreation]).HasValue && idfonctionnel.DateCreation.HasValue &&
                     ((DateTime)dic.Key[ColonnesEcritureSelect.DateCreation]).IsEqualTo(idfonctionnel.DateCreation.Value)) : true);
        }

        /// <summary>
        /// Determiner si deux ids fonctionnels d1 et d2 sont égaux ou pas.
        /// </summary>
        /// <param name="idFonctionnel1"></param>
        /// <param name="idFonctionnel2"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        public static bool SontEgauxIdFonctionnelEcriture(IdFonctionnelEcriture idFonctionnel1, IdFonctionnelEcriture idFonctionnel2, 
            DefinitionEchangePrestBase definition, ProvenanceEcriture provenanceDefaut)
        {
            // False when either identifier is null. Both are normalised like search identifiers
            // before their EntityKeys are compared. So a null site equals an empty one, and collas
            // that differ only in characters replaced by '_' compare equal.
            bool res = false;

            if (idFonctionnel1 != null && idFonctionnel2 != null)
            {
                IdFonctionnelEcriture idf2 = InitialiserIdFonctionnelEcriture(idFonctionnel1, definition, provenanceDefaut);
                IdFonctionnelEcriture idf1 = InitialiserIdFonctionnelEcriture(idFonctionnel2, definition, provenanceDefaut);

                res = EntityKey.Create(idf2).Equals(EntityKey.Create(idf1));
            }
            return res;
        }

        /// <summary>
        /// Initialiser l'id fonctionnel de l'écriture avant la comparaison.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        private static IdFonctionnelEcriture InitialiserIdFonctionnelEcriture(IdFonctionnelEcriture idFonctionnel, DefinitionEchangePrestBase definition, 
            ProvenanceEcriture provenanceDefaut)
        {
            // Builds a new identifier and leaves the input untouched. The colla default is
            // computed from the normalised order number, as in InitialiserIdFonctionnel.
            return new IdFonctionnelEcriture()
            {
                SiteCreation = DonnerSiteCreation(idFonctionnel.SiteCreation, definition),
                NoOrdre = DonnerNoOrdre(idFonctionnel.NoOrdre),
                CollaCreation = DonnerCollaCreation(idFonctionnel.CollaCreation, DonnerNoOrdre(idFonctionnel.NoOrdre), definition),
                DateCreation = DonnerDateCreation(idFonctionnel.DateCreation),
                Provenance = DonnerProvenanceEcriture(EnumHelper.GetNumericValue(idFonctionnel.Provenance), provenanceDefaut)
            };
        }

        #endregion Méthode de comparaisons sur les Id Fonctionnels.

        #endregion Méthodes Publiques.

        #region Méthodes Privées.

        /// <summary>
        /// Rechercher le premier élément dans le dictionnaire en fonction d'un critère de recherche.
        /// </summary>
        private static T RechercherSurDictionnairePrecharge<T>(Dictionary<EntityKey, T> dicoPrecharge, Func<KeyValuePair<EntityKey, T>, bool> recherche)
        {
            // Scans the dictionary linearly with the predicate, because the criteria are looser
            // than key equality. The first match in the dictionary's enumeration order wins, and
            // default(T) is returned when none matches.
            KeyValuePair<EntityKey, T> dicoRecherche = new KeyValuePair<EntityKey, T>();
            //L'hypothèse de l'unicité est aussi envisageable pour ces recherches. Mais je met FirstOrDefault pour etre sur de ne pas faire de boom.
            dicoRecherche = dicoPrecharge.FirstOrDefault(recherche);
            

            // A pair taken from the dictionary has a non-null key, so it differs from the default
            // pair, whose key is null.
            if (!dicoRecherche.Equals(default(KeyValuePair<EntityKey, T>)))
            {
                return dicoRecherche.Value;
            }
            
            return default(T);
        }

        /// <summary>
        /// Remplacer tous les caractères spéciaux par un '_'.
        /// </summary>
        private static string RemplacerCaractereSpeciaux(string contenue)
        {
            // Every character other than a space, an ASCII letter, a digit or '_' becomes '_'.
            // Example: "AB-1é" gives "AB_1_". The match timeout comes from
            // Constants.RegexDefaultMatchTimeout, and the callers here pass non-null strings.
            return System.Text.RegularExpressions.Regex.Replace(contenue, "[^ a-zA-Z0-9_]", "_", System.Text.RegularExpressions.RegexOptions.None, Constants.RegexDefaultMatchTimeout);
        }

        /// <summary>
        /// The default content level, Tout, used by the overloads that do not receive one.
        /// </summary>
        private static NiveauContenuEcritureParIdFonctionnel DonnerNiveauContenuMax()
        {
            return NiveauContenuEcritureParIdFonctionnel.Tout;
        }

        #region Méthodes de recherche preprod.

        #region Méthodes de recherche d'écriture.

        /// <summary>
        /// Recherche recursive.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="provenanceEcriture"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        public static BusinessResult<Ecriture> InternalRecursiveRechercheEcriture(IdFonctionnelEcriture idFonctionnel, ProvenanceEcriture provenanceEcriture,
            Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Searches only the bucket of the identifier's NoOrdre. A missing bucket gives a
            // successful result with no value.
            BusinessResult<Ecriture> businessResult = new BusinessResult<Ecriture>();

            List<Ecriture> ecritures;
            if (dicoNoOrdreEcriture.TryGetValue(idFonctionnel.NoOrdre, out ecritures))
            {
                // An ambiguous match makes brEcriture fail; that failure is merged and no fallback
                // is tried.
                BusinessResult<Ecriture> brEcriture = RechercheEcritureParIdFonctionnel(idFonctionnel, ecritures, provenanceEcriture, typeFiltreSurColla);
                businessResult.Merge(brEcriture);
                if (brEcriture.IsSuccess)
                {
                    if (brEcriture.Value != null)
                    {
                        businessResult.Value = brEcriture.Value;
                    }
                    else
                    {
                        BusinessResult<Ecriture> resultEcrit = null;
                        // On a clean miss, a provenance with numeric value above 32 retries under
                        // ExtractionComptableV12. EcritureKST retries under provenance 0 and then
                        // BilanOuverture. Other provenances end with no value.
                        if ((int)provenanceEcriture > 32)
                        {
                            resultEcrit = RechercheEcritureProvenanceMaxV12ParIdFonctionnel(idFonctionnel, provenanceEcriture, dicoNoOrdreEcriture, typeFiltreSurColla);
                        }
                        else if (provenanceEcriture == ProvenanceEcriture.EcritureKST)
                        {
                            resultEcrit = RechercheEcritureProvenanceMensuelleParIdFonctionnel(idFonctionnel, dicoNoOrdreEcriture, typeFiltreSurColla);
                        }

                        // resultEcrit stays null for provenances that have no fallback, leaving
                        // the result empty.
                        if (resultEcrit != null)
                        {
                            businessResult.Merge(resultEcrit);
                            if (resultEcrit.IsSuccess && resultEcrit.Value != null)
                            {
                                businessResult.Value = resultEcrit.Value;
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Rechercher une écriture dont sa provenance est par exemple en EcritureKST.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> RechercheEcritureProvenanceMensuelleParIdFonctionnel(IdFonctionnelEcriture idFonctionnel,
            Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Tries the provenance with numeric value 0 first, then BilanOuverture. A failure in
            // the first search is returned without the second try.
            BusinessResult<Ecriture> businessResult = new BusinessResult<Ecriture>();

            BusinessResult<Ecriture> brEcriture = InternalRecursiveRechercheEcriture
                (idFonctionnel, EnumHelper.GetValueOfEnum<ProvenanceEcriture>(0), dicoNoOrdreEcriture, typeFiltreSurColla);

            businessResult.Merge(brEcriture);
            if (brEcriture.IsSuccess && brEcriture.Value == null)
            {
                brEcriture = InternalRecursiveRechercheEcriture
                    (idFonctionnel, ProvenanceEcriture.BilanOuverture, dicoNoOrdreEcriture, typeFiltreSurColla);

                businessResult.Merge(brEcriture);
            }

            if (brEcriture.IsSuccess && brEcriture.Value != null)
            {
                businessResult.Value = brEcriture.Value;

                // The found écriture is the instance stored in the candidate list. Setting its
                // provenance to EcritureKST therefore also changes what later searches over the
                // same list see.
                businessResult.Value.EcritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.EcritureKST;
            }

            return businessResult;
        }

        /// <summary>
        /// Rechercher une écriture dont sa provenance est par exemple en ExtractionComptable V12.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="provenanceEcriture"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> RechercheEcritureProvenanceMaxV12ParIdFonctionnel(IdFonctionnelEcriture idFonctionnel, 
            ProvenanceEcriture provenanceEcriture, Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, TypeFiltreCollaCreation typeFiltreSurColla)
        {
            BusinessResult<Ecriture> businessResult = new BusinessResult<Ecriture>();

            // Only ExtractionComptableV12 is retried. A found écriture gets the requested
            // provenance written into the instance held in the candidate list.
            BusinessResult<Ecriture> brEcriture = InternalRecursiveRechercheEcriture
                (idFonctionnel, ProvenanceEcriture.ExtractionComptableV12, dicoNoOrdreEcriture, typeFiltreSurColla);

            businessResult.Merge(brEcriture);
            if (brEcriture.IsSuccess && brEcriture.Value != null)
            {
                businessResult.Value = brEcriture.Value;

                businessResult.Value.EcritureInfosBase.ProvenanceEcriture = provenanceEcriture;
            }

            return businessResult;
        }

        /// <summary>
        /// Rechercher une écriture ds la liste preCharger suivant un critère de recherche.
        /// </summary>
        private static BusinessResult<Ecriture> RechercheEcritureParIdFonctionnel(IdFonctionnelEcriture idFonctionnel, List<Ecriture> listeRecherche,
            ProvenanceEcriture provenanceEcriture, TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Applies the colla filter mode to one NoOrdre bucket. NoOrdre is not compared again,
            // since every écriture in the bucket shares it.
            BusinessResult<Ecriture> businessResult;

            switch (typeFiltreSurColla)
            {
                // Strictest mode: the écriture's colla must equal the identifier's, ignoring case
                // under the current UI culture.
                case TypeFiltreCollaCreation.RechercheParId:
                    businessResult = RechercherSurListePrechargee(idFonctionnel, listeRecherche,
                        ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                         ecri.EcritureInfosBase.ProvenanceEcriture == provenanceEcriture &&
                         String.Compare(ecri.EcritureInfosComplementaire.CollaCreation, idFonctionnel.CollaCreation, true, CultureInfo.CurrentUICulture) == 0);
                    break;
                // An écriture with the same colla, or with no colla at all, is accepted.
                case TypeFiltreCollaCreation.RechercheParIdEtCollaCreation:
                    businessResult = RechercherSurListePrechargee(idFonctionnel, listeRecherche,
                        ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                         ecri.EcritureInfosBase.ProvenanceEcriture == provenanceEcriture &&
                        ((string.IsNullOrEmpty(ecri.EcritureInfosComplementaire.CollaCreation) ||
                          String.Compare(ecri.EcritureInfosComplementaire.CollaCreation, idFonctionnel.CollaCreation, true, CultureInfo.CurrentUICulture) == 0)));
                    break;
                // Two passes: only écritures without colla first, then any colla if none was
                // found. An ambiguity in the first pass is returned as it is.
                case TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation:
                    businessResult = RechercherSurListePrechargee(idFonctionnel, listeRecherche,
                        ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                            string.IsNullOrEmpty(ecri.EcritureInfosComplementaire.CollaCreation) &&
                                                                   ecri.EcritureInfosBase.ProvenanceEcriture == provenanceEcriture);

                    if (businessResult.IsSuccess && businessResult.Value == null)
                    {
                        // The second pass keeps only site, date and provenance, so an écriture
                        // carrying a different colla can match here.
                        businessResult = RechercherSurListePrechargee(idFonctionnel, listeRecherche,
                            ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                    ecri.EcritureInfosBase.ProvenanceEcriture == provenanceEcriture);
                    }
                    break;
                // Any other mode gives a successful empty result.
                default:
                    businessResult = new BusinessResult<Ecriture>();
                    break;
            }

            return businessResult;
        }

        /// <summary>
        /// Permet de rechercher sur une liste précharger.
        /// </summary>
        /// <param name="listePrechargee"></param>
        /// <param name="recherche"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> RechercherSurListePrechargee(IdFonctionnelEcriture idFonctionnel, 
            List<Ecriture> listePrechargee, Func<Ecriture, bool> recherche)
        {
            // Zero matches gives success with no value, exactly one gives that écriture as Value,
            // and two or more give an error with no value. A match is therefore returned only when
            // it is unique.
            BusinessResult<Ecriture> businessResult = new BusinessResult<Ecriture>();

            IEnumerable<Ecriture> ecritureSelect = listePrechargee.Where(recherche);

            if (!ecritureSelect.IsNullOrEmpty())
            {
                if (ecritureSelect.HasOnlyOneElement())
                {
                    businessResult.Value = ecritureSelect.First();
                }
                else
                {
                    // The message parameters are site, colla, order number, date and the
                    // provenance's resource text, in that order, for the EcritureIdFonctionnel
                    // error text.
                    object[] param = new object[] { idFonctionnel.SiteCreation, idFonctionnel.CollaCreation, idFonctionnel.NoOrdre, 
                                            idFonctionnel.DateCreation, EnumHelper.GetResourceString<ProvenanceEcriture>(idFonctionnel.Provenance) };
                    var message = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.EcritureIdFonctionnel",
                                                                        CultureInfo.CurrentUICulture, param);

                    businessResult.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, message);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Lambda commun a toutes les recherches dans la liste des ecritures.
        /// </summary>
        /// <param name="ecri"></param>
        private static bool DonnerPartieCommuneRecherche(IdFonctionnelEcriture idfonctionnel, Ecriture ecri)
        {
            // The site matches ignoring case under the current UI culture, with null equal to
            // empty, and the creation date must also match per IsEqualTo.
            return (String.Compare((ecri.EcritureInfosComplementaire.SiteCreation), idfonctionnel.SiteCreation, true, CultureInfo.CurrentUICulture) == 0 ||
                    (ecri.EcritureInfosComplementaire.SiteCreation.IsNullOrEmpty() && idfonctionnel.SiteCreation.IsNullOrEmpty())) &&
                    ecri.EcritureInfosComplementaire.DateCreation.IsEqualTo(idfonctionnel.DateCreation);
        }

        /// <summary>
        /// Rechercher une écriture suivant une provenance.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <param name="ligneInfoEcriture"></param>
        /// <param name="nomColonneProvenance"></param>
        /// <param name="valeurProvenance"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> InternalRechercheEcriturePourProvenance18(IdFonctionnelEcriture idFonctionnel, 
            Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, TypeFiltreCollaCreation typeFiltreSurColla, 
            IDataTransferContainerRow ligneInfoEcriture, string nomColonneProvenance, int valeurProvenance)
        {
            // Runs the provenance 0-or-1 search and, on a match, writes valeurProvenance into the
            // row's provenance column.
            BusinessResult<Ecriture> brEcriture = InternalRechercheEcriturePourProvenance18(idFonctionnel, dicoNoOrdreEcriture, typeFiltreSurColla);

            if (brEcriture.IsSuccess && brEcriture.Value != null)
            {
                ligneInfoEcriture.SetField<int?>(nomColonneProvenance, valeurProvenance);
            }

            return brEcriture;
        }

        /// <summary>
        /// Rechercher une écriture suivant une provenance.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> InternalRechercheEcriturePourProvenance18(IdFonctionnelEcriture idFonctionnel, 
            Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture, TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Like RechercheEcritureParIdFonctionnel, but accepts écritures whose provenance has
            // numeric value 0 or 1. Colla is compared here with String.Equals, which is ordinal
            // and case-sensitive, unlike the case-insensitive comparison of the main search.
            BusinessResult<Ecriture> businessResult;
            List<Ecriture> ecritures;

            // An order number missing from the dictionary gives a successful empty result.
            if (dicoNoOrdreEcriture.TryGetValue(idFonctionnel.NoOrdre, out ecritures))
            {
                switch (typeFiltreSurColla)
                {
                    case TypeFiltreCollaCreation.RechercheParId:
                        businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures,
                                                ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                        (EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 0 ||
                                                        EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 1) &&
                                                        String.Equals(ecri.EcritureInfosComplementaire.CollaCreation, idFonctionnel.CollaCreation));
                        break;
                    case TypeFiltreCollaCreation.RechercheParIdEtCollaCreation:

                        businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures,
                                                        ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                                (EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 0 ||
                                                                EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 1) &&
                                                                ((String.IsNullOrEmpty(ecri.EcritureInfosComplementaire.CollaCreation) ||
                                                                String.Equals(ecri.EcritureInfosComplementaire.CollaCreation, idFonctionnel.CollaCreation))));
                        break;
                    case TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation:

                        businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures,
                                                   ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                        String.IsNullOrEmpty(ecri.EcritureInfosComplementaire.CollaCreation) &&
                                                      (EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 0 ||
                                                        EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 1));

                        // The two-pass mode drops the colla condition only if the pass without
                        // colla found nothing and did not fail.
                        if (businessResult.IsSuccess && businessResult.Value == null)
                        {
                            businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures,
                                                            ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                                    (EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 0 ||
                                                                    EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) == 1));
                        }
                        break;
                    default:
                        businessResult = new BusinessResult<Ecriture>();
                        break;
                }
            }
            else
            {
                businessResult = new BusinessResult<Ecriture>();
            }

            return businessResult;
        }

        /// <summary>
        /// Rechercher une écriture suivant une provenance.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <param name="ligneInfoEcriture"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> InternalRechercheEcriturePourProvenanceSup32(IdFonctionnelEcriture idFonctionnel, Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture,
            TypeFiltreCollaCreation typeFiltreSurColla, IDataTransferContainerRow ligneInfoEcriture, string nomColonneProvenance)
        {
            // Writes the found écriture's own provenance into the row, because any provenance
            // above 32 qualifies and the row has to carry the one actually found.
            BusinessResult<Ecriture> brEcriture = InternalRechercheEcriturePourProvenanceSup32(idFonctionnel, dicoNoOrdreEcriture, typeFiltreSurColla);

            if (brEcriture.IsSuccess && brEcriture.Value != null)
            {
                ligneInfoEcriture.SetField<int?>(nomColonneProvenance, EnumHelper.GetNumericValue<ProvenanceEcriture>(brEcriture.Value.EcritureInfosBase.ProvenanceEcriture));
            }

            return brEcriture;
        }

        /// <summary>
        /// Rechercher une écriture suivant une provenance.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="dicoNoOrdreEcriture"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> InternalRechercheEcriturePourProvenanceSup32(IdFonctionnelEcriture idFonctionnel, Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture,
            TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Same three modes as the provenance 0-or-1 search, with the provenance condition
            // replaced by a numeric value above 32.
            BusinessResult<Ecriture> businessResult;
            List<Ecriture> ecritures;

            if (dicoNoOrdreEcriture.TryGetValue(idFonctionnel.NoOrdre, out ecritures))
            {
                switch (typeFiltreSurColla)
                {
                    case TypeFiltreCollaCreation.RechercheParId:
                        businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures,
                                              ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                  EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) > 32 &&
                                                  String.Equals(ecri.EcritureInfosComplementaire.CollaCreation, idFonctionnel.CollaCreation));
                        break;
                    case TypeFiltreCollaCreation.RechercheParIdEtCollaCreation:

                        businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures, ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                  EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) > 32 &&
                                                      ((String.IsNullOrEmpty(ecri.EcritureInfosComplementaire.CollaCreation) ||
                                                       String.Equals(ecri.EcritureInfosComplementaire.CollaCreation, idFonctionnel.CollaCreation))));
                        break;
                    case TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation:

                        businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures, ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                               String.IsNullOrEmpty(ecri.EcritureInfosComplementaire.CollaCreation) &&
                                                               EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) > 32);

                        if (businessResult.IsSuccess && businessResult.Value == null)
                        {
                            businessResult = RechercherSurListePrechargee(idFonctionnel, ecritures,
                                                        ecri => DonnerPartieCommuneRecherche(idFonctionnel, ecri) &&
                                                            EnumHelper.GetNumericValue<ProvenanceEcriture>(ecri.EcritureInfosBase.ProvenanceEcriture) > 32);
                        }
                        break;
                    default:
                        businessResult = new BusinessResult<Ecriture>();
                        break;
                }
            }
            else
            {
                businessResult = new BusinessResult<Ecriture>();
            }

            return businessResult;
        }

        #endregion Méthodes de recherche d'écriture.

        #region Méthode de recherche d'un id d'écriture.

        /// <summary>
        /// Rechercher récursivement un id d'écriture dans un dictionnaire suivant un format.
        /// </summary>
        /// <param name="idFonctionnel"></param>
        /// <param name="provenanceEcriture"></param>
        /// <param name="dicoPrecharge"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        public static T InternalRecursiveRecherche<T>(IdFonctionnelEcriture idFonctionnel, ProvenanceEcriture provenanceEcriture,
                                                    Dictionary<EntityKey, T> dicoPrecharge, TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // L'identifiant idfonctionnel d'une écriture dans une base 10 est composée comme ceci | sitecreation | noordre | datecreation | collacreation.
            // Pour résoudre le problème de recherche d'une écriture dans la base 10, on utilise une recherche par "ActivationProgressive".
            // Je renvoie que le premier élément si plusieur on sachant que cela devrait pas vu que la première clé doit être unique.
            // D'ou le FirstOrDefault c'est: recherche suivante pour viter le boom si 2 critères trouvent la meme ecriture avec dic.
            T resultFindRecherche;
            // Generic so that the same matching serves dictionaries of écriture ids (T = Guid) and
            // of écritures (T = Ecriture). For Guid, default(T) is Guid.Empty and means not found.
            resultFindRecherche = default(T);
            switch (typeFiltreSurColla)
            {
                case TypeFiltreCollaCreation.RechercheParId:
                    // Each mode filters keys on the shared part (site, order, date), on the exact
                    // provenance searched, and on a colla rule. The rules are: equal ignoring
                    // case; empty or equal; or empty first, then any.
                    resultFindRecherche = RechercherSurDictionnairePrecharge(dicoPrecharge, dic => DonnerPartieCommuneRecherche(idFonctionnel, dic) &&
                                (ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance] == provenanceEcriture &&
                                String.Compare(((string)(dic.Key[ColonnesEcritureSelect.CollaCreation])), idFonctionnel.CollaCreation, true, CultureInfo.CurrentUICulture) == 0);
                    break;
                case TypeFiltreCollaCreation.RechercheParIdEtCollaCreation:
                    resultFindRecherche = RechercherSurDictionnairePrecharge(dicoPrecharge, dic => DonnerPartieCommuneRecherche(idFonctionnel, dic) &&
                        (ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance] == provenanceEcriture &&
                        (((string)(dic.Key[ColonnesEcritureSelect.CollaCreation])).IsNullOrEmpty() ||
                          String.Compare(((string)(dic.Key[ColonnesEcritureSelect.CollaCreation])), idFonctionnel.CollaCreation, true, CultureInfo.CurrentUICulture) == 0));
                    break;
                case TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation:
                    resultFindRecherche = RechercherSurDictionnairePrecharge(dicoPrecharge, dic => DonnerPartieCommuneRecherche(idFonctionnel, dic) &&
                                ((string)(dic.Key[ColonnesEcritureSelect.CollaCreation])).IsNullOrEmpty() &&
                                (ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance] == provenanceEcriture);

                    // In the two-pass mode, a first-pass result other than the default ends the
                    // switch. Otherwise the second pass below drops the colla condition.
                    if (resultFindRecherche != null && !resultFindRecherche.Equals(default(T)))
                    {
                        break;
                    }

                    resultFindRecherche = RechercherSurDictionnairePrecharge(dicoPrecharge, dic => DonnerPartieCommuneRecherche(idFonctionnel, dic) &&
                                (ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance] == provenanceEcriture);
                    break;
                default:
                    break;
            }

            // The null test covers a reference T such as Ecriture; for Guid only the comparison
            // with Guid.Empty applies.
            if (resultFindRecherche != null && !resultFindRecherche.Equals(default(T)))
            {
                return resultFindRecherche;
            }

            // Si on ne trouve pas l'ecriture recherchée on effectue encore une recherche avec une provenance différente
            //   200-OD en 22
            //   18 en 0 sinon en 1
            if ((int)provenanceEcriture > 32)
            {
                // Only ExtractionComptableV12 is tried. When T is Ecriture, the found instance,
                // shared with the dictionary, is given back the provenance searched. A Guid result
                // has no provenance to rewrite.
                resultFindRecherche = InternalRecursiveRecherche(idFonctionnel, ProvenanceEcriture.ExtractionComptableV12, dicoPrecharge, typeFiltreSurColla);
                if (resultFindRecherche != null && !resultFindRecherche.Equals(default(T)) && typeof(T).Equals(typeof(Ecriture)))
                {
                    (resultFindRecherche as Ecriture).EcritureInfosBase.ProvenanceEcriture = provenanceEcriture;
                }
            }
            else if (provenanceEcriture == ProvenanceEcriture.EcritureKST)
            {
                // Two tries in order, provenance value 0 and then BilanOuverture. A found Ecriture
                // is marked EcritureKST in place.
                resultFindRecherche = InternalRecursiveRecherche(idFonctionnel, EnumHelper.GetValueOfEnum<ProvenanceEcriture>(0), dicoPrecharge, typeFiltreSurColla);

                if (resultFindRecherche == null || resultFindRecherche.Equals(default(T)))
                {
                    resultFindRecherche = InternalRecursiveRecherche(idFonctionnel, ProvenanceEcriture.BilanOuverture, dicoPrecharge, typeFiltreSurColla);
                }

                if (resultFindRecherche != null && !resultFindRecherche.Equals(default(T)) && typeof(T).Equals(typeof(Ecriture)))
                {
                    (resultFindRecherche as Ecriture).EcritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.EcritureKST;
                }
            }

            // Any other provenance returns the default left by the first search.
            return resultFindRecherche;
        }

        /// <summary>
        /// Rechercher une écriture qui n'est pas en 22 sup WebW 12.
        /// </summary>
        /// <param name="idfonctionnel"></param>
        /// <param name="listeIdFonctionnelPrecharges"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        private static KeyValuePair<EntityKey, Guid> InternalRechercheEcritureIdPourProvenanceSup32(IdFonctionnelEcriture idfonctionnel, Dictionary<EntityKey, Guid> listeIdFonctionnelPrecharges,
                                                                                                        TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Returns the whole pair rather than the id, so the caller can copy the key's
            // provenance into the row. The key's provenance must have a numeric value above 32,
            // and colla is compared with object.Equals, which is ordinal and case-sensitive. A
            // miss returns the default pair.
            KeyValuePair<EntityKey, Guid> resultFindRecherche;
            resultFindRecherche = default(KeyValuePair<EntityKey, Guid>);
            switch (typeFiltreSurColla)
            {
                case TypeFiltreCollaCreation.RechercheParId:
                    resultFindRecherche = listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche<Guid>(idfonctionnel, dic) &&
                                                  EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance]) > 32 &&
                                                  object.Equals((string)dic.Key[ColonnesEcritureSelect.CollaCreation], idfonctionnel.CollaCreation));
                    break;
                case TypeFiltreCollaCreation.RechercheParIdEtCollaCreation:
                    resultFindRecherche = listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche<Guid>(idfonctionnel, dic) &&
                                                      EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance]) > 32 &&
                             (((string)(dic.Key[ColonnesEcritureSelect.CollaCreation])).IsNullOrEmpty() ||
                              object.Equals((string)dic.Key[ColonnesEcritureSelect.CollaCreation], idfonctionnel.CollaCreation)));
                    break;
                case TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation:

                    resultFindRecherche = listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche<Guid>(idfonctionnel, dic) &&
                                               (((String)dic.Key[ColonnesEcritureSelect.CollaCreation]).IsNullOrEmpty()) &&
                                               (EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance]) > 32));

                    if (resultFindRecherche.Equals(default(KeyValuePair<EntityKey, Guid>)))
                    {
                        // Second pass of the two-pass mode: any colla, as long as site, order,
                        // date and the provenance rule match.
                        resultFindRecherche = listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche<Guid>(idfonctionnel, dic) &&
                                                  EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance]) > 32);
                    }
                    break;
                default:
                    break;
            }
            return resultFindRecherche;
        }

        /// <summary>
        /// Rechercher une écriture qui n'est pas en 200-OD en 22.
        /// </summary>
        /// <param name="idfonctionnel"></param>
        /// <param name="listeIdFonctionnelPrecharges"></param>
        /// <param name="typeFiltreSurColla"></param>
        /// <returns></returns>
        private static KeyValuePair<EntityKey, Guid> InternalRechercheEcritureIdPourProvenance18(IdFonctionnelEcriture idfonctionnel, Dictionary<EntityKey, Guid> listeIdFonctionnelPrecharges,
                                                                                                        TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Same shape as the above-32 search, but accepts keys whose provenance has numeric
            // value 0 or 1.
            KeyValuePair<EntityKey, Guid> resultFindRecherche;
            resultFindRecherche = default(KeyValuePair<EntityKey, Guid>);
            switch (typeFiltreSurColla)
            {
                case TypeFiltreCollaCreation.RechercheParId:
                    resultFindRecherche =
                        listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche(idfonctionnel, dic) &&
                                ((EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 0 ||
                                (EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 1) &&
                                    object.Equals((string)dic.Key[ColonnesEcritureSelect.CollaCreation], idfonctionnel.CollaCreation));
                    break;
                case TypeFiltreCollaCreation.RechercheParIdEtCollaCreation:
                    resultFindRecherche =
                        listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche(idfonctionnel, dic) &&
                            ((EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 0 ||
                            (EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 1) &&
                            ((((string)(dic.Key[ColonnesEcritureSelect.CollaCreation])).IsNullOrEmpty()) ||
                              object.Equals((string)dic.Key[ColonnesEcritureSelect.CollaCreation], idfonctionnel.CollaCreation)));
                    break;
                case TypeFiltreCollaCreation.RechercheParIdSansCollaCreationPuisAvecCollaCreation:
                    resultFindRecherche = listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche(idfonctionnel, dic) &&
                                               (((String)dic.Key[ColonnesEcritureSelect.CollaCreation]).IsNullOrEmpty()) &&
                                               ((EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 0 ||
                                               (EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 1));

                    if (resultFindRecherche.Equals(default(KeyValuePair<EntityKey, Guid>)))
                    {
                        resultFindRecherche = listeIdFonctionnelPrecharges.FirstOrDefault(dic => DonnerPartieCommuneRecherche(idfonctionnel, dic) &&
                                                  ((EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 0 ||
                                                  (EnumHelper.GetNumericValue<ProvenanceEcriture>((ProvenanceEcriture)dic.Key[ColonnesEcritureSelect.Provenance])) == 1));
                    }
                    break;
                default:
                    break;
            }
            return resultFindRecherche;
        }

        #endregion Méthode de recherche d'un id d'écriture.

        #endregion Méthodes de recherche preprod.

        #region Méthodes d'initialisation de l'Id fonctionnelles.

        /// <summary>
        /// Permet de donner une valeur à la collacreation dans le cas où la valeur serait vide.
        /// </summary>
        public static string DonnerCollaCreation(string collaCreation, int noOrdre, DefinitionEchangePrestBase definition)
        {
            // An empty colla becomes the empty string. For non-WWZ exchanges with NoOrdre 0, it
            // becomes instead the current user code when EstVersionPrestataire is set, and INDIV
            // otherwise.
            string valeurCollacreation = collaCreation;
            if (valeurCollacreation.IsNullOrEmpty())
            {
                valeurCollacreation = string.Empty;
                if (!definition.EstEchangeWWZ && noOrdre == 0)
                {
                    valeurCollacreation = definition.EstVersionPrestataire ? definition.CodeUtilisateurCourant : "INDIV";
                }
            }

            // Characters are replaced unless the exchange is WWZ or EstEchangeAvecV1260 is true.
            // Example: a non-WWZ exchange without V1260 turns colla "J.D" into "J_D".
            if (!definition.EstEchangeWWZ && definition.EstEchangeAvecV1260 != true)
            {
                valeurCollacreation = RemplacerCaractereSpeciaux(valeurCollacreation);
            }

            return valeurCollacreation;
        }

        /// <summary>
        /// Permet de donner une valeur par défaut a la date de création si la date est nulle.
        /// </summary>
        /// <param name="dtCreation"></param>
        /// <returns></returns>
        public static DateTime DonnerDateCreation(DateTime? dtCreation)
        {
            // A missing date becomes the current local time. The identifier thus always holds a
            // date, and the date check in DonnerPartieCommuneRecherche compares against that
            // moment.
            DateTime dateValue = DateTime.Now;
            if (dtCreation.HasValue)
            {
                dateValue = dtCreation.Value;
            }

            return dateValue;
        }

        /// <summary>
        /// Permet de donner l'id fonctionnel du no ordre de création.
        /// </summary>
        public static int DonnerNoOrdre(int? noOrdre)
        {
            // A missing order number becomes 0, the value DonnerCollaCreation bases its default
            // colla on.
            int noOrdreCreation = 0;
            if (noOrdre.HasValue)
            {
                noOrdreCreation = noOrdre.Value;
            }

            return noOrdreCreation;
        }

        /// <summary>
        /// Permet de donner une valeur vide sur le siteCreation si la valeur serait nulle.
        /// </summary>
        public static string DonnerSiteCreation(string siteCreation, DefinitionEchangePrestBase definition)
        {
            // The site is never null after this: a null or empty input gives the empty string,
            // which the replacement keeps unchanged.
            string siteCreateValue = string.Empty;
            if (!siteCreation.IsNullOrEmpty())
            {
                siteCreateValue = siteCreation;
            }

            // Same condition as for the colla, so site and colla are always normalised together.
            if (!definition.EstEchangeWWZ && definition.EstEchangeAvecV1260 != true)
            {
                siteCreateValue = RemplacerCaractereSpeciaux(siteCreateValue);
            }

            return siteCreateValue;
        }

        /// <summary>
        /// Permet de donner une valeur par défaut à la provenance de l'ecriture en fonction de la provenance dans la base.
        /// </summary>
        public static ProvenanceEcriture DonnerProvenanceEcriture(int? provenanceId, ProvenanceEcriture provenanceDefaut)
        {
            // Mise à jour de la provenance avec des données de la base.

            // On renvoit le type déclarée dans le catalogue.
            ProvenanceEcriture provenanceEcritureValue = provenanceDefaut;

            // With no value, provenanceDefaut is kept. A number that is a member of
            // ProvenanceEcriture maps to that member, and any other number maps to OD.
            if (provenanceId.HasValue)
            {
                if (Enum.IsDefined(typeof(ProvenanceEcriture), provenanceId))
                {
                    provenanceEcritureValue = EnumHelper.GetValueOfEnum<ProvenanceEcriture>(provenanceId.Value);
                }
                else
                {
                    provenanceEcritureValue = ProvenanceEcriture.OD;
                }
            }

            return provenanceEcritureValue;
        }

        /// <summary>
        /// Permet de donner la provenance de l'ecriture avec la provenance par défaut "Bilan d'ouverture".
        /// </summary>
        public static ProvenanceEcriture DonnerProvenanceEcriture(int? provenanceId)
        {
            // Overload with BilanOuverture as the fallback provenance.
            return DonnerProvenanceEcriture(provenanceId, ProvenanceEcriture.BilanOuverture);
        }

        #endregion Méthodes d'initialisation de l'Id fonctionnelles.

        #region RechercheMouvementPointeDansEcriture

        /// <summary>
        /// Retrouver un mouvement qui répond au critère donné en paramètre dans la liste des mouvements de l'écriture passé en paramètre.
        /// </summary>
        public static Mouvement RechercherMouvementPointeDansEcriture(Ecriture ecriture, int noOrdre
                                                                      , Guid? cptId, decimal? montantDebit, decimal? montantCredit)
        {
            // Returns a mouvement only when exactly one matches at the first relaxation level that
            // finds any; otherwise it returns null.
            Mouvement resultMouvement = null;
            List<Mouvement> resultListMouvements = null;

            if (ecriture != null && !ecriture.ListeMouvement.IsNullOrEmpty())
            {
                // With neither a debit nor a credit amount, no search is made and null is
                // returned.
                if (montantDebit.HasValue || montantCredit.HasValue)
                {
                    // Pass one requires order number, account and both amounts; pass two drops the
                    // order number; pass three keeps only the amounts. Example: two mouvements on
                    // the account with the right amounts but another order number fail pass one
                    // and give two hits in pass two. Null is then returned, and pass three is not
                    // tried.
                    resultListMouvements = ecriture.ListeMouvement.FindAll(m => m.MvtInfosBase.NoOrdre == noOrdre
                                                                                && m.MvtInfosBase.CompteId.IsEqual(cptId)
                                                                                && DecimalHelper.Equals(m.MvtInfosBase.MontantDebit, montantDebit)
                                                                                && DecimalHelper.Equals(m.MvtInfosBase.MontantCredit, montantCredit));

                    if (resultListMouvements.IsNullOrEmpty())
                    {
                        resultListMouvements = ecriture.ListeMouvement.FindAll(m => m.MvtInfosBase.CompteId.IsEqual(cptId)
                                                                                    && DecimalHelper.Equals(m.MvtInfosBase.MontantDebit, montantDebit)
                                                                                    && DecimalHelper.Equals(m.MvtInfosBase.MontantCredit, montantCredit));

                        if (resultListMouvements.IsNullOrEmpty())
                        {
                            resultListMouvements = ecriture.ListeMouvement.FindAll(m => DecimalHelper.Equals(m.MvtInfosBase.MontantDebit, montantDebit)
                                                                                        && DecimalHelper.Equals(m.MvtInfosBase.MontantCredit, montantCredit));
                        }
                    }
                }
            }

            // S'il y a un seul et unique mouvement que nous pouvons sélectionner
            if (!resultListMouvements.IsNullOrEmpty() && resultListMouvements.HasOnlyOneElement())
            {
                // Reached only with exactly one candidate at the level where the search stopped.
                resultMouvement = resultListMouvements.First();
            }

            return resultMouvement;
        }

        #endregion RechercheMouvementPointeDansEcriture

        #region RechercheMvtPourLettrage

        /// <summary>
        /// Rechercher le mouvement dans l'ecriture avec un criteres de recherche.
        /// <remarks> Baser sur la position(Lettrage) ou bien le numero d'ordre (ReessaiLettrage). </remarks>
        /// </summary>
        public static BusinessResult<Mouvement> RechercheMvtPourLettrageSuivantPosition(Ecriture ecriture, int position, decimal? montantDebit,
                                                                             decimal? montantCredit, string codeLettrage,
                                                                             string compte, Guid compteId, DateTime dateValeur)
        {
            // position is an index into ListeMouvement and must lie between 0 and Count - 1, or
            // the List indexer throws. A null écriture or an empty mouvement list gives a result
            // with no value.
            BusinessResult<Mouvement> liResult = new BusinessResult<Mouvement>() { Value = null };
            if (ecriture != null && ecriture.ListeMouvement != null && ecriture.ListeMouvement.HasElement())
            {
                liResult = InternalRechercheMouvementPourLettrage(ecriture, ecriture.ListeMouvement[position],
                                        montantDebit, montantCredit, codeLettrage,
                                        compte, compteId, dateValeur);
            }

            return liResult;
        }

        /// <summary>
        /// Rechercher le mouvement dans l'ecriture avec un criteres de recherche.
        /// <remarks> Baser sur la position(Lettrage) ou bien le numero d'ordre (ReessaiLettrage). </remarks>
        /// </summary>
        public static BusinessResult<Mouvement> RechercheMvtPourLettrage(Ecriture ecriture, int noOrdre, decimal? montantDebit,
                                                                         decimal? montantCredit, string codeLettrage,
                                                                         string compte, Guid compteId, DateTime dateValeur)
        {
            BusinessResult<Mouvement> liResult = new BusinessResult<Mouvement>() { Value = null };
            if (ecriture != null && ecriture.ListeMouvement != null && ecriture.ListeMouvement.HasElement())
            {
                // Takes the first mouvement carrying noOrdre. When none does, null is passed on
                // and the result has no value and no warning.
                liResult = InternalRechercheMouvementPourLettrage(ecriture, ecriture.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == noOrdre),
                                        montantDebit, montantCredit, codeLettrage,
                                        compte, compteId, dateValeur);
            }
            return liResult;
        }

        /// <summary>
        /// Rechercher le mouvement dans l'ecriture avec un criteres de recherche.
        /// </summary>
        private static BusinessResult<Mouvement> InternalRechercheMouvementPourLettrage(Ecriture ecriture, Mouvement mouvement,
                                                                         decimal? montantDebit, decimal? montantCredit, string codeLettrage,
                                                                         string compte, Guid compteId, DateTime dateValeur)
        {
            // The candidate is returned unchanged when it is null or already matches the account
            // and the amounts. Otherwise every mouvement of the écriture is checked.
            BusinessResult<Mouvement> businessResult = new BusinessResult<Mouvement>() { Value = mouvement };
            if (ecriture != null && ecriture.ListeMouvement != null && ecriture.ListeMouvement.HasElement() && mouvement != null &&
               !ValiderMemeCompteMemeMontantSurMvt(mouvement, compteId, montantDebit, montantCredit))
            {
                // Counting stops at two, since every count other than one leads to the same
                // warning.
                int nombreMvtTrouves = 0;

                foreach (Mouvement m in ecriture.ListeMouvement)
                {
                    if (ValiderMemeCompteMemeMontantSurMvt(m, compteId, montantDebit, montantCredit))
                    {
                        nombreMvtTrouves++;
                        businessResult.Value = m;

                        // Si il y a au moins 2 mouvements que l'on peut sélectionner sur ReessaiLettrage, on arrete la boucle FOREACH.
                        // Il y aura une erreur de type Avertissement et on supprimera la donnée en cours de traitement sur ReessaiLettrage
                        if (nombreMvtTrouves > 1) break;
                    }
                }

                // Si plusieurs mouvements répondent à l’appel, on affichera le message d’avertissement suivant :
                // ‘mouvement de lettrage pour %1: %2 %3 sur compte %4 non trouvé’. Le mouvement n’est pas importé dans ce cas.
                if (nombreMvtTrouves != 1) // Aucun mouvement unique trouvé, on émet cet avertissement
                {
                    // No match or several matches clear Value and add a DonneeObligatoire warning.
                    // Its arguments are the lettrage code, the amount from
                    // MiseANiveauLettrageRules.DonnerMontantMouvement, the short value date and
                    // the account.
                    businessResult.Value = null;
                    businessResult.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.MouvementLettrageNonTrouvee",
                                    codeLettrage, MiseANiveauLettrageRules.DonnerMontantMouvement(montantDebit, montantCredit),
                                    dateValeur.ToShortDateString(), compte);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Permet de savoir si le mouvement est sur le même compte et a la bonne valeur debit credit.
        /// </summary>
        public static bool ValiderMemeCompteMemeMontantSurMvt(Mouvement mouvement, Guid compteId, decimal? montantDebit, decimal? montantCredit)
        {
            // The account ids must be equal, then debit and credit are each checked the same way.
            // A null requested amount matches a stored zero, a stored empty amount matches a
            // requested null or zero, and otherwise DecimalHelper.Equals decides. Example:
            // requested debit null and credit 150 match a mouvement with debit 0 and credit 150.
            // mouvement must not be null.
            if (mouvement.MvtInfosBase.CompteId.IsEqual(compteId) &&
                ((montantDebit == null && mouvement.MvtInfosBase.MontantDebit == decimal.Zero) ||
                 (mouvement.MvtInfosBase.MontantDebit.IsNullOrEmpty() && (montantDebit == null || montantDebit.Value == decimal.Zero)) ||
                 DecimalHelper.Equals(mouvement.MvtInfosBase.MontantDebit, montantDebit)) &&
                ((montantCredit == null && mouvement.MvtInfosBase.MontantCredit == decimal.Zero) ||
                 (mouvement.MvtInfosBase.MontantCredit.IsNullOrEmpty() && (montantCredit == null || montantCredit.Value == decimal.Zero)) ||
                 DecimalHelper.Equals(mouvement.MvtInfosBase.MontantCredit, montantCredit)))
            {
                return true;
            }

            return false;
        }

        #endregion RechercheMvtPourLettrage
        #endregion Méthodes Privées.
    }
}
