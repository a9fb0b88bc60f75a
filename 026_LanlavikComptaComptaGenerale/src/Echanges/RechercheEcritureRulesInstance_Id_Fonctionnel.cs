/*
 * Gives instance access to the écriture lookup and preload operations of the static
 * RechercheEcritureRules class. Every method here forwards its arguments, unchanged and in the
 * same order, to the static method of the same name and returns its result as is. None of these
 * methods reads or writes a field, adds a check or catches an exception, so behaviour on null,
 * empty or failing input is decided entirely by the static side. The EntityKey-keyed preloads
 * return the same Dictionary<EntityKey, Ecriture> type that the écriture lookups accept as
 * listeEcriturePreChargees, so a preload result's dictionary can be handed straight to a lookup.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public partial class RechercheEcritureRulesInstance : IRechercheEcritureRules
    {
        /// <summary>
        /// Looks up only the Guid of an écriture, so its preloaded map is a
        /// Dictionary&lt;EntityKey, Guid&gt;. The Dictionary&lt;EntityKey, Ecriture&gt; returned by
        /// the EntityKey preloads is a different type and cannot be passed here without first
        /// building a new map from it.
        /// </summary>
        public Guid DonnerEcritureIdSuivantIdFonctionnel(
            IdFonctionnelEcriture idFonctionnel,
            TypeFiltreCollaCreation typeFiltreSurColla,
            Dictionary<EntityKey, Guid> listeEcriturePreChargees)
        {
            // The dictionary reference is passed on as is, not copied, so anything the static
            // method adds to it or removes from it is seen by the caller afterwards. A null
            // dictionary reaches the static method unchanged.
            return RechercheEcritureRules.DonnerEcritureIdSuivantIdFonctionnel(idFonctionnel, typeFiltreSurColla, listeEcriturePreChargees);
        }

        /// <summary>
        /// Overload keyed on an existing Ecriture and a definition rather than on an
        /// IdFonctionnelEcriture and a TypeFiltreCollaCreation. Both overloads return an Ecriture
        /// and take the same Dictionary&lt;EntityKey, Ecriture&gt; type, so the map from an
        /// EntityKey preload fits either one.
        /// </summary>
        public Ecriture DonnerEcritureSuivantIdFonctionnel(
            Ecriture ecritureCourante,
            Dictionary<EntityKey, Ecriture> listeEcriturePreChargees,
            DefinitionEchangePrestBase definition)
        {
            // No try or catch surrounds the call, so any exception from the static lookup
            // propagates straight to the caller. A null result is likewise returned without
            // change.
            return RechercheEcritureRules.DonnerEcritureSuivantIdFonctionnel(ecritureCourante, listeEcriturePreChargees, definition);
        }

        /// <summary>
        /// Differs from the Guid variant above only in its return type and in the value type of the
        /// preloaded map. The same idFonctionnel and filter are forwarded in the same order.
        /// </summary>
        public Ecriture DonnerEcritureSuivantIdFonctionnel(
            IdFonctionnelEcriture idFonctionnel,
            TypeFiltreCollaCreation typeFiltreSurColla,
            Dictionary<EntityKey, Ecriture> listeEcriturePreChargees)
        {
            // Returns the Ecriture directly, not a BusinessResult, so whatever the static method
            // returns or throws for a failed lookup is exactly what the caller gets.
            return RechercheEcritureRules.DonnerEcritureSuivantIdFonctionnel(idFonctionnel, typeFiltreSurColla, listeEcriturePreChargees);
        }

        #region DonnerListeEcriture / DonnerListeEcritureAvecCache

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcriture(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, DefinitionEchangePrestBase)"/>
        public BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcriture(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            DefinitionEchangePrestBase definition)
        {
            // Six-argument form with no provenanceDefaut. This overload does not supply one of its
            // own: it calls the static six-argument overload, so any default provenance is chosen
            // there.
            return RechercheEcritureRules.PrechargerListeEcriture(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcriture(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, DefinitionEchangePrestBase, ProvenanceEcriture)"/>
        public BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcriture(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            DefinitionEchangePrestBase definition,
            ProvenanceEcriture provenanceDefaut)
        {
            // provenanceDefaut is passed last, after definition, matching the static overload. The
            // returned dictionary is keyed by EntityKey, like the six-argument form.
            return RechercheEcritureRules.PrechargerListeEcriture(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition, provenanceDefaut);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, DefinitionEchangePrestBase)"/>
        public BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            DefinitionEchangePrestBase definition)
        {
            // The AvecCache forms without nomColonneIdTechnique return a dictionary keyed by
            // EntityKey, like the plain preloads. The forms further down that take
            // nomColonneIdTechnique return a dictionary keyed by Guid, so the two kinds of result
            // are not interchangeable.
            return RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, DefinitionEchangePrestBase, ProvenanceEcriture)"/>
        public BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            DefinitionEchangePrestBase definition,
            ProvenanceEcriture provenanceDefaut)
        {
            // Adds provenanceDefaut as the final argument. The result keeps EntityKey keys, unlike
            // the Guid-keyed AvecCache overloads that follow.
            return RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition, provenanceDefaut);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, HashSet{int}, List{IdFonctionnelEcriture})"/>
        public BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            HashSet<int> setNoOrdre,
            List<IdFonctionnelEcriture> listeEcriComplementaireACharger)
        {
            // setNoOrdre and listeEcriComplementaireACharger are passed as references, so the
            // static method works on the caller's own set and list, and any change it makes to
            // them stays visible afterwards. A null value for either one goes through unchecked.
            return RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, setNoOrdre, listeEcriComplementaireACharger);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, NiveauContenuEcritureParIdFonctionnel, HashSet{int}, List{IdFonctionnelEcriture})"/>
        public BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            NiveauContenuEcritureParIdFonctionnel niveauContenu,
            HashSet<int> setNoOrdre,
            List<IdFonctionnelEcriture> listeEcriComplementaireACharger)
        {
            // niveauContenu sits between definition and setNoOrdre, both in this signature and in
            // the static one it calls. Every other argument stays in the same position as in the
            // overload above.
            return RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, niveauContenu, setNoOrdre, listeEcriComplementaireACharger);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, ProvenanceEcriture, NiveauContenuEcritureParIdFonctionnel, HashSet{int}, List{IdFonctionnelEcriture})"/>
        public BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            ProvenanceEcriture provenanceDefaut,
            NiveauContenuEcritureParIdFonctionnel niveauContenu,
            HashSet<int> setNoOrdre,
            List<IdFonctionnelEcriture> listeEcriComplementaireACharger)
        {
            // Fullest AvecCache form, with eleven arguments. provenanceDefaut comes before
            // niveauContenu, and both come before setNoOrdre and listeEcriComplementaireACharger.
            // This order mirrors the cref exactly, which is what makes overload resolution pick
            // the eleven-argument static method.
            return RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, provenanceDefaut, niveauContenu, setNoOrdre, listeEcriComplementaireACharger);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, HashSet{int})"/>
        public BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            HashSet<int> setNoOrdre)
        {
            // The AvecFiltre forms take setNoOrdre but no listeEcriComplementaireACharger, and
            // they return a Guid-keyed dictionary. setNoOrdre is passed by reference, not copied.
            return RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, setNoOrdre);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, NiveauContenuEcritureParIdFonctionnel, HashSet{int})"/>
        public BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            NiveauContenuEcritureParIdFonctionnel niveauContenu,
            HashSet<int> setNoOrdre)
        {
            // niveauContenu precedes setNoOrdre here, as it does in the matching AvecCache
            // overload.
            return RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, niveauContenu, setNoOrdre);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, ProvenanceEcriture, NiveauContenuEcritureParIdFonctionnel, HashSet{int})"/>
        public BusinessResult<Dictionary<Guid, Ecriture>> PrechargerListeEcritureAvecFiltre(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            ProvenanceEcriture provenanceDefaut,
            NiveauContenuEcritureParIdFonctionnel niveauContenu,
            HashSet<int> setNoOrdre)
        {
            // Here provenanceDefaut comes before niveauContenu and setNoOrdre.
            // RechercherListeEcritureAvecFiltre below also puts provenanceDefaut before
            // setNoOrdre, but RechercherListeEcritureAvecCache puts it after, so check each
            // signature rather than assuming one order.
            return RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, provenanceDefaut, niveauContenu, setNoOrdre);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureExosActifs(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, DefinitionEchangePrestBase)"/>
        public BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureExosActifs(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            DefinitionEchangePrestBase definition)
        {
            // Takes the same six argument types as the first PrechargerListeEcriture overload and
            // returns the same EntityKey-keyed result type. Calling one in place of the other
            // therefore compiles without complaint, and only the static method bodies tell them
            // apart.
            return RechercheEcritureRules.PrechargerListeEcritureExosActifs(conteneur, fournisseur, exercice1Id, exercice2Id, description, definition);
        }

        /// <inheritdoc cref="RechercheEcritureRules.PrechargerListeEcritureProvenanceGC(IDataTransferContainer, IFournisseurDonneesEchangePrest, DescriptionTableIdFonctionnelEcriture, DefinitionEchangePrestBase)"/>
        public BusinessResult<Dictionary<EntityKey, Ecriture>> PrechargerListeEcritureProvenanceGC(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            DescriptionTableIdFonctionnelEcriture description,
            DefinitionEchangePrestBase definition)
        {
            // The only preload in this file without exercice1Id or exercice2Id. Just the
            // container, provider, description and definition are forwarded, so any choice of
            // exercices is left to the static method.
            return RechercheEcritureRules.PrechargerListeEcritureProvenanceGC(conteneur, fournisseur, description, definition);
        }

        /// <inheritdoc cref="RechercheEcritureRules.RechercherListeEcritureAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, HashSet{int}, ProvenanceEcriture)"/>
        public BusinessResult RechercherListeEcritureAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            HashSet<int> setNoOrdre,
            ProvenanceEcriture provenanceDefaut)
        {
            // Returns a plain BusinessResult with no typed payload, unlike the Precharger methods.
            // setNoOrdre comes before provenanceDefaut, the reverse of the provenance-bearing
            // RechercherListeEcritureAvecFiltre overload below.
            return RechercheEcritureRules.RechercherListeEcritureAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, setNoOrdre, provenanceDefaut);
        }

        /// <inheritdoc cref="RechercheEcritureRules.RechercherListeEcritureAvecFiltre(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, HashSet{int})"/>
        public BusinessResult RechercherListeEcritureAvecFiltre(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            HashSet<int> setNoOrdre)
        {
            // Eight arguments, none of them a provenance. Whatever provenance applies is left to
            // the static eight-argument overload.
            return RechercheEcritureRules.RechercherListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, setNoOrdre);
        }

        /// <inheritdoc cref="RechercheEcritureRules.RechercherListeEcritureAvecFiltre(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, ProvenanceEcriture, HashSet{int})"/>
        public BusinessResult RechercherListeEcritureAvecFiltre(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            ProvenanceEcriture provenanceDefaut,
            HashSet<int> setNoOrdre)
        {
            // provenanceDefaut precedes setNoOrdre here. Because the two parameters have different
            // types, swapping them fails to compile rather than silently calling another overload.
            return RechercheEcritureRules.RechercherListeEcritureAvecFiltre(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, provenanceDefaut, setNoOrdre);
        }

        /// <inheritdoc cref="RechercheEcritureRules.RechercherListeEcritureExosActifsAvecCache(IDataTransferContainer, IFournisseurDonneesEchangePrest, Guid, Guid?, DescriptionTableIdFonctionnelEcriture, string, DefinitionEchangePrestBase, HashSet{int})"/>
        public BusinessResult RechercherListeEcritureExosActifsAvecCache(
            IDataTransferContainer conteneur,
            IFournisseurDonneesEchangePrest fournisseur,
            Guid exercice1Id,
            Guid? exercice2Id,
            DescriptionTableIdFonctionnelEcriture description,
            string nomColonneIdTechnique,
            DefinitionEchangePrestBase definition,
            HashSet<int> setNoOrdre)
        {
            // Has exactly the same parameter types as the provenance-free
            // RechercherListeEcritureAvecFiltre, so either call compiles with the same arguments.
            // Its result is also a plain BusinessResult.
            return RechercheEcritureRules.RechercherListeEcritureExosActifsAvecCache(conteneur, fournisseur, exercice1Id, exercice2Id, description, nomColonneIdTechnique, definition, setNoOrdre);
        }

        #endregion

        /// <inheritdoc cref="RechercheEcritureRules.MettreAJourDicoEcriture(Dictionary{EntityKey, Ecriture}, string, DateTime, int, ProvenanceEcriture, string)"/>
        public void MettreAJourDicoEcriture(Dictionary<EntityKey, Ecriture> dicoIdFonctionnelEcriture,
                                     string collaCreation,
                                     DateTime dateCreation,
                                     int noOrdre,
                                     ProvenanceEcriture provenance,
                                     string siteCreation)
        {
            // Returns nothing. The dictionary is the caller's own instance, not a copy, so any
            // change the static method makes to it can be seen through dicoIdFonctionnelEcriture
            // after the call.
            RechercheEcritureRules.MettreAJourDicoEcriture(dicoIdFonctionnelEcriture, collaCreation, dateCreation, noOrdre, provenance, siteCreation);
        }

        /// <inheritdoc cref="RechercheEcritureRules.InternalRecursiveRechercheEcriture(IdFonctionnelEcriture, ProvenanceEcriture, Dictionary{int, List{Ecriture}}, TypeFiltreCollaCreation)"/>
        public BusinessResult<Ecriture> InternalRecursiveRechercheEcriture(IdFonctionnelEcriture idFonctionnel,
                                                                            ProvenanceEcriture provenanceEcriture,
                                                                            Dictionary<int, List<Ecriture>> dicoNoOrdreEcriture,
                                                                            TypeFiltreCollaCreation typeFiltreSurColla)
        {
            // Takes écritures grouped in lists under int keys in dicoNoOrdreEcriture rather than
            // an EntityKey map. It wraps its Ecriture in a BusinessResult, unlike the
            // DonnerEcritureSuivantIdFonctionnel overloads above, which return it directly.
            return RechercheEcritureRules.InternalRecursiveRechercheEcriture(idFonctionnel, provenanceEcriture, dicoNoOrdreEcriture, typeFiltreSurColla);
        }
    }
}
