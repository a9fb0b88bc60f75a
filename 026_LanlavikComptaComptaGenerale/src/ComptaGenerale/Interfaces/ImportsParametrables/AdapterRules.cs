/*
 * Converts import-configuration data between a V1 contract and the Collaboratif model, and
 * converts content-level flags in the other direction. TransformerEnV1 maps the service's
 * NiveauContenuInterfaceParametrage flags onto their V1 counterparts. The public
 * TransformerDepuisV1 builds a Collaboratif.InterfaceParametrage in two passes: scalar fields
 * first, then the optional lists. Those lists are line separators, ignored prefixes,
 * correspondence tables, and segments with their end columns and columns. The same niveauContenu
 * value travels down every level and decides which optional parts are copied. Enum conversions are
 * plain numeric casts. All methods are static and keep no state; they only fill the objects they
 * create.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
using Lanlavik.Data;
using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Regles de gestion de l'adaptateur pour les parametrages d'imports
    /// </summary>
    public static class AdapterRules
    {
        /// <summary>
        /// Transforme le niveau de contenu du parametrage d'import pour la version 1
        /// </summary>
        /// <param name="niveauContenu">Le niveau de contenu du parametrage sur le service</param>
        public static NiveauContenuInterfaceParametrageV1 TransformerEnV1(NiveauContenuInterfaceParametrage niveauContenu)
        {
            // The result starts from zero, meaning no content level. Each service flag that is set
            // adds its V1 counterpart. Bits of the input that none of the tests below check are
            // dropped. For example, ListeColonne | Commentaire becomes V1 ListeColonne |
            // Commentaire, and an input of zero returns zero.
            NiveauContenuInterfaceParametrageV1 niveauContenuV1 = 0;

            // The mask-and-compare form passes only when every bit of the tested flag is present
            // in niveauContenu. For a single-bit flag, it is the same as testing that bit.
            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeSeparateurLigne) == NiveauContenuInterfaceParametrage.ListeSeparateurLigne)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeSeparateurLigne;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeColonne) == NiveauContenuInterfaceParametrage.ListeColonne)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeColonne;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeColonneFin) == NiveauContenuInterfaceParametrage.ListeColonneFin)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeColonneFin;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeSegment) == NiveauContenuInterfaceParametrage.ListeSegment)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeSegment;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeCorrespondanceActivite) == NiveauContenuInterfaceParametrage.ListeCorrespondanceActivite)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeCorrespondanceActivite;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeCorrespondanceCompte) == NiveauContenuInterfaceParametrage.ListeCorrespondanceCompte)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeCorrespondanceCompte;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeCorrespondanceCompteAuxiliaire) == NiveauContenuInterfaceParametrage.ListeCorrespondanceCompteAuxiliaire)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeCorrespondanceCompteAuxiliaire;

            // The pairing is by meaning, not by identical names: the service's
            // ListeCorrespondanceJournal becomes V1 ListeCorrespondanceJnl. Below,
            // ListeCorrespondanceTva likewise becomes ListeCorrespondanceTVA.
            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeCorrespondanceJournal) == NiveauContenuInterfaceParametrage.ListeCorrespondanceJournal)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeCorrespondanceJnl;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeCorrespondanceTva) == NiveauContenuInterfaceParametrage.ListeCorrespondanceTva)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeCorrespondanceTVA;

            if ((niveauContenu & NiveauContenuInterfaceParametrage.Commentaire) == NiveauContenuInterfaceParametrage.Commentaire)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.Commentaire;

            // ListeRadicalAIgnorer is tested last, but order does not matter here because each
            // test only ORs in its own V1 bit.
            if ((niveauContenu & NiveauContenuInterfaceParametrage.ListeRadicalAIgnorer) == NiveauContenuInterfaceParametrage.ListeRadicalAIgnorer)
                niveauContenuV1 |= NiveauContenuInterfaceParametrageV1.ListeRadicalAIgnorer;

            // The returned value contains only V1 flags whose service counterpart was fully set in
            // the input.
            return niveauContenuV1;
        }



        /// <summary>
        /// Transformer d'un parametrage V1
        /// </summary>
        /// <param name="interfaceParametrageEntree">Le parametrage d'interface en entree</param>
        /// <param name="niveauContenu">Le niveau de contenu du parametrage a recupéré</param>
        public static BusinessResult<Collaboratif.InterfaceParametrage> TransformerDepuisV1(InterfaceParametrageV1 interfaceParametrageEntree, NiveauContenuInterfaceParametrage niveauContenu)
        {
            // The scalar pass must run first because it creates the output object. The list pass
            // then writes into the Value of the result it returns.
            var interfaceParametrageSortie = TransformerInterfaceParametrageV1EnBase(interfaceParametrageEntree, niveauContenu);

            // The same niveauContenu is passed on, so each list appears in the output only when
            // its flag was requested and the V1 input actually holds entries.
            TransformerInterfaceParametrageListesDepuisV1(interfaceParametrageSortie.Value, interfaceParametrageEntree, niveauContenu);

            // The BusinessResult from the scalar pass is returned as is, now carrying the lists
            // added to its Value.
            return interfaceParametrageSortie;
        }
        private static BusinessResult<Collaboratif.InterfaceParametrage> TransformerInterfaceParametrageV1EnBase(InterfaceParametrageV1 interfaceParametrageEntree, NiveauContenuInterfaceParametrage niveauContenu)
        {

            // Most properties are copied by the same name. A few names differ: Id goes to
            // InterfaceId, EstCreationJnl to EstCreationJnx and EstCreerJnlModifiableDossier to
            // EstCreerJnxModifiableDossier. The four Ipa* enum properties go through the cast
            // overloads below.
            var interfaceParametrage = new Collaboratif.InterfaceParametrage
            {
                DomaineId = interfaceParametrageEntree.DomaineId,
                Editeur = interfaceParametrageEntree.Editeur,
                EstCompteContrepartieJournal = interfaceParametrageEntree.EstCompteContrepartieJournal,
                EstCreationJnx = interfaceParametrageEntree.EstCreationJnl,
                EstCreerJnxModifiableDossier = interfaceParametrageEntree.EstCreerJnlModifiableDossier,
                EstEcritureVerrouillee = interfaceParametrageEntree.EstEcritureVerrouillee,
                EstLibCptFichierPrioSurEtalon = interfaceParametrageEntree.EstLibCptFichierPrioSurEtalon,
                EstPressePapier = interfaceParametrageEntree.EstPressePapier,
                EstSuppressionEcriture = interfaceParametrageEntree.EstSuppressionEcriture,
                EstSupprLigneMontantsNuls = interfaceParametrageEntree.EstSupprLigneMontantsNuls,
                EstTypageColPossibleEnExec = interfaceParametrageEntree.EstTypageColPossibleEnExec,
                EstValide = interfaceParametrageEntree.EstValide,
                InterfaceId = interfaceParametrageEntree.Id,
                Libelle = interfaceParametrageEntree.Libelle,
                Logiciel = interfaceParametrageEntree.Logiciel,
                MotDePasse = interfaceParametrageEntree.MotDePasse,
                NoCptContrepartie = interfaceParametrageEntree.NoCptContrepartie,
                NoLigneDebut = interfaceParametrageEntree.NoLigneDebut,
                NoLigneFin = interfaceParametrageEntree.NoLigneFin,
                IpaStructureFichier = TransformerDepuisV1(interfaceParametrageEntree.StructureFichier),
                IpaTypeBalance = TransformerDepuisV1(interfaceParametrageEntree.TypeBalance),
                IpaTypeInterfaceId = TransformerDepuisV1(interfaceParametrageEntree.TypeInterface),
                IpaTypeJeuCaractere = TransformerDepuisV1(interfaceParametrageEntree.TypeJeuCaractere),
                Version = interfaceParametrageEntree.Version,
                Origine = interfaceParametrageEntree.Origine,
                EstAffectationCodesTVA = interfaceParametrageEntree.EstAffectationCodesTVA,
                FichierAideNom = interfaceParametrageEntree.FichierAideNom,
                FichierPreTraitementNom = interfaceParametrageEntree.FichierPreTraitementNom,
            };

            // The result is created holding only the value; no message or error is added here.
            var resultat = new BusinessResult<Collaboratif.InterfaceParametrage>();
            resultat.Value = interfaceParametrage;
            // Commentaire is copied only when the Commentaire flag is requested. Otherwise the
            // output keeps whatever the InterfaceParametrage initializer left in that property.
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.Commentaire)) interfaceParametrage.Commentaire = interfaceParametrageEntree.Commentaire;
            return resultat;
        }
        /// <summary>
        /// Each of these overloads casts one V1 enum to the model enum through its underlying
        /// number. The conversion therefore depends on both enums giving the same meaning to the
        /// same numbers. A number the target enum does not name still casts without error.
        /// </summary>
        private static StructureFichier TransformerDepuisV1(IpaStructureFichierV1 structureFichier)
        {
            return (StructureFichier)structureFichier;
        }
        private static TypeBalance TransformerDepuisV1(IpaTypeBalanceV1? typeBalance)
        {
            // A null TypeBalance, allowed by the nullable V1 property, gives the default balance
            // type.
            return (TypeBalance)typeBalance.GetValueOrDefault();
        }
        private static TypeInterface TransformerDepuisV1(IpaTypeInterfaceParametrableV1 typeInterface)
        {
            return (TypeInterface)typeInterface;
        }
        private static TypeJeuCaractere TransformerDepuisV1(IpaTypeJeuCaractereV1 typeJeuCaractere)
        {
            return (TypeJeuCaractere)typeJeuCaractere;
        }
        /// <summary>
        /// TypeDonnee, TypeSegment and TypeRupture are used only by the nested conversions: column
        /// types, segments and journal break levels.
        /// </summary>
        private static TypeDonnee TransformerDepuisV1(IpaTypeDonneeV1 typeDonnee)
        {
            return (TypeDonnee)typeDonnee;
        }
        private static TypeSegment TransformerDepuisV1(IpaTypeSegmentV1 typeSegment)
        {
            return (TypeSegment)typeSegment;
        }
        private static TypeRupture TransformerDepuisV1(IpaTypeRuptureV1 typeRupture)
        {
            return (TypeRupture)typeRupture;
        }
        private static void TransformerInterfaceParametrageListesDepuisV1(Collaboratif.InterfaceParametrage interfaceParametrageSortie, InterfaceParametrageV1 interfaceParametrageEntree, NiveauContenuInterfaceParametrage niveauContenu)
        {
            // The five correspondence tables are handled first by a helper. The separators,
            // ignored prefixes and segments follow, each gated the same way.
            TransformerLesListesCorrespondanceDepuisV1(interfaceParametrageSortie, interfaceParametrageEntree, niveauContenu);

            // A null or empty V1 list skips the block just as an unrequested flag does, so the
            // output list stays untouched in both cases.
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeSeparateurLigne) && !interfaceParametrageEntree.ListeSeparateurLigne.IsNullOrEmpty())
            {
                foreach (var separateurEnEntree in interfaceParametrageEntree.ListeSeparateurLigne)
                {
                    // Each separator value is wrapped in a SeparateurLigne and appended to the
                    // output's existing list, keeping the input order.
                    interfaceParametrageSortie.ListeSeparateurLigne.Add(new Collaboratif.SeparateurLigne
                    {
                        Separateur = separateurEnEntree
                    });
                }
            }
            // The V1 prefixes to ignore are stored in ListeIgnorerLigneSelonRadical, one
            // IgnorerLigneSelonRadical per prefix, in input order.
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeRadicalAIgnorer) && !interfaceParametrageEntree.ListeRadicalAIgnorer.IsNullOrEmpty())
            {
                foreach (var radical in interfaceParametrageEntree.ListeRadicalAIgnorer)
                {
                    interfaceParametrageSortie.ListeIgnorerLigneSelonRadical.Add(new Collaboratif.IgnorerLigneSelonRadical { Radical = radical });
                }
            }
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeSegment) && !interfaceParametrageEntree.ListeSegment.IsNullOrEmpty())
            {
                // Unlike the separators, segments replace the output's ListeSegment with a new
                // list. niveauContenu is passed on, so the ListeColonne and ListeColonneFin flags
                // apply inside every segment.
                interfaceParametrageSortie.ListeSegment = interfaceParametrageEntree.ListeSegment.Select(s => TransformerDepuisV1(s, niveauContenu)).ToList();
            }
        }

        /// <summary>
        /// Each table is copied only if its flag is set and the V1 list has entries. When copied,
        /// it replaces the output property with a new list converted element by element.
        /// </summary>
        private static void TransformerLesListesCorrespondanceDepuisV1(Collaboratif.InterfaceParametrage interfaceParametrageSortie, InterfaceParametrageV1 interfaceParametrageEntree, NiveauContenuInterfaceParametrage niveauContenu)
        {
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeCorrespondanceActivite) && !interfaceParametrageEntree.ListeCorrespondanceActivite.IsNullOrEmpty())
            {
                interfaceParametrageSortie.ListeCorrespondanceActivite = interfaceParametrageEntree.ListeCorrespondanceActivite.Select(c => TransformerDepuisV1(c)).ToList();
            }
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeCorrespondanceCompte) && !interfaceParametrageEntree.ListeCorrespondanceCompte.IsNullOrEmpty())
            {
                interfaceParametrageSortie.ListeCorrespondanceCompte = interfaceParametrageEntree.ListeCorrespondanceCompte.Select(c => TransformerDepuisV1(c)).ToList();
            }
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeCorrespondanceCompteAuxiliaire) && !interfaceParametrageEntree.ListeCorrespondanceCompteAuxiliaire.IsNullOrEmpty())
            {
                // The output property is spelled ListeCorrespondanceCptAuxilaire, while the V1
                // input uses ListeCorrespondanceCompteAuxiliaire.
                interfaceParametrageSortie.ListeCorrespondanceCptAuxilaire = interfaceParametrageEntree.ListeCorrespondanceCompteAuxiliaire.Select(c => TransformerDepuisV1(c)).ToList();
            }
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeCorrespondanceJournal) && !interfaceParametrageEntree.ListeCorrespondanceJnl.IsNullOrEmpty())
            {
                interfaceParametrageSortie.ListeCorrespondanceJnl = interfaceParametrageEntree.ListeCorrespondanceJnl.Select(c => TransformerDepuisV1(c)).ToList();
            }
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeCorrespondanceTva) && !interfaceParametrageEntree.ListeCorrespondanceTVA.IsNullOrEmpty())
            {
                interfaceParametrageSortie.ListeCorrespondanceTVA = interfaceParametrageEntree.ListeCorrespondanceTVA.Select(c => TransformerDepuisV1(c)).ToList();
            }
        }

        /// <summary>
        /// Activity and VAT correspondences carry the same four fields: Id, NoOrdre, ValeurEntree
        /// and ValeurSortie.
        /// </summary>
        private static CorrespondanceParametrageActivite TransformerDepuisV1(CorrespondanceActiviteV1 correspondanceActiviteEnEntree)
        {
            var correspondanceActiviteSortie = new CorrespondanceParametrageActivite();

            correspondanceActiviteSortie.Id = correspondanceActiviteEnEntree.Id;
            correspondanceActiviteSortie.NoOrdre = correspondanceActiviteEnEntree.NoOrdre;
            correspondanceActiviteSortie.ValeurEntree = correspondanceActiviteEnEntree.ValeurEntree;
            correspondanceActiviteSortie.ValeurSortie = correspondanceActiviteEnEntree.ValeurSortie;

            return correspondanceActiviteSortie;
        }
        /// <summary>
        /// Account correspondences add the input and output account labels to the four common
        /// fields.
        /// </summary>
        private static CorrespondanceParametrageCompte TransformerDepuisV1(CorrespondanceCompteV1 correspondanceCompteEnEntree)
        {
            var correspondanceCompteSortie = new CorrespondanceParametrageCompte();

            correspondanceCompteSortie.Id = correspondanceCompteEnEntree.Id;
            correspondanceCompteSortie.NoOrdre = correspondanceCompteEnEntree.NoOrdre;
            correspondanceCompteSortie.ValeurEntree = correspondanceCompteEnEntree.ValeurEntree;
            correspondanceCompteSortie.ValeurSortie = correspondanceCompteEnEntree.ValeurSortie;
            correspondanceCompteSortie.LibCptEntree = correspondanceCompteEnEntree.LibCptEntree;
            correspondanceCompteSortie.LibCptSortie = correspondanceCompteEnEntree.LibCptSortie;

            return correspondanceCompteSortie;
        }
        /// <summary>
        /// Auxiliary-account correspondences extend the account fields with CptCentralisateur and
        /// EstTroncatureFin.
        /// </summary>
        private static CorrespondanceParametrageCompteAuxiliaire TransformerDepuisV1(CorrespondanceCompteAuxiliaireV1 correspondanceCompteEnEntree)
        {
            var correspondanceCompteSortie = new CorrespondanceParametrageCompteAuxiliaire();

            correspondanceCompteSortie.Id = correspondanceCompteEnEntree.Id;
            correspondanceCompteSortie.NoOrdre = correspondanceCompteEnEntree.NoOrdre;
            correspondanceCompteSortie.ValeurEntree = correspondanceCompteEnEntree.ValeurEntree;
            correspondanceCompteSortie.ValeurSortie = correspondanceCompteEnEntree.ValeurSortie;
            correspondanceCompteSortie.LibCptEntree = correspondanceCompteEnEntree.LibCptEntree;
            correspondanceCompteSortie.LibCptSortie = correspondanceCompteEnEntree.LibCptSortie;
            correspondanceCompteSortie.CptCentralisateur = correspondanceCompteEnEntree.CptCentralisateur;
            correspondanceCompteSortie.EstTroncatureFin = correspondanceCompteEnEntree.EstTroncatureFin;

            return correspondanceCompteSortie;
        }
        /// <summary>
        /// Journal correspondences add the counterpart account, the exclusion flag and four break
        /// levels.
        /// </summary>
        private static CorrespondanceParametrageJournal TransformerDepuisV1(CorrespondanceJournalV1 correspondanceJournalEnEntree)
        {
            var correspondanceJnlSortie = new CorrespondanceParametrageJournal();

            correspondanceJnlSortie.Id = correspondanceJournalEnEntree.Id;
            correspondanceJnlSortie.NoOrdre = correspondanceJournalEnEntree.NoOrdre;
            correspondanceJnlSortie.ValeurEntree = correspondanceJournalEnEntree.ValeurEntree;
            correspondanceJnlSortie.ValeurSortie = correspondanceJournalEnEntree.ValeurSortie;
            correspondanceJnlSortie.CptContrepartie = correspondanceJournalEnEntree.CptContrepartie;
            correspondanceJnlSortie.EstJnlExclu = correspondanceJournalEnEntree.EstJnlExclu;
            // Each of the four break levels is cast separately through the TypeRupture overload.
            correspondanceJnlSortie.Rupture1Id = TransformerDepuisV1(correspondanceJournalEnEntree.Rupture1Id);
            correspondanceJnlSortie.Rupture2Id = TransformerDepuisV1(correspondanceJournalEnEntree.Rupture2Id);
            correspondanceJnlSortie.Rupture3Id = TransformerDepuisV1(correspondanceJournalEnEntree.Rupture3Id);
            correspondanceJnlSortie.Rupture4Id = TransformerDepuisV1(correspondanceJournalEnEntree.Rupture4Id);

            return correspondanceJnlSortie;
        }
        private static CorrespondanceParametrageTva TransformerDepuisV1(CorrespondanceTVAV1 correspondanceTvaEnEntree)
        {
            var correspondanceTvaSortie = new CorrespondanceParametrageTva();

            correspondanceTvaSortie.Id = correspondanceTvaEnEntree.Id;
            correspondanceTvaSortie.NoOrdre = correspondanceTvaEnEntree.NoOrdre;
            correspondanceTvaSortie.ValeurEntree = correspondanceTvaEnEntree.ValeurEntree;
            correspondanceTvaSortie.ValeurSortie = correspondanceTvaEnEntree.ValeurSortie;

            return correspondanceTvaSortie;
        }

        /// <summary>
        /// Segment scalars are copied first. The end columns and columns follow, gated by their own
        /// content-level flags.
        /// </summary>
        private static Collaboratif.Segment TransformerDepuisV1(SegmentV1 segmentEnEntree, NiveauContenuInterfaceParametrage niveauContenu)
        {
            var segmentSortie = new Collaboratif.Segment
            {
                CaractereDebut = segmentEnEntree.CaractereDebut,
                EstSeparateurAutre = segmentEnEntree.EstSeparateurAutre,
                EstSeparateurEspace = segmentEnEntree.EstSeparateurEspace,
                EstSeparateurPointVirgule = segmentEnEntree.EstSeparateurPointVirgule,
                EstSeparateurTabulation = segmentEnEntree.EstSeparateurTabulation,
                EstSeparateurVirgule = segmentEnEntree.EstSeparateurVirgule,
                Id = segmentEnEntree.Id,
                TexteDelimiteur = segmentEnEntree.IdentificateurTexte,
                ListeSeparateurAutre = segmentEnEntree.ListeSeparateurAutre,
                NbColonneLigne = segmentEnEntree.NbColonneLigne,
                NoOrdre = segmentEnEntree.NoOrdre,
                Position = segmentEnEntree.Position,
                TypeSegment = TransformerDepuisV1(segmentEnEntree.TypeSegment)
            };

            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeColonneFin) && !segmentEnEntree.ListeColonneFin.IsNullOrEmpty())
            {
                // End columns are sorted in ascending order before being wrapped, so V1 indexes
                // [12, 3, 7] become ColonneFin entries with Index 3, 7 and 12, whatever order the
                // input used.
                foreach (var colonneFinEntree in segmentEnEntree.ListeColonneFin.OrderBy(p => p))
                {
                    segmentSortie.ListeColonneFin.Add(new Collaboratif.ColonneFin
                    {
                        Index = colonneFinEntree
                    });
                }
            }
            if (niveauContenu.HasFlag(NiveauContenuInterfaceParametrage.ListeColonne) && !segmentEnEntree.ListeColonne.IsNullOrEmpty())
            {
                // Columns keep their V1 order. Each column also converts its column type, so a
                // segment with columns brings a full TypeCol for every one of them.
                segmentSortie.ListeColonne = segmentEnEntree.ListeColonne.Select(c => TransformerDepuisV1(c)).ToList();
            }
            return segmentSortie;
        }
        private static Collaboratif.Colonne TransformerDepuisV1(ColonneV1 colonneEnEntree)
        {
            var colonneSortie = new Collaboratif.Colonne
            {
                FlagIndicateurVrai = colonneEnEntree.FlagIndicateurVrai,
                FormatDate = colonneEnEntree.FormatDate,
                FormuleTexte = colonneEnEntree.Formule,
                Id = colonneEnEntree.Id,
                NbDecimal = (short?)colonneEnEntree.NbDecimale,
                OrdreBrut= ConvertirNullable(colonneEnEntree.NoOrdreBrut),
                OrdreConcatenation = colonneEnEntree.OrdreConcatenation,
                PositionDebutColonneFixe = colonneEnEntree.PositionDebutColonneFixe,
                SeparateurDecimal = colonneEnEntree.SeparateurDecimal,
                SeparateurMillier = colonneEnEntree.SeparateurMillier,
                TypeCol = TransformerDepuisV1(colonneEnEntree.TypeColonne),
                EstSupprEspaces = colonneEnEntree.EstSupprEspaces
            };

            return colonneSortie;
        }
        private static TypeCol TransformerDepuisV1(IpaTypeColonneV1 typeColonneEnEntree)
        {
            // The destination and linked column ids are narrowed to short?, and Id to short. Both
            // the data type and the interface type go through the enum cast overloads.
            var typeColonneSortie = new TypeCol
            {
                ColonneDestinationId = (short?)typeColonneEnEntree.ColonneDestinationId,
                ColonneLieeId = (short?)typeColonneEnEntree.ColonneLieeId,
                EstColonneEcrivainObligatoire = typeColonneEnEntree.EstColonneEcrivainObligatoire,
                EstColonneObligatoire = typeColonneEnEntree.EstColonneObligatoire,
                EstColonneRestreinte = typeColonneEnEntree.EstColonneRestreinte,
                Id =(short)typeColonneEnEntree.Id,
                LargeurAffichage = typeColonneEnEntree.LargeurAffichage,
                Libelle = typeColonneEnEntree.Libelle,
                LibelleGrille = typeColonneEnEntree.LibelleGrille,
                LongueurOrigineAutorisee = typeColonneEnEntree.LongueurOrigineAutorisee,
                LongueurString = typeColonneEnEntree.LongueurString,
                NoOrdre = typeColonneEnEntree.NoOrdre,
                NoOrdreAlphabetique = typeColonneEnEntree.NoOrdreAlphabetique,
                TypeDonnee = TransformerDepuisV1(typeColonneEnEntree.TypeDonnee),
                TypeInterface = TransformerDepuisV1(typeColonneEnEntree.TypeInterface),
                DtMaxi = typeColonneEnEntree.DtMaxi,
                DtMini = typeColonneEnEntree.DtMini,
                NombreMaxi = typeColonneEnEntree.NombreMaxi,
                NombreMini = typeColonneEnEntree.NombreMini
            };

            var colonneSortie = typeColonneSortie;
            // EnumColonne is parsed by name, or as a numeric string, into EnumTypeColonne.
            // Enum.Parse throws ArgumentNullException for null and ArgumentException for text that
            // matches neither a name nor a number, so such input stops the whole conversion.
            var enumValue = Enum.Parse(typeof(EnumTypeColonne), typeColonneEnEntree.EnumColonne);

            // Parse accepts any numeric string, even one no member uses. For example, "999" parses
            // but is not defined. In that case EnumColonne is not assigned and keeps the value the
            // TypeCol initializer left.
            if (Enum.IsDefined(typeof(EnumTypeColonne), enumValue))
            {
                colonneSortie.EnumColonne = (EnumTypeColonne)enumValue;
            }



            return typeColonneSortie;
        }

        /// <summary>
        /// Turns a nullable int into an int, with null giving 0: null returns 0 and 15 returns 15.
        /// </summary>
        private  static int ConvertirNullable(int? longueurEnEntree)
        {
            var longueurSortie = 0;
            if (longueurEnEntree != null)
            {
                longueurSortie = longueurEnEntree.Value;
            }
            return longueurSortie;
        }
    }
}
