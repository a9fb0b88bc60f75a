/*
 * Converts automatic-label records and their complementary labels in both directions between the
 * domain model (LibelleAutomatique, LibelleComplementaire and their enumerations) and the V1
 * contract types. Each list converter creates a new result list and, past a null-or-empty guard,
 * converts element by element through the matching single-object converter. Object converters copy
 * fields one to one, translate renamed fields such as CodeCptTresorerie and CptTresorerie, send
 * nested complementary-label lists through their own list converters, and map enumerations through
 * explicit switches. The class holds no state, and the two public domain-to-V1 list methods differ
 * only in the EstEtalon flag they pass to a private overload.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Classe contenant les règles de conversion des objets LibelleAutomatique.
    /// </summary>
    public static class LibelleAutomatiqueServiceV1Rules
    {
        #region Public methods
        /// <summary>
        /// Conversion d'une liste de LibelleAutomatique vers une liste de LibelleAutomatiqueV1
        /// </summary>
        public static List<LibelleAutomatiqueV1> ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1(List<LibelleAutomatique> libellesAutomatiques)
        {
            // Passes false, so every produced V1 item gets EstEtalon = false; the private overload
            // does the looping and the guarding.
            return ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1(libellesAutomatiques, false);
        }

        /// <summary>
        /// Conversion d'une liste de LibelleAutomatique vers une liste de LibelleAutomatiqueV1 étalons
        /// </summary>
        public static List<LibelleAutomatiqueV1> ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1Etalon(List<LibelleAutomatique> libellesAutomatiques)
        {
            // Same path as the plain list conversion but with true, so every produced V1 item is
            // flagged as EstEtalon; nothing else in the mapping changes.
            return ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1(libellesAutomatiques, true);
        }

        /// <summary>
        /// Conversion d'un objet LibelleAutomatiqueV1 vers un objet LibelleAutomatique
        /// </summary>
        public static LibelleAutomatique ConvertirLibelleAutomatiqueV1VersLibelleAutomatique(LibelleAutomatiqueV1 libelleAutoV1)
        {
            LibelleAutomatique result;
            // A null argument yields a null result instead of an exception, which lets the list
            // converter below keep null entries in place.
            if (libelleAutoV1 != null)
            {
                // EstEtalon and ExisteLibellesComplementaires exist only on the V1 side and are
                // not copied back, so a domain-to-V1-to-domain round trip drops the EstEtalon
                // flag. Cpt-prefixed V1 fields go to the Code-prefixed domain fields.
                // LibellesComplementaires always ends up as a list, never null, because its
                // converter creates the list before testing the input: a V1 item with a null list
                // gives a domain item with an empty list. SensSaisie and TypeLibelle are nullable,
                // and their converters keep null as null.
                result = new LibelleAutomatique
                {
                    AlimentationCommentaireEcri = libelleAutoV1.AlimentationCommentaireEcri,
                    CategorieAlimenteeId = libelleAutoV1.CategorieAlimenteeId,
                    CategorieDetecteeId = libelleAutoV1.CategorieDetecteeId,
                    CodeCompteEngagement = libelleAutoV1.CptEngagement,
                    CodeCptAutresJournaux = libelleAutoV1.CptAutresJnx,
                    CodeCptTresorerie = libelleAutoV1.CptTresorerie,
                    CodeEtablissement = libelleAutoV1.CodeEtablissement,
                    CodeJournal = libelleAutoV1.CodeJournal,
                    CodeOperation = libelleAutoV1.CodeOperation,
                    CodeOperationSEPA = libelleAutoV1.CodeOperationSEPA,
                    DossierId = libelleAutoV1.DossierId,
                    EstCritereReconnaissance = libelleAutoV1.EstCritereReconnaissance,
                    EstLibelleSaisie = libelleAutoV1.EstLibelleSaisie,
                    Id = libelleAutoV1.Id,
                    LibelleMouvement = libelleAutoV1.LibelleMouvement,
                    LibellePiece = libelleAutoV1.LibellePiece,
                    LibelleReconnaissance = libelleAutoV1.LibelleReconnaissance,
                    LibellesComplementaires = ConvertirListeLibelleComplementaireV1VersListeLibelleComplementaire(libelleAutoV1.LibellesComplementaires),
                    MontantMini = libelleAutoV1.MontantMini,
                    MontantMaxi = libelleAutoV1.MontantMaxi,
                    NoOrdre = libelleAutoV1.NoOrdre,
                    NumeroMouvement = libelleAutoV1.NumeroMouvement,
                    NumeroOperation = libelleAutoV1.NumeroOperation,
                    SensSaisie = TypeSoldeLibAutoV1VersTypeSoldeLibAuto(libelleAutoV1.SensSaisie),
                    TypeLibelle = TypeLibelleAutoV1VersTypeLibelleAuto(libelleAutoV1.TypeLibelle)
                };
            }
            else
            {
                // Explicit null branch; the list converter relies on it, since null elements come
                // back as null entries.
                result = null;
            }

            // Single exit point for both branches.
            return result;
        }

        /// <summary>
        /// Conversion d'un objet LibelleAutomatique vers un objet LibelleAutomatiqueV1
        /// </summary>
        public static LibelleAutomatiqueV1 ConvertirLibelleAutomatiqueVersLibelleAutomatiqueV1(LibelleAutomatique libelleAutomatique, bool estEtalon)
        {
            // libelleAutomatique must not be null, because its members are read directly here with
            // no guard; the list converter that calls this method passes its elements through
            // unchecked. The caller chooses EstEtalon, and it is not taken from the source object.
            // ExisteLibellesComplementaires is computed from the source list, not from the
            // converted one. LibellesComplementaires is always a list, so a source with a null
            // list gives an empty V1 list with ExisteLibellesComplementaires = false. Nullable
            // SensSaisie and TypeLibelle pass through their converters, which keep null as null.
            return new LibelleAutomatiqueV1()
            {
                DossierId = libelleAutomatique.DossierId,
                Id = libelleAutomatique.Id,
                EstEtalon = estEtalon,
                LibellePiece = libelleAutomatique.LibellePiece,
                LibelleMouvement = libelleAutomatique.LibelleMouvement,
                LibelleReconnaissance = libelleAutomatique.LibelleReconnaissance,
                NumeroMouvement = libelleAutomatique.NumeroMouvement,
                EstLibelleSaisie = libelleAutomatique.EstLibelleSaisie,
                EstCritereReconnaissance = libelleAutomatique.EstCritereReconnaissance,
                CptTresorerie = libelleAutomatique.CodeCptTresorerie,
                CptEngagement = libelleAutomatique.CodeCompteEngagement,
                CptAutresJnx = libelleAutomatique.CodeCptAutresJournaux,
                CategorieDetecteeId = libelleAutomatique.CategorieDetecteeId,
                CategorieAlimenteeId = libelleAutomatique.CategorieAlimenteeId,
                NoOrdre = libelleAutomatique.NoOrdre,
                AlimentationCommentaireEcri = libelleAutomatique.AlimentationCommentaireEcri,
                SensSaisie = TypeSoldeLibAutoVersTypeSoldeLibAutoV1(libelleAutomatique.SensSaisie),
                TypeLibelle = TypeLibelleAutoVersTypeLibelleAutoV1(libelleAutomatique.TypeLibelle),
                CodeOperation = libelleAutomatique.CodeOperation,
                CodeOperationSEPA = libelleAutomatique.CodeOperationSEPA,
                NumeroOperation = libelleAutomatique.NumeroOperation,
                CodeEtablissement = libelleAutomatique.CodeEtablissement,
                MontantMini = libelleAutomatique.MontantMini,
                MontantMaxi = libelleAutomatique.MontantMaxi,
                CodeJournal = libelleAutomatique.CodeJournal,
                LibellesComplementaires = ConvertirListeLibelleComplementaireVersListeLibelleComplementaireV1(libelleAutomatique.LibellesComplementaires),
                ExisteLibellesComplementaires = !EnumerableHelper.IsNullOrEmpty(libelleAutomatique.LibellesComplementaires)
            };
        }

        /// <summary>
        /// Conversion d'une liste de LibelleAutomatiqueV1 vers une liste LibelleAutomatique
        /// </summary>
        public static List<LibelleAutomatique> ConvertirListeLibelleAutomatiqueV1VersLibelleAutomatique(List<LibelleAutomatiqueV1> listeLibelleAutomatiqueV1)
        {
            // The result is created before the guard, so a null or empty input gives an empty
            // list, never null.
            List<LibelleAutomatique> result = new List<LibelleAutomatique>();
            // Only the list itself is checked here; the elements are not, and they are handled by
            // the null branch of the single-object converter.
            if (!listeLibelleAutomatiqueV1.IsNullOrEmpty())
            {
                foreach (LibelleAutomatiqueV1 libAutoV1 in listeLibelleAutomatiqueV1)
                {
                    // Element count and order are kept one for one, null entries included: an
                    // input of [a, null, b] gives [A, null, B], where A and B are the converted
                    // domain objects.
                    result.Add(ConvertirLibelleAutomatiqueV1VersLibelleAutomatique(libAutoV1));
                }
            }
            // The list is always a new instance, even when it is empty.
            return result;
        }
        #endregion Public methods

        #region Private methods
        /// <summary>
        /// Conversion d'une liste de LibelleAutomatique vers une liste de LibelleAutomatiqueV1
        /// </summary>
        private static List<LibelleAutomatiqueV1> ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1(List<LibelleAutomatique> libellesAutomatiques, bool estEtalon)
        {
            // Shared body of both public domain-to-V1 list methods, so the EstEtalon value is the
            // same for every element of one call.
            List<LibelleAutomatiqueV1> result = new List<LibelleAutomatiqueV1>();
            // A null or empty input skips the loop and returns the empty list created above.
            if (!libellesAutomatiques.IsNullOrEmpty())
            {
                foreach (LibelleAutomatique libAuto in libellesAutomatiques)
                {
                    // Each element must be non-null, since the object converter reads its members
                    // without a null check. Order is kept, so item i of the input becomes item i
                    // of the output.
                    result.Add(ConvertirLibelleAutomatiqueVersLibelleAutomatiqueV1(libAuto, estEtalon));
                }
            }
            return result;
        }

        /// <summary>
        /// Conversion d'une liste de LibelleComplementaireV1 vers une liste de LibelleComplementaire
        /// </summary>
        private static List<LibelleComplementaire> ConvertirListeLibelleComplementaireV1VersListeLibelleComplementaire(List<LibelleComplementaireV1> listeLibellesComplementairesV1)
        {
            // Used while building a domain LibelleAutomatique, so this is where a null V1 list
            // turns into an empty domain list.
            List<LibelleComplementaire> result = new List<LibelleComplementaire>();
            if (!listeLibellesComplementairesV1.IsNullOrEmpty())
            {
                foreach (LibelleComplementaireV1 libAutoV1 in listeLibellesComplementairesV1)
                {
                    // Elements are passed on unchecked, and the element converter reads their
                    // members directly, so a null entry in the list is not tolerated here.
                    result.Add(ConvertirLibelleComplementaireV1VersListeLibelleComplementaire(libAutoV1));
                }
            }
            return result;
        }

        /// <summary>
        /// Conversion d'un objet LibelleComplementaireV1 vers un objet LibelleComplementaire
        /// </summary>
        private static LibelleComplementaire ConvertirLibelleComplementaireV1VersListeLibelleComplementaire(LibelleComplementaireV1 libelleComplementaireV1)
        {
            // A field-for-field copy in which only Zone and SensMontant go through translation
            // switches; LibelleAutomatiqueId is copied as is, so the parent link is not recomputed
            // from the enclosing LibelleAutomatique.
            return new LibelleComplementaire()
            {
                DossierId = libelleComplementaireV1.DossierId,
                Id = libelleComplementaireV1.Id,
                NoOrdre = libelleComplementaireV1.NoOrdre,
                LibelleAutomatiqueId = libelleComplementaireV1.LibelleAutomatiqueId,
                LibelleReconnaissance = libelleComplementaireV1.LibelleReconnaissance,
                CaractDebut = libelleComplementaireV1.CaractDebut,
                CaractFin = libelleComplementaireV1.CaractFin,
                Zone = ZoneLibelleComplV1VersZoneLibelleCompl(libelleComplementaireV1.Zone),
                CodeCompte = libelleComplementaireV1.CodeCompte,
                LibelleMouvement = libelleComplementaireV1.LibelleMouvement,
                NumeroMouvement = libelleComplementaireV1.NumeroMouvement,
                SensMontant = SensMontantLibelleComplV1VersSensMontantLibelleCompl(libelleComplementaireV1.SensMontant),
                MontantFixe = libelleComplementaireV1.MontantFixe,
                CodeCptContrePartie = libelleComplementaireV1.CodeCptContrePartie
            };
        }

        /// <summary>
        /// Conversion d'une liste de LibelleComplementaire vers une liste de LibelleComplementaireV1
        /// </summary>
        private static List<LibelleComplementaireV1> ConvertirListeLibelleComplementaireVersListeLibelleComplementaireV1(List<LibelleComplementaire> listeLibellesComplementaires)
        {
            // Used while building a V1 LibelleAutomatique; a null or empty domain list gives an
            // empty V1 list.
            List<LibelleComplementaireV1> result = new List<LibelleComplementaireV1>();
            if (!listeLibellesComplementaires.IsNullOrEmpty())
            {
                foreach (LibelleComplementaire libAuto in listeLibellesComplementaires)
                {
                    // As in the other direction, each element must be non-null, since the
                    // converter below dereferences it without a guard.
                    result.Add(ConvertirLibelleComplementaireVersListeLibelleComplementaireV1(libAuto));
                }
            }
            return result;
        }

        /// <summary>
        /// Conversion d'un objet LibelleComplementaire vers un objet LibelleComplementaireV1
        /// </summary>
        private static LibelleComplementaireV1 ConvertirLibelleComplementaireVersListeLibelleComplementaireV1(LibelleComplementaire libelleComplementaire)
        {
            // Mirror of the V1-to-domain complementary-label mapping, so the copied field set is
            // the same in both directions and only Zone and SensMontant are translated.
            return new LibelleComplementaireV1()
            {
                DossierId = libelleComplementaire.DossierId,
                Id = libelleComplementaire.Id,
                NoOrdre = libelleComplementaire.NoOrdre,
                LibelleAutomatiqueId = libelleComplementaire.LibelleAutomatiqueId,
                LibelleReconnaissance = libelleComplementaire.LibelleReconnaissance,
                CaractDebut = libelleComplementaire.CaractDebut,
                CaractFin = libelleComplementaire.CaractFin,
                Zone = ZoneLibelleComplVersZoneLibelleComplV1(libelleComplementaire.Zone),
                CodeCompte = libelleComplementaire.CodeCompte,
                LibelleMouvement = libelleComplementaire.LibelleMouvement,
                NumeroMouvement = libelleComplementaire.NumeroMouvement,
                SensMontant = SensMontantLibelleComplVersSensMontantLibelleComplV1(libelleComplementaire.SensMontant),
                MontantFixe = libelleComplementaire.MontantFixe,
                CodeCptContrePartie = libelleComplementaire.CodeCptContrePartie
            };
        }

        /// <summary>
        /// Conversion d'une énumération de type TypeLibelleAutoV1 vers de type TypeLibelleAuto
        /// </summary>
        private static TypeLibelleAuto? TypeLibelleAutoV1VersTypeLibelleAuto(TypeLibelleAutoV1? typeLibelleV1)
        {
            // Three-way mapping on the nullable type: null stays null, the three named V1 members
            // map to the same-named domain members, and any other value falls back to
            // Reconnaissance.
            TypeLibelleAuto? result;
            if (typeLibelleV1.HasValue)
            {
                // This pre-assignment is the fallback for the empty default branch; a V1 value
                // cast from an unlisted integer still comes out as Reconnaissance instead of being
                // left unassigned.
                result = TypeLibelleAuto.Reconnaissance;

                // Matching is by member name through explicit cases, not by numeric value, so the
                // two enumerations may order or number their members differently.
                switch (typeLibelleV1.Value)
                {
                    case TypeLibelleAutoV1.Reconnaissance:
                        result = TypeLibelleAuto.Reconnaissance;
                        break;
                    case TypeLibelleAutoV1.NumMouvement:
                        result = TypeLibelleAuto.NumMouvement;
                        break;
                    case TypeLibelleAutoV1.NumOperation:
                        result = TypeLibelleAuto.NumOperation;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // An absent type stays absent rather than being forced to the Reconnaissance
                // fallback.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Conversion d'une énumération de type TypeLibelleAuto vers de type TypeLibelleAutoV1
        /// </summary>
        private static TypeLibelleAutoV1? TypeLibelleAutoVersTypeLibelleAutoV1(TypeLibelleAuto? typeLibelle)
        {
            // Reverse of the V1-to-domain type mapping, with the same rules: null stays null,
            // named members map by name, and any other value becomes Reconnaissance.
            TypeLibelleAutoV1? result;
            if (typeLibelle.HasValue)
            {
                // The fallback that the empty default branch leaves in place.
                result = TypeLibelleAutoV1.Reconnaissance;

                switch (typeLibelle.Value)
                {
                    case TypeLibelleAuto.Reconnaissance:
                        result = TypeLibelleAutoV1.Reconnaissance;
                        break;
                    case TypeLibelleAuto.NumMouvement:
                        result = TypeLibelleAutoV1.NumMouvement;
                        break;
                    case TypeLibelleAuto.NumOperation:
                        result = TypeLibelleAutoV1.NumOperation;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Null stays null in this direction too, so a missing TypeLibelle survives a round
                // trip.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Conversion d'une énumération de type TypeSoldeLibAutoV1 vers de type TypeSoldeLibAuto
        /// </summary>
        private static TypeSoldeLibAuto? TypeSoldeLibAutoV1VersTypeSoldeLibAuto(TypeSoldeLibAutoV1? typeSoldeV1)
        {
            // Balance direction for SensSaisie: null stays null, Debiteur, Crediteur and Neutre
            // map by name, and any other value falls back to Debiteur.
            TypeSoldeLibAuto? result;
            if (typeSoldeV1.HasValue)
            {
                // This pre-set Debiteur is what an unlisted V1 value ends up as, because the
                // default branch does not reassign result.
                result = TypeSoldeLibAuto.Debiteur;

                switch (typeSoldeV1.Value)
                {
                    case TypeSoldeLibAutoV1.Debiteur:
                        result = TypeSoldeLibAuto.Debiteur;
                        break;
                    case TypeSoldeLibAutoV1.Crediteur:
                        result = TypeSoldeLibAuto.Crediteur;
                        break;
                    case TypeSoldeLibAutoV1.Neutre:
                        result = TypeSoldeLibAuto.Neutre;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // An absent direction stays absent rather than becoming Debiteur.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Conversion d'une énumération de type TypeSoldeLibAuto vers de type TypeSoldeLibAutoV1
        /// </summary>
        private static TypeSoldeLibAutoV1? TypeSoldeLibAutoVersTypeSoldeLibAutoV1(TypeSoldeLibAuto? typeSolde)
        {
            // Reverse of the balance-direction mapping, with the same null handling and the same
            // Debiteur fallback.
            TypeSoldeLibAutoV1? result;
            if (typeSolde.HasValue)
            {
                // Fallback kept by the empty default branch for any value outside the three named
                // cases.
                result = TypeSoldeLibAutoV1.Debiteur;

                switch (typeSolde.Value)
                {
                    case TypeSoldeLibAuto.Debiteur:
                        result = TypeSoldeLibAutoV1.Debiteur;
                        break;
                    case TypeSoldeLibAuto.Crediteur:
                        result = TypeSoldeLibAutoV1.Crediteur;
                        break;
                    case TypeSoldeLibAuto.Neutre:
                        result = TypeSoldeLibAutoV1.Neutre;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Null stays null, so a missing SensSaisie survives a domain-to-V1-to-domain round
                // trip.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Conversion d'une énumération de type ZoneLibelleComplV1 vers de type ZoneLibelleCompl
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl ZoneLibelleComplV1VersZoneLibelleCompl(ZoneLibelleComplV1 zone)
        {
            // Zone is not nullable, so there is no null branch; each named member returns the
            // domain member of the same name.
            switch (zone)
            {
                case ZoneLibelleComplV1.CompteImputation:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.CompteImputation;

                case ZoneLibelleComplV1.Reference:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.Reference;

                case ZoneLibelleComplV1.EcheanceSolde:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.EcheanceSolde;

                case ZoneLibelleComplV1.Referenciel:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.Referenciel;

                case ZoneLibelleComplV1.LibTotalisation:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.LibTotalisation;

                case ZoneLibelleComplV1.LibUtilisateur:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.LibUtilisateur;

                // Covers ZoneLibelleComplV1.Libelle, which has no case of its own, and any
                // unlisted value, so both become the domain Libelle.
                default:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.Libelle;
            }
        }

        /// <summary>
        /// Conversion d'une énumération de type ZoneLibelleCompl vers de type ZoneLibelleComplV1
        /// </summary>
        private static ZoneLibelleComplV1 ZoneLibelleComplVersZoneLibelleComplV1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl zone)
        {
            // Domain-to-V1 zone mapping, case for case the mirror of the V1-to-domain one, so
            // named members round-trip unchanged.
            switch (zone)
            {
                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.CompteImputation:
                    return ZoneLibelleComplV1.CompteImputation;

                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.Reference:
                    return ZoneLibelleComplV1.Reference;

                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.EcheanceSolde:
                    return ZoneLibelleComplV1.EcheanceSolde;

                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.Referenciel:
                    return ZoneLibelleComplV1.Referenciel;

                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.LibTotalisation:
                    return ZoneLibelleComplV1.LibTotalisation;

                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ZoneLibelleCompl.LibUtilisateur:
                    return ZoneLibelleComplV1.LibUtilisateur;

                // Both the domain Libelle and any unlisted value become V1 Libelle.
                default:
                    return ZoneLibelleComplV1.Libelle;
            }
        }

        /// <summary>
        /// Conversion d'une énumération de type SensMontantLibelleComplV1 vers de type SensMontantLibelleCompl
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl SensMontantLibelleComplV1VersSensMontantLibelleCompl(SensMontantLibelleComplV1 sensMontant)
        {
            // Only Debit and Credit are matched explicitly; every other value returns Inchange.
            switch (sensMontant)
            {
                case SensMontantLibelleComplV1.Debit:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl.Debit;

                case SensMontantLibelleComplV1.Credit:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl.Credit;
                // This is how V1 Inchange, which has no case of its own, maps to domain Inchange.
                default:
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl.Inchange;
            }
        }

        /// <summary>
        /// Conversion d'une énumération de type SensMontantLibelleCompl vers de type SensMontantLibelleComplV1
        /// </summary>
        private static SensMontantLibelleComplV1 SensMontantLibelleComplVersSensMontantLibelleComplV1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl sensMontant)
        {
            // Mirror of the V1-to-domain amount-direction mapping: Debit and Credit map by name,
            // and everything else becomes Inchange.
            switch (sensMontant)
            {
                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl.Debit:
                    return SensMontantLibelleComplV1.Debit;

                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.SensMontantLibelleCompl.Credit:
                    return SensMontantLibelleComplV1.Credit;

                // Covers the domain Inchange and any unlisted value, so the amount direction
                // always ends up as one of three V1 members.
                default:
                    return SensMontantLibelleComplV1.Inchange;
            }
        }
        #endregion Private methods
    }
}
