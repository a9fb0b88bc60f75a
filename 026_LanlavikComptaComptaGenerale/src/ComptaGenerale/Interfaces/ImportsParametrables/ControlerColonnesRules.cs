/*
 * Converts one raw import line into an ImportLigneInfoStructurees. The raw line is a list of
 * column values, each tied to a configured column, and every value is normalised while anomalies
 * are collected. ControlerColonnes drives the flow. It unifies date formats, then evaluates each
 * value's formula while grouping values by target property name. Each writable property then gets
 * its chosen or concatenated value. Composite cases follow: dates built from day, month and year
 * parts, signed or flagged amounts, multi-part labels and the auxiliary account. The line state
 * comes last, from anomaly severities. StockerImportValeurChampsSpecifiques fills the per-type
 * lists those composite steps read, so it must run for the same line first.
 */
using Lanlavik.Compta;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Per-line working state lives in instance fields. The per-type lists and the name map are
    /// overwritten for each line, while the description cache keeps growing across lines. Two lines
    /// processed at the same time on one instance would therefore share that state. The static
    /// formula and property lists are filled once in the static constructor, and no method here
    /// changes any static field afterwards.
    /// </summary>
    public class ControlerColonnesRules : IControlerColonnesRules
    {
        /// <summary>
        /// Liste des formules référencées
        /// </summary>
        private static List<string> listeFormuleReference;

        /// <summary>
        /// Fallback pattern written into any date column whose format is empty. It uses the .NET
        /// custom format syntax that ParserDate hands to DateTime.TryParseExact, the same pattern
        /// TraiterEtControlerDate uses for the dates it assembles from parts.
        /// </summary>
        private static string formatDateParDefaut = "dd/MM/yyyy";

        /// <summary>
        /// Nombre de caractères maximal pour le jour d'une date
        /// </summary>
        private static int nombreMaximalDeCaracterePourLeJour = 2;

        /// <summary>
        /// Nombre de caractères maximal pour le mois d'une date
        /// </summary>
        private static int nombreMaximalDeCaracterePourLeMois = 2;

        /// <summary>
        /// Nombre de caractères maximal pour l'année d'une date
        /// </summary>
        private static int nombreMaximalDeCaracterePourLAnnee = 4;

        /// <summary>
        /// Prefix put in front of a two-digit year part by ControlerTypeColonneDateDecoupe, so a
        /// year read as 24 becomes 2024. One-digit years get a longer literal prefix there instead.
        /// </summary>
        private static string anneePrefix = "20";

        /// <summary>
        /// Valeur de remplacement du signe '
        /// </summary>
        private const string valeurRemplacementApostrophe = "#apostrophe#";

        /// <summary>
        /// Besides digits and the chosen decimal separator, this is the only character the numeric
        /// filter keeps. The first minus found is then moved to the front of the number, so 150-
        /// becomes -150.
        /// </summary>
        private static char signeMoins = '-';

        /// <summary>
        /// Invariant decimal separator, a dot. Numeric values are rewritten to use it, whatever
        /// separator the file used, so every later decimal.Parse with CultureInfo.InvariantCulture
        /// can read them.
        /// </summary>
        private static string separateurDecimal = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

        ///Listes des colonnes par natures
        private List<ImportValeurChamps> listeColonneValeurNatureCodeJournal = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureDatePiece = new List<ImportValeurChamps>();

        /// <summary>
        /// Day, month and year parts of the piece date, each possibly spread over several columns.
        /// AlimenterDatePiece hands these three lists to TraiterEtControlerDate, which picks one
        /// value per part and assembles a dd/MM/yyyy text from them.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureJourPiece = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureMoisPiece = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureAnneePiece = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureDatePointage = new List<ImportValeurChamps>();

        /// <summary>
        /// Same three-part layout for the pointing date. AlimenterDatePointage reads it only when
        /// the line has no pointing date yet.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureJourPointage = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureMoisPointage = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureAnneePointage = new List<ImportValeurChamps>();

        /// <summary>
        /// Separate debit and credit amount columns. When both this list and the credit list have
        /// entries, AlimenterMontantDebitMontantCredit uses this layout and ignores the flag and
        /// signed-amount lists.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureMontantDebit = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureMontantCredit = new List<ImportValeurChamps>();

        /// <summary>
        /// Single amount column whose side is given by the debit/credit flag list. It is used only
        /// when the separate debit and credit lists are not both filled.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureMontant = new List<ImportValeurChamps>();

        /// <summary>
        /// Currency counterparts of the amount lists.
        /// AlimenterMontantDebitDeviseMontantCreditDevise reads them with the same priority between
        /// layouts.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureMontantDebitDevise = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureMontantCreditDevise = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureMontantDevise = new List<ImportValeurChamps>();

        /// <summary>
        /// Signed currency amounts. In the negative-debit list a negative value is a debit; in the
        /// positive-debit list a negative value is a credit.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureMontantDebitNegDevise = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureMontantDebitPosDevise = new List<ImportValeurChamps>();

        /// <summary>
        /// Debit/credit flag values, shared by both amount methods. The same flag decides the side
        /// of the plain amount and of the currency amount on a line.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureFlagDebitCredit = new List<ImportValeurChamps>();

        /// <summary>
        /// Signed amounts where a negative number means debit. This list is checked after the
        /// positive-debit list, so when both kinds are configured only the positive-debit one is
        /// applied.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureMontantDebitNeg = new List<ImportValeurChamps>();

        /// <summary>
        /// Signed amounts where a negative number means credit and zero or more means debit,
        /// applied by MaJDebitPositif.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureMontantDebitPos = new List<ImportValeurChamps>();

        /// <summary>
        /// Label parts appended by AlimenterLibelleSpecifiques. Each of the four label-part lists
        /// feeds two label properties of the line; this one extends both LibelleEcriture and
        /// LibelleCptContrepartie.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureLibEcrCptContrepartie = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureLibelleEcrMvt = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureLibelleMvtCompte = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureLibelleEcrCompte = new List<ImportValeurChamps>();

        /// <summary>
        /// Unlike the other lists, this one starts null. It only gets an instance in
        /// StockerImportValeurChampsSpecifiques.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureNumeroCompte;

        /// <summary>
        /// Auxiliary account values and their labels. AlimenterCptAuxiliaire runs last among the
        /// special cases, so a non-blank value here replaces the Compte or LibelleCpt set earlier.
        /// </summary>
        private List<ImportValeurChamps> listeColonneValeurNatureCompteAuxiliaire = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureLibCompteAuxiliaire = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNatureDateFacture = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurNumeroFacture = new List<ImportValeurChamps>();

        private List<ImportValeurChamps> listeColonneValeurIndCentralisateur = new List<ImportValeurChamps>();

        /// <summary>
        /// Maps a column type to the description used as its target property name. It is never
        /// cleared, so the lookup in EnumTypeColonneMethodes happens once per type for the lifetime
        /// of the instance.
        /// </summary>
        private readonly Dictionary<EnumTypeColonne, string> cacheEnumTypeColonneDecription = new Dictionary<EnumTypeColonne, string>();

        /// <summary>
        /// Groups one line's values by target property name. It is null until
        /// AlimentationMapNomAttributValeurChamps first runs, so DetermineValeurAUtiliser can only
        /// be called after a line has been mapped.
        /// </summary>
        private Dictionary<string, List<ImportValeurChamps>> mapNomAttributValeurChamps;

        /// <summary>
        /// Public properties of ImportLigneInfoStructurees that ControlerColonnes tries to fill, in
        /// reflection order. The static constructor computes them once.
        /// </summary>
        private static List<PropertyInfo> listeAttributsAlimentable = new List<PropertyInfo>();

        #region Méthodes utilitaires

        /// <summary>
        /// Returns the LibelleGrille of the first entry whose EnumColonne equals the given type. It
        /// returns an empty string when the type is null or no entry matches. listeTypeColonne is
        /// only read when a type is given.
        /// </summary>
        public static string ObtenirLibelleColonne(EnumTypeColonne? typeColonne, List<TypeCol> listeTypeColonne)
        {
            string libellecolonne = string.Empty;

            if (typeColonne is object)
            {
                var typeColonneUnique = listeTypeColonne.FirstOrDefault(e => e.EnumColonne == typeColonne);
                if (typeColonneUnique is object)
                {
                    libellecolonne = typeColonneUnique.LibelleGrille;
                }
            }

            return libellecolonne;
        }

        #endregion Méthodes utilitaires

        /// <summary>
        /// Runs once, before the first use of the type. It copies every formula description into
        /// listeFormuleReference; ExecuterFormule compares these, ignoring case, with the text just
        /// before an opening parenthesis marker. It also caches the target properties so the
        /// reflection is not repeated for each line.
        /// </summary>
        static ControlerColonnesRules()
        {
            listeFormuleReference = new List<string>();

            // Cache de la liste des formules
            foreach (var formuleDescription in FormuleMethodes.GetToutesFormules)
            {
                listeFormuleReference.Add(formuleDescription.Description);
            }

            listeAttributsAlimentable = ImportLigneInfoStructureesProprietes;
        }

        /// <summary>
        /// Gathers the TypeCol of every column in every segment. Those TypeCol objects are the ones
        /// the columns hold, so a flag changed here persists for every later control of those
        /// columns. Without a parametrage, or for interface types other than Collaboratif_DUA,
        /// nothing is changed.
        /// </summary>
        public void ModifierColonnesObligatoiresSelonTypeInterface(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            List<TypeCol> typeColonnes = new List<TypeCol>();

            if (interfaceDossier.InterfaceParametrage is object)
            {
                // Lister les typesColonne ou sont situées les colonnes composites (les typeColonnes des colonnes composites)
                foreach (Collaboratif.Segment segment in interfaceDossier.InterfaceParametrage.ListeSegment)
                {
                    // A column with a null TypeCol adds a null entry here. For a Collaboratif_DUA
                    // interface the filter below reads EnumColonne on every entry, so each column
                    // there is expected to have a type.
                    typeColonnes.AddRange(segment.ListeColonne.Select(c => c.TypeCol));
                }

                // Lister les typesColonne ou sont situées les colonnes composites
                if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.Collaboratif_DUA)
                {
                    // Only MontantCredit_42 columns stay in the list, and only they become
                    // mandatory. This turns a malformed credit amount into a blocking Critique
                    // anomaly in the numeric checks instead of a non-blocking one.
                    typeColonnes = typeColonnes.Where(t => t.EnumColonne == EnumTypeColonne.MontantCredit_42).ToList();
                    foreach (TypeCol typeColonne in typeColonnes)
                    {
                        typeColonne.EstColonneObligatoire = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replacing every list first keeps values of a previous line out of the current one. Each
        /// value then goes into at most one list, according to its column type. Values without an
        /// associated column or type, and types not listed here, are skipped. The lists keep
        /// references, not copies. If ControlerColonnes later receives the same objects, the
        /// results its formula step writes on them are what the special-case methods read through
        /// these lists.
        /// </summary>
        public void StockerImportValeurChampsSpecifiques(List<ImportValeurChamps> listeColonneValeur)
        {
            //Déclarations des listes
            listeColonneValeurNatureMontantDebit = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantCredit = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontant = new List<ImportValeurChamps>();
            listeColonneValeurNatureFlagDebitCredit = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantDebitNeg = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantDebitPos = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantDebitDevise = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantCreditDevise = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantDevise = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantDebitNegDevise = new List<ImportValeurChamps>();
            listeColonneValeurNatureMontantDebitPosDevise = new List<ImportValeurChamps>();
            listeColonneValeurNatureDatePiece = new List<ImportValeurChamps>();
            listeColonneValeurNatureJourPiece = new List<ImportValeurChamps>();
            listeColonneValeurNatureMoisPiece = new List<ImportValeurChamps>();
            listeColonneValeurNatureAnneePiece = new List<ImportValeurChamps>();
            listeColonneValeurNatureDatePointage = new List<ImportValeurChamps>();
            listeColonneValeurNatureJourPointage = new List<ImportValeurChamps>();
            listeColonneValeurNatureMoisPointage = new List<ImportValeurChamps>();
            listeColonneValeurNatureAnneePointage = new List<ImportValeurChamps>();
            listeColonneValeurNatureNumeroCompte = new List<ImportValeurChamps>();
            listeColonneValeurNatureCodeJournal = new List<ImportValeurChamps>();
            listeColonneValeurNatureLibEcrCptContrepartie = new List<ImportValeurChamps>();
            listeColonneValeurNatureLibelleEcrMvt = new List<ImportValeurChamps>();
            listeColonneValeurNatureLibelleMvtCompte = new List<ImportValeurChamps>();
            listeColonneValeurNatureLibelleEcrCompte = new List<ImportValeurChamps>();
            listeColonneValeurNatureCompteAuxiliaire = new List<ImportValeurChamps>();
            listeColonneValeurNatureLibCompteAuxiliaire = new List<ImportValeurChamps>();
            listeColonneValeurNatureDateFacture = new List<ImportValeurChamps>();
            listeColonneValeurNumeroFacture = new List<ImportValeurChamps>();
            listeColonneValeurIndCentralisateur = new List<ImportValeurChamps>();

            //Remplissage des colonnes selon leur type
            foreach (var colonneValeur in listeColonneValeur)
            {
                // Checking both references first means a value with no associated column, or a
                // column with no type, is ignored instead of failing on EnumColonne.
                if (colonneValeur.ColAssociee is object && colonneValeur.ColAssociee.TypeCol is object)
                {
                    if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebit_41)
                    {
                        listeColonneValeurNatureMontantDebit.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantCredit_42)
                    {
                        listeColonneValeurNatureMontantCredit.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.FlagDebitCredit_43)
                    {
                        listeColonneValeurNatureFlagDebitCredit.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.Montant_44)
                    {
                        listeColonneValeurNatureMontant.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebitNeg_45)
                    {
                        listeColonneValeurNatureMontantDebitNeg.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebitPos_46)
                    {
                        listeColonneValeurNatureMontantDebitPos.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebitDevise_47)
                    {
                        listeColonneValeurNatureMontantDebitDevise.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantCreditDevise_48)
                    {
                        listeColonneValeurNatureMontantCreditDevise.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDevise_49)
                    {
                        listeColonneValeurNatureMontantDevise.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebitNegDevise_50)
                    {
                        listeColonneValeurNatureMontantDebitNegDevise.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebitPosDevise_51)
                    {
                        listeColonneValeurNatureMontantDebitPosDevise.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.DatePiece_33)
                    {
                        listeColonneValeurNatureDatePiece.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NoJourDatePiece_34)
                    {
                        listeColonneValeurNatureJourPiece.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NoMoisDatePiece_35)
                    {
                        listeColonneValeurNatureMoisPiece.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NoAnneeDatePiece_36)
                    {
                        listeColonneValeurNatureAnneePiece.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.DatePointage_37)
                    {
                        listeColonneValeurNatureDatePointage.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NoJourDatePointage_38)
                    {
                        listeColonneValeurNatureJourPointage.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NoMoisDatePointage_39)
                    {
                        listeColonneValeurNatureMoisPointage.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NoAnneeDatePointage_40)
                    {
                        listeColonneValeurNatureAnneePointage.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NumeroDeCompte_3)
                    {
                        listeColonneValeurNatureNumeroCompte.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.CodeJournal_1)
                    {
                        listeColonneValeurNatureCodeJournal.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.LibelleEcritureCptContrepartie_52)
                    {
                        listeColonneValeurNatureLibEcrCptContrepartie.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.LibelleEcritureMouvement_53)
                    {
                        listeColonneValeurNatureLibelleEcrMvt.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.LibelleMouvementCompte_54)
                    {
                        listeColonneValeurNatureLibelleMvtCompte.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.LibelleEcritureCompte_57)
                    {
                        listeColonneValeurNatureLibelleEcrCompte.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.CompteAuxiliaire_55)
                    {
                        listeColonneValeurNatureCompteAuxiliaire.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.LibelleCompteAuxiliaire_56)
                    {
                        listeColonneValeurNatureLibCompteAuxiliaire.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.DateFacture_16)
                    {
                        listeColonneValeurNatureDateFacture.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.NumeroFacture_17)
                    {
                        listeColonneValeurNumeroFacture.Add(colonneValeur);
                    }
                    else if (colonneValeur.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.IndicateurCompteCentralisateur_32)
                    {
                        listeColonneValeurIndCentralisateur.Add(colonneValeur);
                    }
                }
            }
        }
        /// <summary>
        /// Reflects over the public properties of ImportLigneInfoStructurees each time it is read.
        /// It then drops the two collections that hold ruptures and anomalies, which are not filled
        /// from file columns. If either name is absent, Find returns null and Remove leaves the
        /// list unchanged.
        /// </summary>
        private static List<PropertyInfo> ImportLigneInfoStructureesProprietes
        {
            get
            {
                List<PropertyInfo> propertyInfos = typeof(ImportLigneInfoStructurees).GetProperties().ToList();

                // Enlever les propriétés que l'on doit pas prendre à l'import :

                // ListeRupture
                propertyInfos.Remove(propertyInfos.Find(e => e.Name.Equals("ListeRupture")));

                // ListeImportAnomalie
                propertyInfos.Remove(propertyInfos.Find(e => e.Name.Equals("ListeImportAnomalie")));

                return propertyInfos;
            }
        }

        /// <summary>
        /// Méthode principale qui contrôle les valeurs et renvois une anomalie dans le cas contraire.
        /// </summary>
        /// <param name="importLigne">L'import ligne qui contient les colonnes à controler.</param>
        /// <returns>Nouvelle Ligne</returns>
        public BusinessResult<ImportLigneInfoStructurees> ControlerColonnes(ImportLigne importLigne, InterfaceDossier interfaceDossier, ImportDossier importDossier, List<TypeCol> listeTypeColonne)
        {
            ImportLigneInfoStructurees nouvelleLigne = null;
            // The line is created first so that its fresh ImportLigneId is the identifier passed
            // to every check below and stamped on every anomaly raised for this line.
            nouvelleLigne = CreerNouvelleLigneInfoStructuree(importLigne.NumeroLigneOrigine, interfaceDossier, importDossier);

            ImportValeurChamps valeurColonne;

            // The body below runs only when this new result reports success. The line object is
            // returned in either case.
            var result = new BusinessResult<ImportLigneInfoStructurees>();

            if (result.IsSuccess)
            {
                // On alimente ensuite l'objet ImportLigneInfoStructurees avec les valeurs des champs,
                // on a besoin de montrer LA valeur la plus propriété à la propriété associé de l'objet ImportLigneInfoStructurees

                // On alimente la map pour savoir de NomImportLigneInfoStructurees => ColonneValeurChamps
                UnifierFormatDate(importLigne.ListeColonneValeurChamps);
                // Besides grouping values by property name, this call evaluates each value's
                // formula through TraiterFormules. Every value with a typed column therefore has
                // its ResultatTraitement before DetermineValeurAUtiliser reads it. The date
                // formats were already unified by the call just before.
                AlimentationMapNomAttributValeurChamps(importLigne.ListeColonneValeurChamps);

                PropertyInfo p;
                // Walks the cached target properties in reflection order. A property with no
                // mapped column yields null and stays as created. When the chosen value has no
                // result, AlimenterInfoStructureesAvecAnomalies copies its anomalies instead of a
                // value.
                for (int propertyI = 0; propertyI < listeAttributsAlimentable.Count; propertyI++)
                {
                    p = listeAttributsAlimentable[propertyI];
                    // The dossier, import, line and domain identifiers passed here are stamped on
                    // every anomaly created while this property's values are checked.
                    valeurColonne = DetermineValeurAUtiliser(p,
                                                                    interfaceDossier.DossierId,
                                                                    importDossier.ImportDossierId,
                                                                    nouvelleLigne.ImportLigneId,
                                                                    interfaceDossier.DomaineId);

                    if (valeurColonne is object)
                    {
                        // The method fills one property on the same line object and returns it, so
                        // assigning it back keeps a single line accumulating all properties and
                        // anomalies.
                        nouvelleLigne = AlimenterInfoStructureesAvecAnomalies(valeurColonne, nouvelleLigne);
                    }
                }

                // On fait le controle et l'alimentation pour les cas spéciaux !
                nouvelleLigne = AlimenterInfoStructureesCasSpeciauxAvecAnomalies(importLigne.ListeColonneValeurChamps,
                                                                                      nouvelleLigne,
                                                                                      interfaceDossier.EstSupprLigneMontantsNuls.GetValueOrDefault(),
                                                                                      interfaceDossier.DossierId,
                                                                                      importDossier.ImportDossierId,
                                                                                      nouvelleLigne.ImportLigneId,
                                                                                      interfaceDossier.DomaineId,
                                                                                      listeTypeColonne);

                // On définit l'état de l'ImportLigneInfoStructurees
                nouvelleLigne.EtatLigne = DefinirEtatLigne(nouvelleLigne);
            }

            // Value is set even when the success branch was skipped. In that case the line only
            // holds the fields set when it was created.
            result.Value = nouvelleLigne;
            return result;
        }

        /// <summary>
        /// On unifie le format de la Date, pour mettre tous les formats en majuscules, la date de l'utilisateur est ecrite en minuscule "jj/mm/aaaa" à passer en format .net "dd/MM/yyyy"
        /// </summary>
        /// <param name="listeColonneValeurChamps">liste des colonnes valeurs champs</param>
        public void UnifierFormatDate(List<ImportValeurChamps> listeColonneValeurChamps)
        {
            // Rewrites the format of every date column in place. Example: jj/mm/aaaa is lowered,
            // then j becomes d, a becomes y and m becomes M, giving dd/MM/yyyy. Everything is
            // lowered first and every m turns into M, so running it again on dd/MM/yyyy gives the
            // same text. The shared columns can therefore go through it line after line.
            foreach (var c in listeColonneValeurChamps)
            {
                if (c.ColAssociee is object && c.ColAssociee.TypeCol is object)
                {
                    if (c.ColAssociee.TypeCol.TypeDonnee == TypeDonnee.Date_2)
                    {
                        if (EnumerableHelper.IsNullOrEmpty(c.ColAssociee.FormatDate))
                        {
                            c.ColAssociee.FormatDate = formatDateParDefaut;
                        }
                        else
                        {
                            var formatDateTravaille = c.ColAssociee.FormatDate.ToLower(CultureInfo.InvariantCulture);
                            formatDateTravaille = formatDateTravaille.Replace('j', 'd');
                            formatDateTravaille = formatDateTravaille.Replace('a', 'y');
                            formatDateTravaille = formatDateTravaille.Replace('m', 'M');

                            c.ColAssociee.FormatDate = formatDateTravaille;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remplie la map avec le nomImportLigneStructurees un étant une liste de ImportValeurChamps
        /// </summary>
        /// <param name="listeColonneValeurChamps">liste des colonnes valeurs champs</param>
        private void AlimentationMapNomAttributValeurChamps(List<ImportValeurChamps> listeColonneValeurChamps)
        {
            // The map is rebuilt for each line. Its key is the description registered for the
            // column type in EnumTypeColonneMethodes. That key must equal a property name of
            // ImportLigneInfoStructurees for DetermineValeurAUtiliser to use the values. Every
            // type in use needs an entry there and a non-null EnumColonne, because both the
            // description and the enum Value are read directly.
            mapNomAttributValeurChamps = new Dictionary<string, List<ImportValeurChamps>>();

            string nom;
            List<ImportValeurChamps> valeurListe;
            List<EnumDescription<EnumTypeColonne>> listeProprietesTypeColonne = EnumTypeColonneMethodes.EnumProprietesTypeColonne;

            foreach (ImportValeurChamps colonneValeur in listeColonneValeurChamps)
            {
                Collaboratif.Colonne colonne = colonneValeur.ColAssociee;
                if (colonne is object && colonne.TypeCol is object)
                {
                    // Ne faire la recherche qu'une par seule fois par type de colonne
                    if (!cacheEnumTypeColonneDecription.ContainsKey(colonne.TypeCol.EnumColonne.Value))
                    {
                        // First lookup for this type. Later values of the same type, on this line
                        // or any later one, read the cache instead.
                        string descriptionChamp = listeProprietesTypeColonne.Find(e => e.EnumValeur == colonne.TypeCol.EnumColonne).Description;
                        
                        cacheEnumTypeColonneDecription.Add(colonne.TypeCol.EnumColonne.Value, descriptionChamp);
                    }
                    nom = cacheEnumTypeColonneDecription[colonne.TypeCol.EnumColonne.Value];

                    // Several columns may share one target name. They are kept in file order here,
                    // and DetermineValeurAUtiliser later sorts them by OrdreConcatenation.
                    if (mapNomAttributValeurChamps.ContainsKey(nom))
                    {
                        mapNomAttributValeurChamps[nom].Add(colonneValeur);
                    }
                    else
                    {
                        valeurListe = new List<ImportValeurChamps>();
                        valeurListe.Add(colonneValeur);
                        mapNomAttributValeurChamps.Add(nom, valeurListe);
                    }
                    // The formula is evaluated during mapping. A $n reference therefore reads the
                    // raw value of the nth entry of the whole list, whether or not that entry has
                    // been mapped yet.
                    TraiterFormules(colonneValeur, listeColonneValeurChamps, colonneValeur.NumeroColonne);
                }
            }
        }

        /// <summary>
        /// Méthode qui détermine la valeur à utiliser dans le cas ou on a deux colonne qui peuvent ou non être renseigné, dans lequel cas on essaie de les concaténer, si l'on ne peut pas la première valeur trouvé est prise.
        /// </summary>
        /// <param name="propertyInfo">le nom de la proprièté</param>
        /// <returns>l'importValeurChamps à utiliser</returns>
        public ImportValeurChamps DetermineValeurAUtiliser(PropertyInfo propertyInfo, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            /// /!\ Attention il y a un ordre dans la priorisation des colonnes au niveau du traitement.
            ImportValeurChamps colonneValeurChampsResultat = null;
            // Values for one target property are processed in OrdreConcatenation order. A missing
            // order sorts first, because OrderBy puts null before any number. For a string
            // property, the first value with a result becomes the base and later ones are joined
            // onto it. When no value keeps a result, the last controlled value is returned so its
            // anomalies still reach the line. The method returns null only when the property has
            // no mapped column.
            ImportValeurChamps colonneValeurChamps = null;

            // A property whose name is not a key has no column on this line and gets null.
            if (mapNomAttributValeurChamps.ContainsKey(propertyInfo.Name))
            {
                //Définition de l'ordre de traitement des colonnes de la même nature
                List<ImportValeurChamps> listeColonneValeurChamps = mapNomAttributValeurChamps[propertyInfo.Name];
                int nombreColonneParNature = listeColonneValeurChamps.Count;
                if (nombreColonneParNature > 1)
                {
                    // OrderBy is stable, so columns with equal OrdreConcatenation keep the order
                    // in which they were mapped.
                    listeColonneValeurChamps = listeColonneValeurChamps.OrderBy(p => p.ColAssociee.OrdreConcatenation).ToList();
                }

                ImportValeurChamps colonneValeurChampsCourante;
                for (int cptColonne = 0; cptColonne < nombreColonneParNature; cptColonne++)
                {
                    colonneValeurChampsCourante = listeColonneValeurChamps[cptColonne];
                    // Each value is controlled against its own column type. That control truncates
                    // strings, normalises numbers or parses dates, and may set the result to null.
                    // The property type, not the column type, then chooses the branch. Only a
                    // string property concatenates; a decimal, date or bool property takes a value
                    // whole.
                    colonneValeurChamps = ControlerTypeColonne(colonneValeurChampsCourante, dossierId, importDossierId, ligneId, domaineId);

                    //traitement lié à la nature d'une colonne
                    //si ce n'est pas une chaine de caractère (ex. montant)

                    if (!typeof(string).IsAssignableFrom(propertyInfo.PropertyType))
                    {
                        if (colonneValeurChamps.ResultatTraitement is object)
                        {
                            // For a non-string property, each value that keeps a result replaces
                            // the previous choice. Example: two amount columns with orders 1 and 2
                            // holding 10 and 20 yield the value holding 20.
                            colonneValeurChampsResultat = colonneValeurChamps;
                        }
                    }
                    else
                    {
                        //si c'est une chaine de caractère comme la colonne libellé

                        //si un résultat a déjà été trouvé
                        if (colonneValeurChamps.ResultatTraitement is object)
                        {
                            //si on a rien trouvé avant
                            if (colonneValeurChampsResultat == null)
                            {
                                // The first value with a result is kept as the base object. The
                                // joins below therefore change that object's ResultatTraitement
                                // and gather the other values' anomalies onto it.
                                colonneValeurChampsResultat = colonneValeurChamps;
                            }
                            else    //si on avait déjà une valeur, alors on concatène le résultat.
                            {
                                //La concaténation des colonnes doit se faire dans l'ordre de l'OrdreConcatenation à la fois dans le cas où OrdreConcatenation est renseignée et dans le cas où il ne l'est pas
                                //L'ancien fonctionnement est la règle par défaut si aucun OrdreConcatenation n'est renseigné (ex pour Libellé un libellé et un complément de libellé doivent s'enchaîner)
                                //Le nouveau fonctionnement concatène dans l'ordre de l'OrdreConcatenation ce qui nous permet d'avoir un libellé de ligne composé à l'intérieur de 5 champs minimum et 11 maximum
                                if (colonneValeurChampsResultat.ColAssociee.OrdreConcatenation.GetValueOrDefault() == 0 && colonneValeurChamps.ColAssociee.OrdreConcatenation.GetValueOrDefault() == 0)
                                {
                                    //exemple : intitulé +complément avec des commentaires dans ces derniers champs de la ligne excel qui vont être placés dans les bons champs Hawaii
                                    colonneValeurChampsResultat.ResultatTraitement += colonneValeurChamps.ResultatTraitement;
                                }
                                //Cas où OrdreConcatenation est renseignée et celui de la colonneValeurChampsResultat est inférieur à celui de la colonneValeurChamps
                                else if (colonneValeurChampsResultat.ColAssociee.OrdreConcatenation < colonneValeurChamps.ColAssociee.OrdreConcatenation && colonneValeurChampsResultat.ColAssociee.OrdreConcatenation.HasValue && colonneValeurChamps.ColAssociee.OrdreConcatenation.HasValue)
                                {
                                    // Reached when both orders are set and the base comes first.
                                    // Example: base order 1 holding Facture and current order 2
                                    // holding 123 give Facture123. A comparison involving a
                                    // missing order is false, so such pairs never land here.
                                    colonneValeurChampsResultat.ResultatTraitement += colonneValeurChamps.ResultatTraitement;
                                }
                                //Dans tous les autres cas on concatène dans le sens inverse de ce qui est fait précédemment
                                else
                                {
                                    // Covers a missing order on one side, and equal or reversed
                                    // orders. Because missing orders sort first, a base without
                                    // order and a current value with order 3 end up here. Base B
                                    // and current A give AB, which puts the unordered text last.
                                    colonneValeurChampsResultat.ResultatTraitement = colonneValeurChamps.ResultatTraitement + colonneValeurChampsResultat.ResultatTraitement;
                                }

                                // Anomalies of the joined value move onto the base before the
                                // whole text is checked again. With a LongueurString of 10,
                                // Facture joined with 1234 gives Facture1234, which that check
                                // cuts to Facture123.
                                colonneValeurChampsResultat.ListeImportAnomalie.AddRange(colonneValeurChamps.ListeImportAnomalie);

                                //etant donné l'ordre dans lequel sont définit les colonnes, la valeur ResultatTraitement se retrouve dans un état
                                //ne correpondant pas à ce qu'on aimerait avoir une fois concaténé,
                                //comme par exemple les donnees de type text dont la longueur n'est pas respectée après la concatenation.
                                //Il faut donc que ResultatTraitement subisse de nouveau un controle pour attribuer la bonne anoamlie à la bonne colonne
                                ControlerTypeColonne(colonneValeurChampsResultat, dossierId, importDossierId, ligneId, domaineId);
                            }
                        }
                    }

                    //s'il y a plus d'une valeur alors leurs traitements respectifs doivent être attribué à colonneValeurChampsResultat
                    if (cptColonne == (nombreColonneParNature - 1))
                    {
                        if (colonneValeurChampsResultat == null)
                        {
                            colonneValeurChampsResultat = colonneValeurChamps;
                        }
                    }
                }
            }

            return colonneValeurChampsResultat;
        }

        /// <summary>
        /// Méthode qui va créer une nouvelle ligne d'import avec son état en normale.
        /// </summary>
        /// <param name="numeroLigneOrigine">Le numéro de la ligne dans le fichier importé.</param>
        /// <returns></returns>
        public ImportLigneInfoStructurees CreerNouvelleLigneInfoStructuree(int numeroLigneOrigine, InterfaceDossier interfaceDossier, ImportDossier importDossier)
        {
            // Every line starts in the Normale state with a new ImportLigneId, which its anomalies
            // later carry. It also copies the identifiers of the import and the dossier.
            var nouvelleLigne = new ImportLigneInfoStructurees();

            nouvelleLigne.EtatLigne = EtatLigne.Normale;
            nouvelleLigne.NumeroLigneOrigine = numeroLigneOrigine;
            nouvelleLigne.ImportLigneId = Guid.NewGuid();
            nouvelleLigne.ImportDossierId = importDossier.ImportDossierId;
            nouvelleLigne.DossierId = interfaceDossier.DossierId;
            nouvelleLigne.DomaineId = interfaceDossier.DomaineId;

            // For a Collaboratif_DUA interface, the journal code and piece date come from the
            // import dossier. A mapped column for either, handled later in the property loop, can
            // still overwrite them. AlimenterDatePiece keeps this date, since it only builds one
            // when none is set. InterfaceParametrage must not be null here.
            if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.Collaboratif_DUA)
            {
                nouvelleLigne.CodeJnl = importDossier.CodeJournal;
                nouvelleLigne.DatePiece = importDossier.BalanceDate;
            }

            return nouvelleLigne;
        }

        /// <summary>
        /// Alimente les informations de la ImportLigneInfoStructurees avec les anomalies à la clé
        /// IpaDescriptionAnomalie de nature ImportParamTypeCol
        /// </summary>
        /// <param name="colonneValeurChamps">La colonne valeurs dont on se sert pour l'alimentation.</param>
        /// <param name="infoStructurees">Les informations Structurees à alimenter.</param>
        /// <returns>L'objet ImportLigneInfoStructurees alimenté</returns>
        public ImportLigneInfoStructurees AlimenterInfoStructureesAvecAnomalies(ImportValeurChamps colonneValeurChamps, ImportLigneInfoStructurees infoStructurees)

        {
            // Writes one controlled value into the property matching its column type. Numeric
            // cases parse with the invariant culture, relying on ControlerTypeColonneNumerique
            // having rewritten the text with a dot separator. Date cases reparse with the column's
            // unified format. Types without a case leave the line untouched. A value's anomalies
            // are copied only when its result is null.
            if (colonneValeurChamps.ResultatTraitement is object)
            {
                switch (colonneValeurChamps.ColAssociee.TypeCol.EnumColonne)
                {
                    case EnumTypeColonne.CodeJournal_1:
                        infoStructurees.CodeJnl = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.DatePiece_33:
                        infoStructurees.DatePiece = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.NoPiece_2:
                        infoStructurees.NoPiece = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.NumeroDeCompte_3:
                        infoStructurees.Compte = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.LibelleMouvement_4:
                        infoStructurees.LibelleEcriture = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.LibelleCompteMouvement_5:
                        infoStructurees.LibelleMouvement = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.CodeTva_6:
                        infoStructurees.CodeTva = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.MontantDebit_41:
                        infoStructurees.MontantDebit = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.MontantCredit_42:
                        infoStructurees.MontantCredit = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.Lettrage_8:
                        infoStructurees.CodeLettrage = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.DateValidation_28:
                        infoStructurees.DateValidation = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.DateEcheance_15:
                        infoStructurees.DateEcheance = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.DeviseDate1_12:
                        infoStructurees.Date1 = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.DeviseDate2_13:
                        infoStructurees.Date2 = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.DatePointage_37:
                        infoStructurees.DatePointage = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.NoFiscal_29:
                        infoStructurees.NoFiscal = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.ModeReglement_27:
                        infoStructurees.ModeReglement = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.CodeDevise_25:
                        infoStructurees.CodeDevise = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.CodeDecoupe_10:
                        infoStructurees.Decoupe = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.Numero_22:
                        infoStructurees.Numero = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.LibelleCompteContrepartie_20:
                        infoStructurees.LibelleCptContrepartie = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.LibelleCompte_19:
                        infoStructurees.LibelleCpt = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.LibelleActivite_18:
                        infoStructurees.LibelleActivite = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.Justification_14:
                        infoStructurees.DocumentAssocie = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.CodeActivite_9:
                        infoStructurees.CodeActivite = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.MontantCreditDevise_48:
                        infoStructurees.MontantCreditDevise = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.MontantDebitDevise_47:
                        infoStructurees.MontantDebitDevise = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.CourseDevise_26:
                        infoStructurees.TauxChangeDevise = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.TauxTva_7:
                        infoStructurees.TauxTva = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.Quantite1_23:
                        infoStructurees.Qte1 = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.Quantite2_24:
                        infoStructurees.Qte2 = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.MontantTva_21:
                        infoStructurees.MontantTva = decimal.Parse(colonneValeurChamps.ResultatTraitement, CultureInfo.InvariantCulture);
                        break;

                    case EnumTypeColonne.EstPointage_30:
                        // bool.Parse reads the True or False text that ControlerTypeColonneBoolean
                        // gives a boolean column.
                        infoStructurees.EstPointage = bool.Parse(colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.CompteContrepartie_11:
                        infoStructurees.CptContrepartie = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.DateFacture_16:
                        infoStructurees.DateFacture = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);
                        break;

                    case EnumTypeColonne.NumeroFacture_17:
                        infoStructurees.NoFacture = colonneValeurChamps.ResultatTraitement;
                        break;

                    case EnumTypeColonne.IndicateurCompteCentralisateur_32:
                        // Compared with the text True, so any other result, including the False of
                        // a boolean column, leaves the line non-centralising.
                        infoStructurees.EstCentralisateur = colonneValeurChamps.ResultatTraitement.Equals(true.ToString());
                        break;

                    case EnumTypeColonne.CompteCentralisateur_31:

                        // A blank centralising account is ignored and TypeCptCorrespondanceId
                        // stays unset. A non-blank one also marks the correspondence as an
                        // auxiliary account.
                        if (string.IsNullOrWhiteSpace(colonneValeurChamps.ResultatTraitement))
                        {
                            break;
                        }

                        infoStructurees.CptCentralisateur = colonneValeurChamps.ResultatTraitement;
                        infoStructurees.TypeCptCorrespondanceId = TypeCompte.Auxiliaire;

                        break;
                }
            }
            else
            {
                // A blank debit or credit cell is expected when the other side holds the amount.
                // Its anomalies are therefore dropped instead of being copied to the line; the
                // currency pair below follows the same rule.
                if (colonneValeurChamps.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebit_41 || colonneValeurChamps.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantCredit_42)
                {
                    if (string.IsNullOrWhiteSpace(colonneValeurChamps.ValeurBrute))
                    {
                        return infoStructurees;
                    }
                }

                if (colonneValeurChamps.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantDebitDevise_47 || colonneValeurChamps.ColAssociee.TypeCol.EnumColonne == EnumTypeColonne.MontantCreditDevise_48)
                {
                    if (string.IsNullOrWhiteSpace(colonneValeurChamps.ValeurBrute))
                    {
                        return infoStructurees;
                    }
                }

                // Every other value without a result passes its anomalies on. Their severities
                // later decide the line state in DefinirEtatLigne.
                infoStructurees.ListeImportAnomalie.AddRange(colonneValeurChamps.ListeImportAnomalie);
            }

            return infoStructurees;
        }

        /// <summary>
        /// Alimente les informations de la ImportLigneInfoStructurees avec les anomalies à la clé
        /// IpaDescriptionAnomalie de nature ImportParamCasSpecial
        /// </summary>
        /// <param name="listeColonneValeur">La liste des colonnes valeurs dont on se sert pour l'alimentation.</param>
        /// <param name="infoStructurees">L'objet ImportLigneInfoStructurees à alimenter.</param>
        /// <param name="estSupprimerMontantsNuls">Est supprimer montants débit ou crédit nulls</param>
        /// <returns>L'objet ImportLigneInfoStructurees alimenté</returns>
        public ImportLigneInfoStructurees AlimenterInfoStructureesCasSpeciauxAvecAnomalies(List<ImportValeurChamps> listeColonneValeur, ImportLigneInfoStructurees infoStructurees, bool estSupprimerMontantsNuls, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId, List<TypeCol> listeTypeColonne)
        {
            //Date Piece
            infoStructurees = AlimenterDatePiece(infoStructurees, listeTypeColonne);

            //Date Pointage
            infoStructurees = AlimenterDatePointage(infoStructurees, listeTypeColonne);

            //Montant Débit / Crédit dans une seule colonne //à voir pour faire passer les colonnes Montant Débit et Montant Crédit (qui retourne 1 per ligne) par la methode de modification de débit / crédit pour avoir que le résultat obtenu en sortie
            infoStructurees = AlimenterMontantDebitMontantCredit(infoStructurees, dossierId, importDossierId, ligneId, domaineId);

            //SUPPRESSION des lignes à zéro, et création d'une anomalie

            if (estSupprimerMontantsNuls && DecimalHelper.IsNullOrEmpty(infoStructurees.MontantDebit) && DecimalHelper.IsNullOrEmpty(infoStructurees.MontantCredit) && DecimalHelper.IsNullOrEmpty(infoStructurees.Qte1) && DecimalHelper.IsNullOrEmpty(infoStructurees.Qte2))
            {
                // The order of these special cases matters. The piece date is rebuilt before the
                // pointing date, whose default depends on it. The zero check comes after debit and
                // credit have been derived from flag or signed columns. The auxiliary account runs
                // last so it overrides Compte and LibelleCpt. The anomaly added here is Critique,
                // which makes DefinirEtatLigne reject the line.
                infoStructurees.ListeImportAnomalie.Add(ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(infoStructurees, AnomalieGravite.Critique, string.Empty, DescriptionAnomalie.Ligne_supprimée_car_montants_nuls, string.Empty));
            }

            //Montant Débit Devise / Crédit Devise dans la ligne
            infoStructurees = AlimenterMontantDebitDeviseMontantCreditDevise(infoStructurees, dossierId, importDossierId, ligneId, domaineId);

            //Alimentation des libellés multiples

            //Ligne LibelleEcriture
            infoStructurees = AlimenterLibelleSpecifiques(infoStructurees, listeColonneValeur);

            //Compte Auxiliaire
            infoStructurees = AlimenterCptAuxiliaire(infoStructurees);

            // Currency amounts and labels are set only after the zero check, so they never stop a
            // line with empty debit, credit and quantities from being flagged when suppression is
            // enabled.
            return infoStructurees;
        }

        /// <summary>
        /// Déterminer le compte auxiliaire en tenant en compte l'ordre de priorité, le compte auxiliaire est prioritaire que l'intitulé du compte auxiliaire
        /// </summary>
        /// <param name="infoStructurees">Objet d'importation.</param>
        /// <returns>L'objet ImportLigneInfoStructurees alimenté.</returns>
        private ImportLigneInfoStructurees AlimenterCptAuxiliaire(ImportLigneInfoStructurees infoStructurees)
        {
            // Compte auxiliaire
            if (EnumerableHelper.IsEmpty(listeColonneValeurNatureCompteAuxiliaire) is false)
            {
                // Each auxiliary value is controlled again on its own, then every non-blank result
                // overwrites Compte. With several columns, the last non-blank one wins over the
                // account set in the property loop. The return value is discarded because the
                // control changes the value in place.
                foreach (ImportValeurChamps colonneValeurChamps in listeColonneValeurNatureCompteAuxiliaire)
                {
                    _ = ControlerTypeColonne(colonneValeurChamps, infoStructurees.DossierId, infoStructurees.ImportDossierId, infoStructurees.ImportLigneId, infoStructurees.DomaineId);
                    if (string.IsNullOrWhiteSpace(colonneValeurChamps.ResultatTraitement) is false)
                    {
                        infoStructurees.Compte = colonneValeurChamps.ResultatTraitement;
                    }
                }
            }

            // Libellé du compte auxiliaire
            if (EnumerableHelper.IsEmpty(listeColonneValeurNatureLibCompteAuxiliaire) is false)
            {
                // Same rule for the auxiliary label. A non-blank one replaces LibelleCpt,
                // including any label parts joined onto it just before.
                foreach (ImportValeurChamps colonneValeurChamps in listeColonneValeurNatureLibCompteAuxiliaire)
                {
                    _ = ControlerTypeColonne(colonneValeurChamps, infoStructurees.DossierId, infoStructurees.ImportDossierId, infoStructurees.ImportLigneId, infoStructurees.DomaineId);
                    if (string.IsNullOrWhiteSpace(colonneValeurChamps.ResultatTraitement) is false)
                    {
                        infoStructurees.LibelleCpt = colonneValeurChamps.ResultatTraitement;
                    }
                }
            }

            return infoStructurees;
        }

        /// <summary>
        /// Cette méthode permet le traitement des Libellés Spécifiques
        /// </summary>
        /// <param name="infoStructurees">Objet d'importation.</param>
        /// <param name="listeChamps">Liste des valeurs des champs.</param>
        /// <returns>L'objet ImportLigneInfoStructurees alimenté.</returns>
        private ImportLigneInfoStructurees AlimenterLibelleSpecifiques(ImportLigneInfoStructurees infoStructurees, List<ImportValeurChamps> listeChamps)
        {
            ///Libellé écriture
            infoStructurees.LibelleEcriture = AlimenterLibelleMultiple(infoStructurees.LibelleEcriture, infoStructurees, listeChamps, listeColonneValeurNatureLibEcrCptContrepartie, EnumTypeColonne.LibelleEcritureCptContrepartie_52);
            // Label parts are applied in a fixed order: 52, 53, 54, then 57, each list to two
            // properties. LibelleEcriture ends as its own text followed by parts 52, 53 and 57.
            // LibelleMouvement gets parts 53 and 54, LibelleCpt parts 54 and 57, and
            // LibelleCptContrepartie part 52. Each step is truncated to the length of that part's
            // own column type, not the target's.
            infoStructurees.LibelleCptContrepartie = AlimenterLibelleMultiple(infoStructurees.LibelleCptContrepartie, infoStructurees, listeChamps, listeColonneValeurNatureLibEcrCptContrepartie, EnumTypeColonne.LibelleEcritureCptContrepartie_52);

            infoStructurees.LibelleEcriture = AlimenterLibelleMultiple(infoStructurees.LibelleEcriture, infoStructurees, listeChamps, listeColonneValeurNatureLibelleEcrMvt, EnumTypeColonne.LibelleEcritureMouvement_53);
            infoStructurees.LibelleMouvement = AlimenterLibelleMultiple(infoStructurees.LibelleMouvement, infoStructurees, listeChamps, listeColonneValeurNatureLibelleEcrMvt, EnumTypeColonne.LibelleEcritureMouvement_53);

            infoStructurees.LibelleMouvement = AlimenterLibelleMultiple(infoStructurees.LibelleMouvement, infoStructurees, listeChamps, listeColonneValeurNatureLibelleMvtCompte, EnumTypeColonne.LibelleMouvementCompte_54);
            infoStructurees.LibelleCpt = AlimenterLibelleMultiple(infoStructurees.LibelleCpt, infoStructurees, listeChamps, listeColonneValeurNatureLibelleMvtCompte, EnumTypeColonne.LibelleMouvementCompte_54);

            infoStructurees.LibelleEcriture = AlimenterLibelleMultiple(infoStructurees.LibelleEcriture, infoStructurees, listeChamps, listeColonneValeurNatureLibelleEcrCompte, EnumTypeColonne.LibelleEcritureCompte_57);
            infoStructurees.LibelleCpt = AlimenterLibelleMultiple(infoStructurees.LibelleCpt, infoStructurees, listeChamps, listeColonneValeurNatureLibelleEcrCompte, EnumTypeColonne.LibelleEcritureCompte_57);

            return infoStructurees;
        }

        /// <summary>
        /// Méthode permetttant l'alimentation des différents types de libellé, quelque soit le type de leur colonne
        /// </summary>
        /// <param name="valeurLibelle">champ de la valeur à alimenter</param>
        /// <param name="infoStructurees">ligne des informations de l'import</param>
        /// <param name="listeChamps">liste des colonnes et valeurs</param>
        /// <param name="listeChampsLibelle">listes concernées par l'alimentation</param>
        /// <param name="typeColonne">typeColonne de L'inforamtion structurée</param>
        /// <returns>l'informationStructurée mise à jour</returns>
        private string AlimenterLibelleMultiple(string valeurLibelle, ImportLigneInfoStructurees infoStructurees, List<ImportValeurChamps> listeChamps, List<ImportValeurChamps> listeChampsLibelle, EnumTypeColonne typeColonne)
        {
            // Returns the target label unchanged when this part list is empty. Otherwise it
            // appends every part that has a result, in list order, starting from the first part
            // when the target is null. Example: target Vente, parts Client and null, with a part
            // column limited to 8 characters, gives VenteCli.
            var valeurLibelleTraitee = valeurLibelle;

            if (listeChampsLibelle.Count != 0)
            {
                // The joined text is checked through the first value of this part type in the
                // whole line, and that value is used without a null check. This holds whenever the
                // part lists were filled from this line's values. Every value with a column also
                // needs a TypeCol for this predicate.
                ImportValeurChamps colonneValeurChampsTypeColonne = listeChamps.FirstOrDefault(champ => champ.ColAssociee is object &&
                                                                                                        champ.ColAssociee.TypeCol.EnumColonne == typeColonne);
                // Cache
                string save = colonneValeurChampsTypeColonne.ResultatTraitement;

                // On met dans le ResultatTraitement la différence entre l'ancienne possible à ré-récupérer et la nouvelle.
                // La vraie valeur du ResultatTraitement reste non traitée.
                foreach (ImportValeurChamps libelle in listeChampsLibelle.Where(v => v.ResultatTraitement is object))
                {
                    valeurLibelleTraitee = valeurLibelleTraitee == null ? libelle.ResultatTraitement : valeurLibelleTraitee + libelle.ResultatTraitement;
                }
                // That value is only borrowed as a carrier for the control. Its own result was
                // saved and is written back after the truncated text has been read. Without the
                // restore, the next call on the same part list, which contains this very value,
                // would append the whole joined label instead of the part.
                colonneValeurChampsTypeColonne.ResultatTraitement = valeurLibelleTraitee;
                ControlerTypeColonne(colonneValeurChampsTypeColonne, infoStructurees.DossierId, infoStructurees.ImportDossierId, infoStructurees.ImportLigneId, infoStructurees.DomaineId);

                valeurLibelleTraitee = colonneValeurChampsTypeColonne.ResultatTraitement;

                // Remettre la valeur originelle
                colonneValeurChampsTypeColonne.ResultatTraitement = save;
            }

            return valeurLibelleTraitee;
        }

        /// <summary>
        /// Traiter et Controler la date à partir de ses 3 parties Jour(ImportParamTypeCol.DATE_03), Mois(ImportParamTypeCol.DATE_04), Année(ImportParamTypeCol.DATE_05)
        /// </summary>
        /// <param name="infoStructurees">objet d'importation.</param>
        /// <param name="listeJourDate">liste des noms des types colonnes pour le jour de la date</param>
        /// <param name="listeMoisDate">liste des noms des types colonnes pour le mois de la date</param>
        /// <param name="listeAnneeDate">liste des noms des types colonnes pour l'année de la date</param>
        /// <param name="typeColDate">type colonne final de la date (type de la date complète)</param>
        /// <returns>la ImportLigneInfoStructurees alimentée</returns>
        private ImportValeurChamps TraiterEtControlerDate(ImportLigneInfoStructurees infoStructurees, List<ImportValeurChamps> listeJourDate, List<ImportValeurChamps> listeMoisDate, List<ImportValeurChamps> listeAnneeDate, TypeCol typeColDate)
        {
            // Assembles a dd/MM/yyyy text from separate day, month and year parts and checks it as
            // a date of typeColDate. Anomalies raised while checking each part are collected and
            // appended to the date's own. Returns null when none of the three part lists has a
            // value, so the caller leaves the date unset. typeColDate must be non-null whenever
            // parts exist, as the date check reads its TypeDonnee.
            List<ImportDossierLigneAnomalie> listeAnomalieAAssigner = new List<ImportDossierLigneAnomalie>();

            ImportValeurChamps colonneValeurChampsDate = null;
            if (listeJourDate.Count != 0 || listeMoisDate.Count != 0 || listeAnneeDate.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsJour = ControlerValeurChamp(listeJourDate, infoStructurees, listeAnomalieAAssigner);
                ImportValeurChamps colonneValeurChampsMois = ControlerValeurChamp(listeMoisDate, infoStructurees, listeAnomalieAAssigner);
                ImportValeurChamps colonneValeurChampsAnnee = ControlerValeurChamp(listeAnneeDate, infoStructurees, listeAnomalieAAssigner);

                string resultatTraitement = string.Empty;
                // A valid day part is used as is. With no valid day but a valid month and year,
                // the day defaults to the last day of that month: month 02 and year 2024 give
                // 29/02/2024, and month 04 gives 30. A month outside 1 to 12 leaves the day empty,
                // so the final parse fails.
                if (colonneValeurChampsJour?.ResultatTraitement is object)
                {
                    resultatTraitement = colonneValeurChampsJour.ResultatTraitement;
                }
                else if (colonneValeurChampsAnnee?.ResultatTraitement is object && colonneValeurChampsMois?.ResultatTraitement is object)
                {
                    //Convertir string en int
                    int complexMonth = int.Parse(colonneValeurChampsMois.ResultatTraitement, CultureInfo.InvariantCulture);

                    //Si le format du mois ne correpond pas 1....12
                    if (complexMonth >= 1 && complexMonth <= 12)
                    {
                        //Calcul dynamique du nombre de jours le mois et l'année
                        int jours = DateTime.DaysInMonth(int.Parse(colonneValeurChampsAnnee.ResultatTraitement, CultureInfo.InvariantCulture), complexMonth);

                        //Convertir int en string
                        string cjours = jours.ToString(CultureInfo.InvariantCulture);

                        //premier jour = nombre de jour
                        resultatTraitement = cjours;
                    }
                }
                else
                {
                    // With no usable day and no valid month and year pair, the raw day or the
                    // placeholder JJ is used. Like MM and AAAA below, a placeholder makes the
                    // parse fail. The date check then raises an anomaly, Critique when the date
                    // column is mandatory, instead of silently inventing a date.
                    resultatTraitement = string.IsNullOrWhiteSpace(colonneValeurChampsJour?.ValeurBrute) ? "JJ" : colonneValeurChampsJour.ValeurBrute;
                }
                //Si mois est Valide
                if (colonneValeurChampsMois?.ResultatTraitement is object)
                {
                    resultatTraitement = resultatTraitement + "/" + colonneValeurChampsMois?.ResultatTraitement;
                }
                else
                {
                    //Mois est vide ou absent
                    resultatTraitement = resultatTraitement + "/" + (string.IsNullOrWhiteSpace(colonneValeurChampsMois?.ValeurBrute) ? "MM" : colonneValeurChampsMois.ValeurBrute);
                }
                //Si l'année est valide
                if (colonneValeurChampsAnnee?.ResultatTraitement is object)
                {
                    resultatTraitement = resultatTraitement + "/" + colonneValeurChampsAnnee?.ResultatTraitement;
                }
                else
                {
                    //Année est vide ou absente
                    resultatTraitement = resultatTraitement + "/" + (string.IsNullOrWhiteSpace(colonneValeurChampsAnnee?.ValeurBrute) ? "AAAA" : colonneValeurChampsAnnee.ValeurBrute);
                }
                // The synthetic value carries the date column type and the fixed dd/MM/yyyy
                // pattern, which matches the order and two-digit padding of the parts assembled
                // above.
                colonneValeurChampsDate = new ImportValeurChamps() { ColAssociee = new Collaboratif.Colonne() { TypeCol = typeColDate, FormatDate = "dd/MM/yyyy" }, ValeurBrute = resultatTraitement, ResultatTraitement = resultatTraitement };
            }
            if (colonneValeurChampsDate is object)
            {
                colonneValeurChampsDate = ControlerTypeColonneDate(colonneValeurChampsDate, infoStructurees.DossierId, infoStructurees.ImportDossierId, infoStructurees.ImportLigneId, infoStructurees.DomaineId);
                // Part anomalies are added after the date check, so the returned value carries
                // both. AlimenterDatePiece and AlimenterDatePointage then copy them all to the
                // line.
                colonneValeurChampsDate.ListeImportAnomalie.AddRange(listeAnomalieAAssigner);
            }
            return colonneValeurChampsDate;
        }

        /// <summary>
        /// Picks one value for a date part through RecupereValeurAUtiliser with the numeric check,
        /// which for day, month and year types keeps only digits. It then runs the full control to
        /// pad or trim the part and check its bounds. All anomalies the chosen value holds,
        /// including earlier ones, are added to the shared list.
        /// </summary>
        private ImportValeurChamps ControlerValeurChamp(List<ImportValeurChamps> listePartieDate, ImportLigneInfoStructurees infoStructurees, List<ImportDossierLigneAnomalie> listeAnomalieAAssigner)
        {
            ImportValeurChamps colonneValeurChampsPartieDate = RecupereValeurAUtiliser(listePartieDate, TypeDonnee.Numeric_5, infoStructurees.DossierId, infoStructurees.ImportDossierId, infoStructurees.ImportLigneId, infoStructurees.DomaineId);
            if (colonneValeurChampsPartieDate is object)
            {
                colonneValeurChampsPartieDate = ControlerTypeColonne(colonneValeurChampsPartieDate, infoStructurees.DossierId, infoStructurees.ImportDossierId, infoStructurees.ImportLigneId, infoStructurees.DomaineId);
                listeAnomalieAAssigner.AddRange(colonneValeurChampsPartieDate.ListeImportAnomalie);
            }
            return colonneValeurChampsPartieDate;
        }

        /// <summary>
        /// Méthode permettant de calculer la date de pieceDate à partir des différents champs de la date de la piece Date("Jour", "Date.Mois","Date.Annee" )
        /// </summary>
        /// <param name="infoStructurees">objet d'importation.</param>
        /// <param name="listeTypeColonne">Liste type colonne</param>
        /// <returns>la ImportLigneInfoStructurees alimentée</returns>
        private ImportLigneInfoStructurees AlimenterDatePiece(ImportLigneInfoStructurees infoStructurees, List<TypeCol> listeTypeColonne)
        {
            // Runs only when neither a column nor the import dossier has already set the piece
            // date.
            if (!infoStructurees.DatePiece.HasValue)
            {
                TypeCol datePieceTypeCol = listeTypeColonne.FirstOrDefault(c => c.EnumColonne == EnumTypeColonne.DatePiece_33);
                // The three part lists are filled by StockerImportValeurChampsSpecifiques. If it
                // was not called for this line, they still hold the previous line's values, or
                // nothing on a new instance.
                ImportValeurChamps colonneValeurChampsDate = TraiterEtControlerDate(infoStructurees, listeColonneValeurNatureJourPiece, listeColonneValeurNatureMoisPiece, listeColonneValeurNatureAnneePiece, datePieceTypeCol);

                if (colonneValeurChampsDate?.ResultatTraitement is object)
                {
                    // Once the parts form a valid date, anomalies recorded under the field name
                    // DatePiece_33 no longer apply and are removed before the date is set.
                    infoStructurees.ListeImportAnomalie.RemoveAll(a => a.Champ.Equals(EnumTypeColonne.DatePiece_33.ToString()));

                    infoStructurees.DatePiece = ParserDate(colonneValeurChampsDate.ColAssociee.FormatDate, colonneValeurChampsDate.ResultatTraitement);
                }

                if (colonneValeurChampsDate?.ListeImportAnomalie is object)
                {
                    infoStructurees.ListeImportAnomalie.AddRange(colonneValeurChampsDate.ListeImportAnomalie);
                }
            }

            // Copied in every case, whether the date came from a column, the import dossier or the
            // parts, and even when it stays null.
            infoStructurees.DatePieceOrigine = infoStructurees.DatePiece;

            return infoStructurees;
        }

        /// <summary>
        /// Méthode permettant de calculer la date de Pointage.
        /// </summary>
        /// <param name="infoStructurees">objet d'importation.</param>
        /// <param name="listeTypeColonne">Liste type colonne.</param>
        /// <returns>la ImportLigneInfoStructurees alimentée.</returns>
        private ImportLigneInfoStructurees AlimenterDatePointage(ImportLigneInfoStructurees infoStructurees, List<TypeCol> listeTypeColonne)
        {
            // Same construction as the piece date, except that earlier anomalies are not removed
            // when the parts succeed.
            if (!infoStructurees.DatePointage.HasValue)
            {
                TypeCol datePointageTypeCol = listeTypeColonne.FirstOrDefault(c => c.EnumColonne == EnumTypeColonne.DatePointage_37);
                ImportValeurChamps colonneValeurChampsDate = TraiterEtControlerDate(infoStructurees, listeColonneValeurNatureJourPointage, listeColonneValeurNatureMoisPointage, listeColonneValeurNatureAnneePointage, datePointageTypeCol);

                if (colonneValeurChampsDate?.ResultatTraitement is object)
                {
                    infoStructurees.DatePointage = ParserDate(colonneValeurChampsDate.ColAssociee.FormatDate, colonneValeurChampsDate.ResultatTraitement);
                }

                if (colonneValeurChampsDate?.ListeImportAnomalie is object)
                {
                    infoStructurees.ListeImportAnomalie.AddRange(colonneValeurChampsDate.ListeImportAnomalie);
                }

                //Règle métier : si pointage = true et aucune date de pointage alors date pointage = fin du mois de la date piece
                if (infoStructurees.EstPointage)
                {
                    // Example of the default: piece date 14/03/2024 with pointing set and no
                    // pointing date gives 31/03/2024. With no piece date, the pointing date stays
                    // empty.
                    if (!infoStructurees.DatePointage.HasValue && infoStructurees.DatePiece.HasValue)
                    {
                        infoStructurees.DatePointage = new DateTime(infoStructurees.DatePiece.Value.Year, infoStructurees.DatePiece.Value.Month, DateTime.DaysInMonth(infoStructurees.DatePiece.Value.Year, infoStructurees.DatePiece.Value.Month));
                    }
                }
            }

            return infoStructurees;
        }

        /// <summary>
        /// Scans a list of same-type values and runs the requested check on those that have a
        /// result: numeric, date, or boolean for any other type. The last value whose check leaves
        /// a result wins. If none does, the method returns the last value that was checked, so its
        /// anomalies are kept. It returns null when no value in the list had a result at all.
        /// </summary>
        private static ImportValeurChamps RecupereValeurAUtiliser(List<ImportValeurChamps> listeColonneNatureSpecifique, TypeDonnee typeControle, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            ImportValeurChamps colonneTemp = null;
            ImportValeurChamps colonneResultat = null;

            //d'abord traiter la priorité des colonnes (colonnes de poids faible et fort) avant de concaténer
            if (listeColonneNatureSpecifique.Count != 0)
            {
                for (int colonneCpt = 0; colonneCpt < listeColonneNatureSpecifique.Count; colonneCpt++)
                {
                    ImportValeurChamps colonneCourante = listeColonneNatureSpecifique[colonneCpt];

                    if (colonneCourante.ResultatTraitement is object)
                    {
                        if (TypeDonnee.Numeric_5 == typeControle)
                        {
                            colonneTemp = ControlerTypeColonneNumerique(colonneCourante, dossierId, importDossierId, ligneId, domaineId);
                        }
                        else if (TypeDonnee.Date_2 == typeControle)
                        {
                            colonneTemp = ControlerTypeColonneDate(colonneCourante, dossierId, importDossierId, ligneId, domaineId);
                        }
                        else
                        {
                            colonneTemp = ControlerTypeColonneBoolean(colonneCourante);
                        }
                    }

                    if (colonneTemp is object)
                    {
                        // Example: numeric values 12.50, abc and 3 give the value holding 3.
                        // Values x then null give x's checked value, now with a null result and an
                        // anomaly.
                        colonneResultat = colonneTemp.ResultatTraitement == null ? colonneResultat : colonneTemp;
                    }

                    if (colonneCpt == (listeColonneNatureSpecifique.Count - 1) && colonneResultat == null)
                    {
                        colonneResultat = colonneTemp;
                    }
                }
            }
            return colonneResultat;
        }

        /// <summary>
        /// Chooses one amount layout from which lists have values, in this priority: separate debit
        /// and credit columns, flag plus single amount, amount where a negative means credit,
        /// amount where a negative means debit. Only the first matching layout is applied. The
        /// anomalies of the value chosen last within it are copied to the line.
        /// </summary>
        [Obsolete("A vérifier. Suppose que Montant Débit et Montant Crédit est dans deux colonnes différentes")]
        private ImportLigneInfoStructurees AlimenterMontantDebitMontantCredit(ImportLigneInfoStructurees infoStructurees, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            ImportValeurChamps colonneValeurChamps = null;

            // Both lists need entries. A file with only a debit column falls through to the other
            // layouts, and with none of them configured the amounts from the property loop stay as
            // they are.
            if (listeColonneValeurNatureMontantDebit.Count != 0 && listeColonneValeurNatureMontantCredit.Count != 0)
            {
                // In this layout the values are not checked again. The last value of each list
                // that already has a result is parsed directly. When both sides are found, the
                // credit value's anomalies are the ones reported.
                ImportValeurChamps colonneValeurChampsMontantDebit = listeColonneValeurNatureMontantDebit.LastOrDefault(champ => champ.ResultatTraitement is object);
                if (colonneValeurChampsMontantDebit is object)
                {
                    if (colonneValeurChampsMontantDebit.ResultatTraitement is object)
                    {
                        infoStructurees.MontantDebit = decimal.Parse(colonneValeurChampsMontantDebit.ResultatTraitement, CultureInfo.InvariantCulture);
                    }
                    colonneValeurChamps = colonneValeurChampsMontantDebit;
                }

                ImportValeurChamps colonneValeurChampsMontantCredit = listeColonneValeurNatureMontantCredit.Where(champ => champ.ResultatTraitement is object).LastOrDefault();
                if (colonneValeurChampsMontantCredit is object)
                {
                    if (colonneValeurChampsMontantCredit.ResultatTraitement is object)
                    {
                        infoStructurees.MontantCredit = decimal.Parse(colonneValeurChampsMontantCredit.ResultatTraitement, CultureInfo.InvariantCulture);
                    }
                    colonneValeurChamps = colonneValeurChampsMontantCredit;
                }
            }
            else if (listeColonneValeurNatureFlagDebitCredit.Count != 0 && listeColonneValeurNatureMontant.Count != 0)
            {
                // Both returned values are read directly, so each of these two lists needs at
                // least one value with a result. A flag result of True puts the amount on credit
                // and clears debit; any other result puts it on debit. Example: FlagIndicateurVrai
                // C, flag C and amount 150,00 give MontantCredit 150.00.
                ImportValeurChamps colonneValeurChampsFlagDebitCredit = RecupereValeurAUtiliser(listeColonneValeurNatureFlagDebitCredit, TypeDonnee.Boolean_1, dossierId, importDossierId, ligneId, domaineId);
                ImportValeurChamps colonneValeurChampsMontant = RecupereValeurAUtiliser(listeColonneValeurNatureMontant, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);

                colonneValeurChamps = colonneValeurChampsMontant;

                decimal? montant = null;

                // When the amount value has no usable result, montant stays null and both sides
                // end up null.
                if (colonneValeurChampsMontant.ResultatTraitement is object)
                {
                    montant = decimal.Parse(colonneValeurChampsMontant.ResultatTraitement, CultureInfo.InvariantCulture);
                }

                if (colonneValeurChampsFlagDebitCredit.ResultatTraitement.Equals(bool.TrueString))
                {
                    infoStructurees.MontantCredit = montant;
                    infoStructurees.MontantDebit = null;
                }
                else
                {
                    infoStructurees.MontantCredit = null;
                    infoStructurees.MontantDebit = montant;
                }
            }
            else if (listeColonneValeurNatureMontantDebitPos.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsMontantDebitPos = RecupereValeurAUtiliser(listeColonneValeurNatureMontantDebitPos, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);
                colonneValeurChamps = colonneValeurChampsMontantDebitPos;
                MaJDebitPositif(infoStructurees, colonneValeurChampsMontantDebitPos);
            }
            else if (listeColonneValeurNatureMontantDebitNeg.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsMontantDebitNeg = RecupereValeurAUtiliser(listeColonneValeurNatureMontantDebitNeg, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);
                colonneValeurChamps = colonneValeurChampsMontantDebitNeg;
                MajDebitNegatif(infoStructurees, colonneValeurChampsMontantDebitNeg);
            }

            if (colonneValeurChamps is object)
            {
                infoStructurees.ListeImportAnomalie.AddRange(colonneValeurChamps.ListeImportAnomalie);
            }

            return infoStructurees;
        }

        /// <summary>
        /// A negative amount becomes a credit of its absolute value, and zero or more becomes a
        /// debit. So -42.10 gives credit 42.10, 42.10 gives debit 42.10 and 0 gives debit 0. A VAT
        /// amount already set by the property loop is made positive too. Nothing changes when the
        /// result is null.
        /// </summary>
        private static void MaJDebitPositif(ImportLigneInfoStructurees infoStructurees, ImportValeurChamps montantDebitPos)
        {
            if (montantDebitPos.ResultatTraitement is object)
            {
                decimal montantLu = decimal.Parse(montantDebitPos.ResultatTraitement, CultureInfo.InvariantCulture);

                if (montantLu < 0)
                {
                    infoStructurees.MontantCredit = System.Math.Abs(montantLu);
                    infoStructurees.MontantDebit = null;
                }
                else
                {
                    infoStructurees.MontantCredit = null;
                    infoStructurees.MontantDebit = System.Math.Abs(montantLu);
                }

                if (infoStructurees.MontantTva is object)
                {
                    infoStructurees.MontantTva = System.Math.Abs((decimal)infoStructurees.MontantTva);
                }
            }
        }

        /// <summary>
        /// Mirror of MaJDebitPositif: -42.10 gives debit 42.10, 42.10 gives credit 42.10 and 0
        /// gives credit 0. The VAT amount is made positive in the same way.
        /// </summary>
        private static void MajDebitNegatif(ImportLigneInfoStructurees infoStructurees, ImportValeurChamps montantDebitNeg)
        {
            if (montantDebitNeg.ResultatTraitement is object)
            {
                decimal montantLu = decimal.Parse(montantDebitNeg.ResultatTraitement, CultureInfo.InvariantCulture);

                if (montantLu < 0)
                {
                    infoStructurees.MontantCredit = null;
                    infoStructurees.MontantDebit = System.Math.Abs(montantLu);
                }
                else
                {
                    infoStructurees.MontantCredit = System.Math.Abs(montantLu);
                    infoStructurees.MontantDebit = null;
                }

                if (infoStructurees.MontantTva is object)
                {
                    infoStructurees.MontantTva = System.Math.Abs((decimal)infoStructurees.MontantTva);
                }
            }
        }

        /// <summary>
        /// Same priority between layouts as AlimenterMontantDebitMontantCredit, applied to currency
        /// amounts. Two differences: the separate debit and credit values are picked and checked
        /// through RecupereValeurAUtiliser, and the flag layout assigns only when the flag result
        /// is exactly True or False. Any other flag text leaves both currency amounts as they were.
        /// </summary>
        private ImportLigneInfoStructurees AlimenterMontantDebitDeviseMontantCreditDevise(ImportLigneInfoStructurees infoStructurees, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            ImportValeurChamps colonneValeurChamps = null;

            if (listeColonneValeurNatureMontantDebitDevise.Count != 0 && listeColonneValeurNatureMontantCreditDevise.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsMontantDebitDevise = RecupereValeurAUtiliser(listeColonneValeurNatureMontantDebitDevise, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);

                if (colonneValeurChampsMontantDebitDevise is object)
                {
                    if (colonneValeurChampsMontantDebitDevise.ResultatTraitement is object)
                    {
                        infoStructurees.MontantDebitDevise = decimal.Parse(colonneValeurChampsMontantDebitDevise.ResultatTraitement, CultureInfo.InvariantCulture);
                    }
                    colonneValeurChamps = colonneValeurChampsMontantDebitDevise;
                }

                ImportValeurChamps colonneValeurChampsMontantCreditDevise = RecupereValeurAUtiliser(listeColonneValeurNatureMontantCreditDevise, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);

                if (colonneValeurChampsMontantCreditDevise is object)
                {
                    if (colonneValeurChampsMontantCreditDevise.ResultatTraitement is object)
                    {
                        infoStructurees.MontantCreditDevise = decimal.Parse(colonneValeurChampsMontantCreditDevise.ResultatTraitement, CultureInfo.InvariantCulture);
                    }
                    colonneValeurChamps = colonneValeurChampsMontantCreditDevise;
                }
            }
            else if (listeColonneValeurNatureFlagDebitCredit.Count != 0 && listeColonneValeurNatureMontantDevise.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsFlagDebitCredit = RecupereValeurAUtiliser(listeColonneValeurNatureFlagDebitCredit, TypeDonnee.Boolean_1, dossierId, importDossierId, ligneId, domaineId);
                ImportValeurChamps colonneValeurChampsMontantDevise = RecupereValeurAUtiliser(listeColonneValeurNatureMontantDevise, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);

                colonneValeurChamps = colonneValeurChampsMontantDevise;

                decimal? montant = null;

                if (colonneValeurChampsMontantDevise.ResultatTraitement is object)
                {
                    montant = decimal.Parse(colonneValeurChampsMontantDevise.ResultatTraitement, CultureInfo.InvariantCulture);
                }

                if (colonneValeurChampsFlagDebitCredit.ResultatTraitement.Equals(bool.TrueString))
                {
                    infoStructurees.MontantCreditDevise = montant;
                    infoStructurees.MontantDebitDevise = null;
                }
                else if (colonneValeurChampsFlagDebitCredit.ResultatTraitement.Equals(bool.FalseString))
                {
                    infoStructurees.MontantCreditDevise = null;
                    infoStructurees.MontantDebitDevise = montant;
                }
            }
            else if (listeColonneValeurNatureMontantDebitPosDevise.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsMontantDebitPos = RecupereValeurAUtiliser(listeColonneValeurNatureMontantDebitPosDevise, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);
                colonneValeurChamps = colonneValeurChampsMontantDebitPos;
                MajDebitPositifDevise(infoStructurees, colonneValeurChampsMontantDebitPos);
            }
            else if (listeColonneValeurNatureMontantDebitNegDevise.Count != 0)
            {
                ImportValeurChamps colonneValeurChampsMontantDebitNeg = RecupereValeurAUtiliser(listeColonneValeurNatureMontantDebitNegDevise, TypeDonnee.Numeric_5, dossierId, importDossierId, ligneId, domaineId);
                colonneValeurChamps = colonneValeurChampsMontantDebitNeg;
                MajDebitNegatifDevise(infoStructurees, colonneValeurChampsMontantDebitNeg);
            }

            if (colonneValeurChamps is object)
            {
                infoStructurees.ListeImportAnomalie.AddRange(colonneValeurChamps.ListeImportAnomalie);
            }

            return infoStructurees;
        }

        /// <summary>
        /// Currency version of MaJDebitPositif; unlike it, the VAT amount is not touched.
        /// </summary>
        private static void MajDebitPositifDevise(ImportLigneInfoStructurees infoStructurees, ImportValeurChamps montantDebitPos)
        {
            if (montantDebitPos.ResultatTraitement is object)
            {
                decimal montantLu = decimal.Parse(montantDebitPos.ResultatTraitement, CultureInfo.InvariantCulture);

                if (montantLu < 0)
                {
                    infoStructurees.MontantCreditDevise = System.Math.Abs(montantLu);
                    infoStructurees.MontantDebitDevise = null;
                }
                else
                {
                    infoStructurees.MontantCreditDevise = null;
                    infoStructurees.MontantDebitDevise = System.Math.Abs(montantLu);
                }
            }
        }

        /// <summary>
        /// Currency version of MajDebitNegatif, also leaving VAT untouched: -8 gives debit 8, and 8
        /// gives credit 8.
        /// </summary>
        private static void MajDebitNegatifDevise(ImportLigneInfoStructurees infoStructurees, ImportValeurChamps montantDebitNeg)
        {
            if (montantDebitNeg.ResultatTraitement is object)
            {
                decimal montantLu = decimal.Parse(montantDebitNeg.ResultatTraitement, CultureInfo.InvariantCulture);

                if (montantLu < 0)
                {
                    infoStructurees.MontantCreditDevise = null;
                    infoStructurees.MontantDebitDevise = System.Math.Abs(montantLu);
                }
                else
                {
                    infoStructurees.MontantCreditDevise = System.Math.Abs(montantLu);
                    infoStructurees.MontantDebitDevise = null;
                }
            }
        }

        /// <summary>
        /// Runs every check in a fixed order on the same object and returns it. String columns are
        /// cut to length first, followed by day, month and year padding, date parsing, numeric
        /// normalisation and boolean mapping. Each check acts only for its own TypeDonnee, except
        /// that date parts also pass the numeric step, which strips non-digits after the padding. A
        /// value whose column has no TypeCol is returned unchanged.
        /// </summary>
        public ImportValeurChamps ControlerTypeColonne(ImportValeurChamps colonneValeurChamps, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            Collaboratif.Colonne colonneCouranteDansImport = colonneValeurChamps.ColAssociee;
            TypeCol colonneCouranteTheorique = colonneCouranteDansImport.TypeCol;

            if (colonneCouranteTheorique is object)
            {
                if (TypeDonnee.String_6 == colonneCouranteTheorique.TypeDonnee && colonneValeurChamps.ResultatTraitement is object)
                {
                    if (colonneCouranteTheorique.LongueurString is int)
                    {
                        int longueurString = (int)colonneCouranteTheorique.LongueurString;

                        // A positive LongueurOrigineAutorisee takes precedence over
                        // LongueurString. With 8 and 30, a 12-character text is cut to 8.
                        if (colonneCouranteTheorique.LongueurOrigineAutorisee is int && colonneCouranteTheorique.LongueurOrigineAutorisee > 0)
                        {
                            longueurString = (int)colonneCouranteTheorique.LongueurOrigineAutorisee;
                        }

                        colonneValeurChamps.ResultatTraitement = TronquerResultatTraitement(colonneValeurChamps.ResultatTraitement, longueurString, colonneCouranteTheorique.EnumColonne);

                        // Lettering codes are upper-cased after truncation, so ab12 becomes AB12.
                        if (colonneCouranteTheorique.EnumColonne == EnumTypeColonne.Lettrage_8)
                        {
                            colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.ToUpperInvariant();
                        }
                    }
                }

                colonneValeurChamps = ControlerTypeColonneDateDecoupe(colonneCouranteTheorique, colonneValeurChamps, dossierId, importDossierId, ligneId, domaineId);

                colonneValeurChamps = ControlerTypeColonneDate(colonneValeurChamps,  dossierId,  importDossierId,  ligneId,  domaineId);

                colonneValeurChamps = ControlerTypeColonneNumerique(colonneValeurChamps, dossierId, importDossierId, ligneId, domaineId);

                colonneValeurChamps = ControlerTypeColonneBoolean(colonneValeurChamps);
            }
            return colonneValeurChamps;
        }

        /// <summary>
        /// Cuts text longer than the limit. Numero_22, NoPiece_2 and NumeroFacture_17 keep their
        /// end, all others their start. With a limit of 5, the piece number FA2024001 becomes
        /// 24001, while the label Bonjour monde becomes Bonjo. Text at or under the limit is
        /// unchanged. The only caller passes a non-null text.
        /// </summary>
        private string TronquerResultatTraitement(string resultatTraitement, int longueurMax, EnumTypeColonne? enumColonne)
        {
            if (resultatTraitement.Length > longueurMax)
            {
                // On le fait au niveau du traitement de la colonne pour les LibelleEcriture
                // On pourra le faire vraiment niveau controle de la colonne pour rendre la méthode générique

                // Faire le controle de longueur max sur la colonne à la fin du traitement des formules
                // pour avoir la vraie valeur du résultat
                if (enumColonne == EnumTypeColonne.Numero_22 || enumColonne == EnumTypeColonne.NoPiece_2 || enumColonne == EnumTypeColonne.NumeroFacture_17) // car ce sont des numéros souvent incrémentaux et on peut donc perdre de l'information avec un tronc simple
                {
                    resultatTraitement = resultatTraitement.Substring(resultatTraitement.Length - longueurMax);
                }
                else
                {
                    resultatTraitement = resultatTraitement.Substring(0, longueurMax);
                }
            }

            return resultatTraitement;
        }

        /// <summary>
        /// Applies to day, month, year and numeric columns. A result that parses as an invariant
        /// decimal is compared with NombreMini and NombreMaxi; only a point and a leading sign are
        /// allowed, so spaces or letters fail. Out of range, the result is cleared and
        /// Valeur_Hors_Borne added, e.g. month 13 with bounds 1 and 12. An unparseable result from
        /// a non-blank cell is cleared; numeric columns also get Colonne_Vide, blocking and
        /// Critique when mandatory. A blank raw cell just clears the result.
        /// </summary>
        private static ImportValeurChamps ControlerBornesValeur(ImportValeurChamps colonneValeurChamps, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            ImportDossierLigneAnomalie anomalieCourante;
            TypeCol typeColonneTheorique = colonneValeurChamps.ColAssociee.TypeCol;
            List<ImportDossierLigneAnomalie> listeAnomalies = new List<ImportDossierLigneAnomalie>();
            if (TypeDonnee.Jour_3 == typeColonneTheorique.TypeDonnee
            || TypeDonnee.Mois_4 == typeColonneTheorique.TypeDonnee
            || TypeDonnee.Annee_0 == typeColonneTheorique.TypeDonnee
            || TypeDonnee.Numeric_5 == typeColonneTheorique.TypeDonnee)
            {
                if (!EnumerableHelper.IsNullOrEmpty(colonneValeurChamps.ResultatTraitement) && decimal.TryParse(colonneValeurChamps.ResultatTraitement, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture.NumberFormat, out decimal numberValue))
                {
                    bool erreur = false;

                    erreur = ControlerSiErreur(typeColonneTheorique, numberValue, erreur);

                    if (erreur)
                    {
                        //si l'erreur est de nature à mettre à vide la valeur, alors le resultatTraitement est placé à null pour écritre sur une valeur trouvé dans la liste des valeurs, et non l'inverse
                        colonneValeurChamps.ResultatTraitement = null;

                        ImportDossierLigneAnomalie anomalieResultatErreur = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(domaineId, dossierId, importDossierId, ligneId, DescriptionAnomalie.Valeur_Hors_Borne, typeColonneTheorique);
                        listeAnomalies.Add(anomalieResultatErreur);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(colonneValeurChamps.ValeurBrute))
                {
                    if (TypeDonnee.Numeric_5 == typeColonneTheorique.TypeDonnee)
                    {
                        anomalieCourante = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(domaineId, dossierId, importDossierId, ligneId, DescriptionAnomalie.Colonne_Vide, typeColonneTheorique);
                        anomalieCourante.Parametre = colonneValeurChamps.ValeurBrute;
                        if (typeColonneTheorique.EstColonneObligatoire)
                        {
                            anomalieCourante.IpaDescriptionAnomalie = DescriptionAnomalie.Colonne_Vide_Bloquante;
                            anomalieCourante.IpaAnomalieGravite = AnomalieGravite.Critique;
                        }
                        listeAnomalies.Add(anomalieCourante);
                    }
                    CreerAnomalieParsing(colonneValeurChamps);
                }
                else
                {
                    colonneValeurChamps.ResultatTraitement = null;
                }
            }

            colonneValeurChamps.ListeImportAnomalie.AddRange(listeAnomalies);

            return colonneValeurChamps;
        }

        /// <summary>
        /// Returns true when the value lies outside whichever bounds are set, or when erreur was
        /// already true. With NombreMini 1 and NombreMaxi 31, 0 and 32 are errors and 15 is not.
        /// With only NombreMaxi 12, anything above 12 is an error.
        /// </summary>
        private static bool ControlerSiErreur(TypeCol typeCol, decimal numberValue, bool erreur)
        {
            if (typeCol.NombreMini is object && typeCol.NombreMaxi is object)
            {
                if (numberValue < typeCol.NombreMini || numberValue > typeCol.NombreMaxi)
                {
                    erreur = true;
                }
            }
            else
            {
                if (typeCol.NombreMini is object && numberValue < typeCol.NombreMini)
                {
                    erreur = true;
                }
                if (typeCol.NombreMaxi is object && numberValue > typeCol.NombreMaxi)
                {
                    erreur = true;
                }
            }
            return erreur;
        }

        /// <summary>
        /// Normalises a numeric text to digits, an optional leading minus and at most one dot, then
        /// checks its bounds. Thousands separators go first: with a space separator, 1 234,56
        /// becomes 1234,56. The steps that follow read the text directly, so numeric values are
        /// expected to arrive with a result.
        /// </summary>
        private static ImportValeurChamps ControlerTypeColonneNumerique(ImportValeurChamps colonneValeurChamps, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            Collaboratif.Colonne colonne = colonneValeurChamps.ColAssociee;
            TypeCol colonneCouranteTheorique = colonne.TypeCol;

            if (TypeDonnee.Numeric_5 == colonneCouranteTheorique.TypeDonnee)
            {
                if (EnumerableHelper.IsNotNullOrEmpty(colonneValeurChamps.ResultatTraitement) && EnumerableHelper.IsNotNullOrEmpty(colonne.SeparateurMillier))
                {
                    colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Replace(colonne.SeparateurMillier, "");
                }

                Boolean erreur = false;

                string separateur = "";

                if (!EnumerableHelper.IsNullOrEmpty(colonne.SeparateurDecimal))
                {
                    separateur = colonne.SeparateurDecimal;
                }

                // With no implied decimal count, the separator is taken from the column or
                // guessed. Unconfigured, a text with exactly one dot and no comma, or one comma
                // and no dot, uses that character. More than one candidate in total is refused
                // with an empty-column anomaly whose gravity follows the mandatory flag. Examples:
                // 1.234,56 with nothing configured, or 1,234,56 with a comma configured.
                if (colonne.NbDecimal == null || colonne.NbDecimal == 0)
                {
                    List<int> index1;
                    List<int> index2;
                    List<int> index3;
                    if (EnumerableHelper.IsNotNullOrEmpty(separateur))
                    {
                        //Recupérer l'index du separateur decimal choisie par le client
                        index3 = AllIndexesOf(colonneValeurChamps.ResultatTraitement, separateur);

                        //mettre tous les : ., du texte original à vide s'il n'est pas égal à séparateur decimal choisie
                        if (separateur != ".")
                        {
                            // The separator occurrences were counted before this removal. With a
                            // comma configured, 1.234,56 counts one comma, loses its dot here and
                            // later becomes 1234.56.
                            colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Replace(".", "");
                        }
                        if (separateur != ",")
                        {
                            colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Replace(",", "");
                        }
                        index1 = new List<int>();
                        index2 = new List<int>();
                    }
                    else
                    {
                        //Récupérer tous les : . || , trouvé dans le texte original
                        index1 = AllIndexesOf(colonneValeurChamps.ResultatTraitement, ".");
                        index2 = AllIndexesOf(colonneValeurChamps.ResultatTraitement, ",");
                        index3 = new List<int>();

                        //S'il existe qu'un : .  et aucun , => alors la separateurDecimalTraitee = .
                        if (index1.Count == 1 && index2.Count == 0)
                        {
                            separateur = ".";
                        }

                        //S'il existe qu'une virgule , et aucun point .  => alors la separateurDecimalTraitee = ,
                        if (index1.Count == 0 && index2.Count == 1)
                        {
                            separateur = ",";
                        }
                    }

                    //Mettre le separaeurDecimal à vide s'il existe plus que 1 ,
                    if (index1.Count + index2.Count + index3.Count > 1)
                    {
                        var anomalieResultatErreur = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(domaineId, dossierId, importDossierId, ligneId, colonneCouranteTheorique.EstColonneObligatoire ? DescriptionAnomalie.Colonne_Vide_Bloquante : DescriptionAnomalie.Colonne_Vide, colonneCouranteTheorique);
                        anomalieResultatErreur.IpaAnomalieGravite = colonneCouranteTheorique.EstColonneObligatoire ? AnomalieGravite.Critique : AnomalieGravite.Non_critique;
                        colonneValeurChamps.ListeImportAnomalie.Add(anomalieResultatErreur);
                        colonneValeurChamps.ResultatTraitement = null;
                        erreur = true;
                    }
                }

                if (!erreur)
                {
                    //interdire les caractère spéciaux autre que 01234567890 ,.-
                    // 1. lis le nombre
                    // 2. quand il y a plusieurs chiffres on dégage avec le separateur -> enterprise !
                    // 3. remettre un . quand il y a un seul séparateur de décimal
                    colonneValeurChamps.ResultatTraitement = new string(colonneValeurChamps.ResultatTraitement.Where(c =>
                        char.IsDigit(c)
                        || string.Equals(separateur, c.ToString(), StringComparison.Ordinal)
                        || signeMoins == c
                        ).ToArray());

                    // Every character other than a digit, the chosen separator or a minus has
                    // already been dropped. With no configured separator, 12,50 EUR is read with a
                    // comma and becomes 12,50, then 12.50 once the separator is swapped for the
                    // invariant dot.
                    if (!EnumerableHelper.IsNullOrEmpty(separateur))
                    {
                        //Tranformer le séparateur à notre séparateur "."
                        colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Replace(separateur.ToString(), separateurDecimal);
                    }
                    else //pas de séparateur pour les virgules
                    {
                        //Gestion des zéros avant la valeur
                        //Comme pour l'instant dans hawaii on ne peut pas avoir de montant avec des décimales > à 2 chiffre après la virgule
                        //cette partie du traitement ne rajoute des 0 avant la virgule que si il y a 2 chiffre après la virgule.
                        //Donc 99,99 => 0,9999
                        if (colonne.NbDecimal is int && colonne.NbDecimal > 0)
                        {
                            // Without any separator, a positive NbDecimal places an implied point
                            // that many digits from the right. Short texts are first padded with
                            // zeros so a digit stays before the point. With NbDecimal 2, 12345
                            // becomes 123.45 and 7 becomes 007, then 0.07. A configured separator
                            // takes precedence and NbDecimal is then ignored.
                            if (colonneValeurChamps.ResultatTraitement.Length <= colonne.NbDecimal)
                            {
                                //rajout des zeros avant le résultatTraitement
                                //ex. pour 05 en decimal ( => 0.05 ) le cpt = 5 result = "" + lenghttRes=2  + "0"
                                string zero = "";
                                for (int i = 0; i < colonne.NbDecimal - colonneValeurChamps.ResultatTraitement.Length + 1; i++)
                                {
                                    zero += "0";
                                }

                                colonneValeurChamps.ResultatTraitement = zero + colonneValeurChamps.ResultatTraitement;
                            }

                            int posSeparateurDecimal = colonneValeurChamps.ResultatTraitement.Length - (int)colonne.NbDecimal;
                            colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Insert(posSeparateurDecimal, separateurDecimal.ToString());
                        }
                    }

                    //referencer le signe moins a la fin de la chaine
                    //metter à "-" s'il n'existe pas un nombre devant
                    if (colonneValeurChamps.ResultatTraitement.Contains('-'))
                    {
                        // Only the first minus is taken out and put in front. 150- becomes -150,
                        // and a lone minus becomes -0.
                        colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Remove(colonneValeurChamps.ResultatTraitement.IndexOf('-'), 1);
                        if (string.IsNullOrEmpty(colonneValeurChamps.ResultatTraitement))
                        {
                            colonneValeurChamps.ResultatTraitement = "0";
                        }
                        colonneValeurChamps.ResultatTraitement = "-" + colonneValeurChamps.ResultatTraitement;
                    }

                    // Bounds are checked on the normalised text. That check also clears results
                    // that still do not parse, such as an empty string left after filtering.
                    colonneValeurChamps = ControlerBornesValeur(colonneValeurChamps, dossierId, importDossierId, ligneId, domaineId);
                }
            }
            else if (TypeDonnee.Jour_3 == colonneCouranteTheorique.TypeDonnee
             || TypeDonnee.Mois_4 == colonneCouranteTheorique.TypeDonnee
             || TypeDonnee.Annee_0 == colonneCouranteTheorique.TypeDonnee
            )
            {
                // Day, month and year parts only lose non-digit characters, so 05. becomes 05.
                // Their padding and bounds are handled by ControlerTypeColonneDateDecoupe.
                if (colonneValeurChamps.ResultatTraitement is object)
                {
                    colonneValeurChamps.ResultatTraitement = new string(colonneValeurChamps.ResultatTraitement.Where(c => char.IsDigit(c)).ToArray());
                }
            }
            return colonneValeurChamps;
        }

        /// <summary>
        /// Maps a boolean column to the text True when its result equals FlagIndicateurVrai
        /// exactly, case included, and to False otherwise. With flag O, O gives True while o or N
        /// give False. The result must not be null for a boolean column.
        /// </summary>
        private static ImportValeurChamps ControlerTypeColonneBoolean(ImportValeurChamps colonneValeurChamps)
        {
            if (TypeDonnee.Boolean_1 == colonneValeurChamps.ColAssociee.TypeCol.TypeDonnee)
            {
                colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Equals(colonneValeurChamps.ColAssociee.FlagIndicateurVrai) ? bool.TrueString : bool.FalseString;
            }

            return colonneValeurChamps;
        }

        /// <summary>
        /// Normalises date parts before their bounds are checked. Day and month keep their last two
        /// characters when longer (012 gives 12) and get a leading zero when a single digit (7
        /// gives 07). A two-digit year gets the 20 prefix (24 gives 2024) and a single digit gets
        /// 200 (7 gives 2007). A longer year keeps its last four characters, and a three-digit one
        /// is left as is. A null result counts as length zero and stays null.
        /// </summary>
        private static ImportValeurChamps ControlerTypeColonneDateDecoupe(TypeCol typeCol, ImportValeurChamps colonneValeurChamps, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            //le resultatTraitement peut être null (ex. IndexOutOfRange)
            int longueurString=0;
            if (colonneValeurChamps.ResultatTraitement is object)
            {
                longueurString = colonneValeurChamps.ResultatTraitement.Length;
            }

            if (TypeDonnee.Jour_3 == typeCol.TypeDonnee)
            {
                if (longueurString > nombreMaximalDeCaracterePourLeJour)
                {
                    colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Substring(longueurString - nombreMaximalDeCaracterePourLeJour, nombreMaximalDeCaracterePourLeJour);
                }
                else if (longueurString == 1)
                {
                    colonneValeurChamps.ResultatTraitement = "0" + colonneValeurChamps.ResultatTraitement;
                }
            }

            if (TypeDonnee.Mois_4 == typeCol.TypeDonnee)
            {
                if (longueurString > nombreMaximalDeCaracterePourLeMois)
                {
                    colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Substring(longueurString - nombreMaximalDeCaracterePourLeMois, nombreMaximalDeCaracterePourLeMois);
                }
                else if (longueurString == 1)
                {
                    colonneValeurChamps.ResultatTraitement = "0" + colonneValeurChamps.ResultatTraitement;
                }
            }

            if (TypeDonnee.Annee_0 == typeCol.TypeDonnee)
            {
                if (longueurString == 2)
                {
                    colonneValeurChamps.ResultatTraitement = anneePrefix + colonneValeurChamps.ResultatTraitement;
                }
                else if (longueurString == 1)
                {
                    colonneValeurChamps.ResultatTraitement = "200" + colonneValeurChamps.ResultatTraitement;
                }
                else if (longueurString > nombreMaximalDeCaracterePourLAnnee)
                {
                    colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ResultatTraitement.Substring(longueurString - nombreMaximalDeCaracterePourLAnnee, nombreMaximalDeCaracterePourLAnnee);
                }
            }

            if (TypeDonnee.Annee_0 == typeCol.TypeDonnee || TypeDonnee.Jour_3 == typeCol.TypeDonnee || TypeDonnee.Mois_4 == typeCol.TypeDonnee)
            {
                colonneValeurChamps = ControlerBornesValeur(colonneValeurChamps, dossierId, importDossierId, ligneId, domaineId);
            }
            return colonneValeurChamps;
        }

        /// <summary>
        /// Checks a Date_2 value by parsing it with its column format. A valid date outside DtMini
        /// or DtMaxi, compared on the date only, is cleared with a Non_critique Valeur_hors_bornes
        /// anomaly; its parameter lists both bounds separated by a semicolon. An unparseable or
        /// empty value is cleared. It gives a Critique anomaly when mandatory, Format_invalide when
        /// optional but non-empty, and nothing when optional and empty. Other types pass through
        /// untouched.
        /// </summary>
        private static ImportValeurChamps ControlerTypeColonneDate(ImportValeurChamps colonneValeurChamps, Guid dossierId, Guid importDossierId, Guid ligneId, int domaineId)
        {
            List<ImportDossierLigneAnomalie> listeAnomalies = new List<ImportDossierLigneAnomalie>();
            TypeCol colonneCouranteTheorique = colonneValeurChamps.ColAssociee.TypeCol;
            if (TypeDonnee.Date_2 == colonneCouranteTheorique.TypeDonnee)
            {
                // contrôle du format réalisé au niveau de la vue.
                // ne pas modifier ce controle correspond au besoin initial,
                // si besoin spécifique du type : alors créer un nouveau paramétrable dans IpaTypeCol
                DateTime? dateTravaillee;

                // ParserDate returns null for an empty or malformed text, which is what sends a
                // value into the anomaly branch below.
                dateTravaillee = ParserDate(colonneValeurChamps.ColAssociee.FormatDate, colonneValeurChamps.ResultatTraitement);

                //Si la date est une date valide en cohérence avec le format spécifié
                if (dateTravaillee is object)
                {
                    Boolean dateHorsBorne = false;
                    //Si les deux bornes sont renseignées
                    if (colonneCouranteTheorique.DtMini is object && colonneCouranteTheorique.DtMaxi is object)
                    {
                        //Date hors bornes minimale et maximale
                        if (DateHelper.IsLessThan(dateTravaillee, colonneCouranteTheorique.DtMini, DateComparisonType.DateOnly) || DateHelper.IsGreaterThan(dateTravaillee, colonneCouranteTheorique.DtMaxi, DateComparisonType.DateOnly))
                        {
                            dateHorsBorne = true;
                        }
                    }
                    //Si la borne minimale est renseignée seulement
                    else if (colonneCouranteTheorique.DtMini is object && DateHelper.IsLessThan(dateTravaillee, colonneCouranteTheorique.DtMini, DateComparisonType.DateOnly))
                    {
                        dateHorsBorne = true;
                    }
                    //Si la borne maximale est renseignée seulement
                    else if (colonneCouranteTheorique.DtMaxi is object && DateHelper.IsGreaterThan(dateTravaillee, colonneCouranteTheorique.DtMaxi, DateComparisonType.DateOnly))
                    {
                        dateHorsBorne = true;
                    }

                    //création de l'anomalie : Date hors bornes minimal et maximal si exist
                    if (dateHorsBorne)
                    {
                        colonneValeurChamps.ResultatTraitement = null;
                        // These anomalies take the column's LibelleGrille as Champ, while the
                        // factory-built anomalies of the numeric checks receive the whole TypeCol.
                        ImportDossierLigneAnomalie anomalieResultatErreur = new ImportDossierLigneAnomalie
                        {
                            IpaAnomalieGravite = AnomalieGravite.Non_critique,
                            DossierId = dossierId,
                            DomaineId = domaineId,
                            ImportDossierId = importDossierId,
                            ImportLigneId = ligneId,
                            AnomalieId = Guid.NewGuid(),
                            Champ = colonneCouranteTheorique.LibelleGrille,
                            Parametre = $"{colonneCouranteTheorique.DtMini.ToShortDateString()};{colonneCouranteTheorique.DtMaxi.ToShortDateString()}",
                            IpaDescriptionAnomalie = DescriptionAnomalie.Valeur_hors_bornes
                        };
                        listeAnomalies.Add(anomalieResultatErreur);
                    }
                }
                else
                {
                    if (colonneCouranteTheorique.EstColonneObligatoire)
                    {
                        //Date vide ou format invalide (bloquante)
                        ImportDossierLigneAnomalie anomalieResultatErreur = new ImportDossierLigneAnomalie
                        {
                            IpaAnomalieGravite = AnomalieGravite.Critique,
                            DossierId = dossierId,
                            DomaineId = domaineId,
                            ImportDossierId = importDossierId,
                            ImportLigneId = ligneId,
                            AnomalieId = Guid.NewGuid(),
                            Champ = colonneCouranteTheorique.LibelleGrille,
                            Parametre = colonneValeurChamps.ResultatTraitement,
                            IpaDescriptionAnomalie = DescriptionAnomalie.Chaine_vide_format_invalide
                        };
                        listeAnomalies.Add(anomalieResultatErreur);
                    }
                    else if (EnumerableHelper.IsNotNullOrEmpty(colonneValeurChamps.ResultatTraitement))
                    {
                        //Format invalide
                        ImportDossierLigneAnomalie anomalieResultatErreur = new ImportDossierLigneAnomalie
                        {
                            IpaAnomalieGravite = AnomalieGravite.Non_critique,
                            DossierId = dossierId,
                            DomaineId = domaineId,
                            ImportDossierId = importDossierId,
                            ImportLigneId = ligneId,
                            AnomalieId = Guid.NewGuid(),
                            Champ = colonneCouranteTheorique.LibelleGrille,
                            Parametre = colonneValeurChamps.ResultatTraitement,
                            IpaDescriptionAnomalie = DescriptionAnomalie.Format_invalide
                        };
                        listeAnomalies.Add(anomalieResultatErreur);
                    }
                    colonneValeurChamps.ResultatTraitement = null;
                    dateTravaillee = null;
                }
            }

            colonneValeurChamps.ListeImportAnomalie.AddRange(listeAnomalies);

            return colonneValeurChamps;
        }

        /// <summary>
        /// Parses exactly with the invariant culture and returns null when the text does not match
        /// the format. A format with no lowercase d, such as MM/yyyy, has no day, so the result
        /// moves to the last day of the month: 03/2024 gives 31/03/2024. Otherwise the parsed date
        /// is returned as is.
        /// </summary>
        public static DateTime? ParserDate(string format, string chaineDate)
        {
            DateTime convertedDate;
            if (DateTime.TryParseExact(chaineDate, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out convertedDate))
            {
                if (!format.Contains("d"))
                {
                    return new DateTime(convertedDate.Year, convertedDate.Month, DateTime.DaysInMonth(convertedDate.Year, convertedDate.Month));
                }
            }
            else
            {
                return null;
            }

            return convertedDate;
        }

        /// <summary>
        /// Example traces: no anomalies gives Normale; a single Non_critique gives Attention;
        /// Non_critique plus Information gives Information; any Critique gives Rejet. The flag
        /// existeCritique is set by Non_critique anomalies.
        /// </summary>
        public EtatLigne DefinirEtatLigne(ImportLigneInfoStructurees infoStructurees)
        {
            EtatLigne etatLigne = EtatLigne.Normale;

            bool existeCritique = false, existeInfo = false;

            // The loop stops at the first critical anomaly. An information anomaly decides the
            // state only when no critical anomaly is found in the list. Non-critical
            // anomalies only lead to Attention when neither of the other two is met.
            foreach (var ligneAnomalie in infoStructurees.ListeImportAnomalie)
            {
                if (ligneAnomalie.IpaAnomalieGravite == AnomalieGravite.Critique)
                {
                    etatLigne = EtatLigne.Rejet;
                    break;
                }
                else if (ligneAnomalie.IpaAnomalieGravite == AnomalieGravite.Information)
                {
                    existeInfo = true;
                    continue;
                }
                else if (ligneAnomalie.IpaAnomalieGravite == AnomalieGravite.Non_critique)
                {
                    existeCritique = true;
                }
            }

            if (etatLigne != EtatLigne.Rejet)
            {
                if (existeInfo)
                {
                    etatLigne = EtatLigne.Information;
                }
                else if (existeCritique)
                {
                    etatLigne = EtatLigne.Attention;
                }
            }
            return etatLigne;
        }

        #region Méthodes spécifiques

        /// <summary>
        /// Créer Anomalie partie date invalide
        /// </summary>
        private static void CreerAnomalieParsing(ImportValeurChamps colonneValeurChamps)
        {
            // Only clears the result. Where an anomaly is wanted, the caller adds it, as
            // ControlerBornesValeur does for numeric columns.
            colonneValeurChamps.ResultatTraitement = null;
        }

        #endregion Méthodes spécifiques

        #region TraiterFormules

        /// <summary>
        /// Permet de réécrire complétement le résultat en trouvant les formules définit
        /// </summary>
        /// <param name="colonneValeurChamps">race de la colonne à traiter.</param>
        /// <param name="listeColonneValeur">liste des colonnes, nécessaire pour pouvoir remplacer les $1 $2 .. $n.</param>
        /// <returns>Le colonneValeurChamps mis à jour.</returns>
        public ImportValeurChamps TraiterFormules(ImportValeurChamps colonneValeurChamps, List<ImportValeurChamps> listeColonneValeur, int cptCol)
        {
            // Sets ResultatTraitement from the raw cell. With a formula, the formula text is the
            // starting point: apostrophes in this raw value are masked, $n and %1 references are
            // replaced by quoted raw values, and the formula is normalised. The masks are then
            // turned back into apostrophes and the formula is executed. Without a formula, the raw
            // value is copied as is. Trimming changes ValeurBrute itself, so later $n references
            // to this column see the trimmed text.
            if (colonneValeurChamps.ColAssociee.EstSupprEspaces)
            {
                colonneValeurChamps.ValeurBrute = colonneValeurChamps.ValeurBrute.Trim();
            }

            //mettre la formule finale dans le resultatTraitement
            if (!EnumerableHelper.IsNullOrEmpty(colonneValeurChamps.ColAssociee.FormuleTexte))
            {
                colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ColAssociee.FormuleTexte;

                // Masking before substitution means the quoted copies of this raw value inserted
                // by RemplacementReferenceColonne carry no stray apostrophe, as in O'Neil, until
                // normalisation is done.
                colonneValeurChamps.ValeurBrute = TransformerApostrophe(true, colonneValeurChamps.ValeurBrute);
                colonneValeurChamps = RemplacementReferenceColonne(colonneValeurChamps, listeColonneValeur);
                colonneValeurChamps.ResultatTraitement = FormuleMethodes.NormaliserFormule(colonneValeurChamps.ResultatTraitement);
                colonneValeurChamps.ResultatTraitement = TransformerApostrophe(false, colonneValeurChamps.ResultatTraitement);

                colonneValeurChamps.ResultatTraitement = TrouverEtExecuterFormules(colonneValeurChamps);
            }
            else
            {
                //si pas de formule on recopie le stringFromTextFile
                colonneValeurChamps.ResultatTraitement = colonneValeurChamps.ValeurBrute;
            }

            return colonneValeurChamps;
        }

        /// <summary>
        /// Transformer les apostrophe en #apostrophe# pour ne pas générer d'erreur, ou refaire la transformation dans le sens contraire.
        /// </summary>
        /// <param name="estPremierRemplacement">Si est un remplacement.</param>
        /// <param name="texteFormule">Le texte de la formule.</param>
        /// <returns>La formule transformée.</returns>
        private string TransformerApostrophe(bool estPremierRemplacement, string texteFormule)
        {
            // Masks every apostrophe with the marker, or restores it: O'Neil becomes
            // O#apostrophe#Neil and back. Null or empty text is returned unchanged.
            if (EnumerableHelper.IsNotNullOrEmpty(texteFormule))
            {
                if (estPremierRemplacement)
                {
                    texteFormule = texteFormule.Replace("'", valeurRemplacementApostrophe);
                }
                else
                {
                    texteFormule = texteFormule.Replace(valeurRemplacementApostrophe, "'");
                }
            }

            return texteFormule;
        }

        /// <summary>
        /// Permet de trouver et de remplacer les $1 $2 .. $n(dataFromColumn) par le dataFromTextFile(lu dans le fichier) => le verbatim
        /// </summary>
        /// <param name="colonneCourante">la colonne courante</param>
        /// <param name="listeColonneValeur">liste des colonnes qui peuvent avoir des valeurs</param>
        /// <returns>la colonne avec la remplacement $1 $2 .. $n(dataFromColumn) par le dataFromTextFile(lu dans le fichier) </returns>
        private static ImportValeurChamps RemplacementReferenceColonne(ImportValeurChamps colonneCourante, List<ImportValeurChamps> listeColonneValeur)
        {
            // Rewrites the formula text by scanning it character by character, and text between
            // apostrophes is copied untouched. Outside quotes, $ followed by digits becomes the
            // quoted raw value at that 1-based position in the line's list. A position of 0 or
            // past the list inserts this column's raw value unquoted, and a null raw value inserts
            // nothing. %1 inserts this column's raw value in quotes. With values A and B and
            // current raw B, $1 & %1 & $9 becomes 'A' & 'B' & B.
            string formuleTravaillee = "";
            char[] chars = colonneCourante.ResultatTraitement.ToArray();
            bool insideQuote = false;
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '\'') //changement de l'état insideQuote
                {
                    insideQuote = !insideQuote;
                    formuleTravaillee += chars[i]; //remplacement du caractère
                }
                //Remplacer le caractère si on n'est pas à l'intérieur entre 2 apostrophes, pour ne pas transformer les strings en chiffre
                else if (insideQuote)
                {
                    formuleTravaillee += chars[i];//remplacement du caractère
                    continue;
                }
                else if (!insideQuote)
                {
                    // Requiring at least one character after the current one guards the look-ahead
                    // at i + 1. A $ or % in last position is copied as is.
                    if (chars.Length - i > 1)
                    {
                        //prise en compte du $numero
                        if (chars[i] == '$')//remplacement des dataFromColumn : par dataFromTextFile
                        {
                            string chiffre = "";
                            int j = 1;
                            for (; i + j < chars.Length; j++)
                            {
                                if (!char.IsNumber(chars[i + j]))
                                {
                                    break;
                                }

                                chiffre += chars[i + j]; //Avoir le numéro de la colonne donc le n pour dataFromColumn
                            }

                            // A $ not followed by a digit is copied literally. Only the digits
                            // right after it count, so $12x reads position 12 and keeps the x.
                            if (char.IsNumber(chars[i + 1])) // $numero
                            {
                                int intValue = int.Parse(chiffre, CultureInfo.InvariantCulture);
                                if (listeColonneValeur.Count < intValue || intValue < 1)
                                {
                                    //si le dataFromColumn n'est pas valide, mettre dataFromTextFile
                                    formuleTravaillee += colonneCourante.ValeurBrute;
                                }
                                else if (listeColonneValeur[intValue - 1].ValeurBrute == null) //quand la donnée est null, on la replace par null
                                {
                                    formuleTravaillee += listeColonneValeur[intValue - 1].ValeurBrute;
                                }
                                else
                                {
                                    formuleTravaillee += '\'' + listeColonneValeur[intValue - 1].ValeurBrute + '\''; //Remplacement du dataFromColumn $1 $2 .. $n par la vrai valeur du FromTextFile ex. Message Bonjour, le montant est %1
                                }

                                // Moves past the digits just consumed; the loop's own increment
                                // then lands on the first character after them.
                                i = i + j - 1;
                            }
                            else
                            {
                                formuleTravaillee += chars[i].ToString();
                            }
                        }
                        else if (chars[i] == '%' && chars[i + 1] == '1')//remplacement de % par la colonne précédente ex. Message Bonjour le montant est dataFromTextFile + %1 + euros
                        {
                            if (colonneCourante.ValeurBrute == null)
                            {
                                formuleTravaillee += colonneCourante.ValeurBrute;
                            }
                            else
                            {
                            formuleTravaillee += '\'' + colonneCourante.ValeurBrute + '\'';//Remplacement de % par la dataFromTextFile
                            }
                            // Only the exact pair %1 is recognised. %12 gives the quoted current
                            // value followed by 2.
                            i += 1;
                        }
                        else
                        {
                            formuleTravaillee += chars[i].ToString(); //remplacement du caractère
                        }
                    }
                    else
                    {
                        formuleTravaillee += chars[i].ToString(); //remplacement du caractère
                    }
                }
            }

            colonneCourante.ResultatTraitement = formuleTravaillee;
            return colonneCourante;
        }

        /// <summary>
        /// Execute la formule que l'on a au format texte dans colonneValeurChampsCourante.
        /// </summary>
        /// <param name="colonne">Le contenu, en texte , de la formule que doit éxecuter.</param>
        /// <returns>le resultat de l'execution centraliser la formule texte bien interpreter</returns>
        private static string TrouverEtExecuterFormules(ImportValeurChamps colonne)
        {
            // Evaluation is all or nothing. Any failure, including markers left unresolved,
            // replaces the result with the raw value.
            BusinessResult<string> result = ExecuterFormule(colonne.ResultatTraitement);

            if (result.IsSuccess)
            {
                colonne.ResultatTraitement = result.Value;
            }
            else
            {
                colonne.ResultatTraitement = colonne.ValeurBrute;
            }

            return colonne.ResultatTraitement;
        }

        /// <summary>
        /// Exécute une formule que l'on a au format texte.
        /// </summary>
        /// <param name="formuleTravaillee">La formule en format texte.</param>
        /// <returns>le resultat</returns>
        private static BusinessResult<string> ExecuterFormule(string formuleTravaillee)
        {
            // Evaluates from the innermost group outward, one group per pass, from the first
            // closing marker and the last opening marker before it. When the text before that
            // opening marker equals a known formula name, ignoring case, the call becomes the
            // Formula marker and its arguments are split on the separator marker. If the name is a
            // Formule member, the marker becomes the call's result. A group with no name is
            // evaluated recursively. Leftover markers are checked at the end.
            String resultatTraitement = "";
            String[] strValeurArgs;
            Formule formuleTrouveeDansTable;

            do
            {
                Int32 positionParenthese = 0;
                String resultatFormule = "";
                String stringFormuleTrouvee = "";
                string stringFormuleAExecutetrouvee = "";

                //trouver la dernière parenthèse fermante
                Int32 indiceParenthesesFermante = formuleTravaillee.IndexOf(FormuleMethodes.chaineTechniqueParentheseFermante, StringComparison.Ordinal);
                if (indiceParenthesesFermante > 0)
                {
                    //trouver une parenthèse ouvrante avant la dernière parenthèse fermante
                    positionParenthese = formuleTravaillee.LastIndexOf(FormuleMethodes.chaineTechniqueParentheseOuvrante, indiceParenthesesFermante, StringComparison.Ordinal);

                    // The first name in listeFormuleReference order that ends exactly at the
                    // opening marker wins, so when one known name ends with another, the one
                    // listed first is taken.
                    foreach (string k in listeFormuleReference)
                    {
                        //checker s'il existe bien une formule connue par le système (nom de la formule)
                        int indice = positionParenthese - k.Length;
                        // Names longer than the text before the opening marker are skipped, which
                        // keeps Substring from starting before index 0.
                        if (indice >= 0)
                        {
                            string mot = formuleTravaillee.Substring(indice, k.Length).ToUpperInvariant();
                            if (k.ToUpperInvariant().Equals(mot))
                            {
                                //changement de l'indice pour prendre le nom de la fonction comme substring
                                positionParenthese = positionParenthese - k.Length;
                                //formule trouver dans les formules connues
                                stringFormuleAExecutetrouvee = k;
                                break;
                            }
                        }
                    }
                }
                // Replace acts on every identical occurrence, so a call repeated elsewhere in the
                // formula is evaluated once and substituted everywhere. Enum.TryParse here is
                // case-sensitive and uses the matched description. When that text is not the exact
                // name of a Formule member, the Formula marker stays in the text and
                // DetecterErreurEnProcesament reports it.
                if (!string.IsNullOrEmpty(stringFormuleAExecutetrouvee))
                {
                    //Formule trouvée
                    //ex MAJUSCULE($1)
                    string formuleTrouvee = formuleTravaillee.Substring(positionParenthese, (indiceParenthesesFermante - positionParenthese) + FormuleMethodes.chaineTechniqueParentheseOuvrante.Length);
                    //Remplacer la formule trouvée par Formula pour : l'identifier, switch case
                    formuleTravaillee = formuleTravaillee.Replace(formuleTrouvee, FormuleMethodes.chaineTechniqueFormula);

                    //Supprimer le nom de la fonction et les deux parenthèses
                    stringFormuleTrouvee = ReplaceCaseInsensitive(formuleTrouvee, stringFormuleAExecutetrouvee + FormuleMethodes.chaineTechniqueParentheseOuvrante, "");
                    stringFormuleTrouvee = stringFormuleTrouvee.Replace(FormuleMethodes.chaineTechniqueParentheseFermante, "");
                    String[] strSeparateur = { FormuleMethodes.chaineTechniqueSeparateur };
                    // Empty entries are kept, so an empty argument still holds its position in the
                    // argument list.
                    strValeurArgs = stringFormuleTrouvee.Split(strSeparateur, StringSplitOptions.None);

                    //Si l'enum existe on a donc la formule
                    if (Enum.TryParse<Formule>(stringFormuleAExecutetrouvee, out formuleTrouveeDansTable))
                    {
                        //Résultat de l'exécution de la formule
                        resultatFormule = FormuleMethodes.ExecuterFormule(formuleTrouveeDansTable, strValeurArgs);
                        //Remplacer la formule par la valeur : formulaChampPaiement devient Paiement respectivement pour tous les Formula trouvés dans la formule complète
                        formuleTravaillee = formuleTravaillee.Replace(FormuleMethodes.chaineTechniqueFormula, resultatFormule);
                        resultatTraitement = formuleTravaillee;
                    }
                }
                //Pas de formule trouvée
                else
                {
                    // Parentheses without a formula name form a plain group. Its inner text is
                    // evaluated by a recursive call, and a failure there ends the whole evaluation
                    // with that failed result.
                    if (indiceParenthesesFermante > 0)
                    {
                        //Pas de formule trouvée, simplement les parenthèses existent
                        string parentheseTrouvee = formuleTravaillee.Substring(positionParenthese, (indiceParenthesesFermante - positionParenthese) + FormuleMethodes.chaineTechniqueParentheseFermante.Length);
                        formuleTravaillee = formuleTravaillee.Replace(parentheseTrouvee, FormuleMethodes.chaineTechniqueFormula);
                        //Supprimer le nom de la fonction et les deux parenthèses
                        stringFormuleTrouvee = ReplaceCaseInsensitive(parentheseTrouvee, stringFormuleAExecutetrouvee + FormuleMethodes.chaineTechniqueParentheseOuvrante, "");
                        stringFormuleTrouvee = stringFormuleTrouvee.Replace(FormuleMethodes.chaineTechniqueParentheseFermante, "");
                        BusinessResult<string> resul = ExecuterFormule(stringFormuleTrouvee);
                        if (resul.IsSuccess)
                        {
                            //Remplacer la formule par la valeur : formulaChampPaiement devient Paiement respectivement pour tous les Formula trouvés dans la formule complète
                            formuleTravaillee = formuleTravaillee.Replace(FormuleMethodes.chaineTechniqueFormula, resul.Value);
                        }
                        else
                        {
                            return resul;
                        }
                    }
                    // Records the text after this pass; the loop ends once no closing marker
                    // remains.
                    resultatTraitement = formuleTravaillee;
                }
            }
            while (formuleTravaillee.IndexOf(FormuleMethodes.chaineTechniqueParentheseFermante, StringComparison.Ordinal) > -1);

            // Even a fully evaluated text goes through the marker check. A formula with a call
            // that could not be resolved is thus reported as a failure rather than returned half
            // done.
            return DetecterErreurEnProcesament(resultatTraitement);
        }

        /// <summary>
        /// Every technical marker the formula text can contain. Finding any of them in a result
        /// means part of the formula was not resolved.
        /// </summary>
        private static List<String> ObtienListeTags()
        {
            return new List<string>()
            {
                FormuleMethodes.chaineTechnique,
                FormuleMethodes.chaineTechniqueFormula,
                FormuleMethodes.chaineTechniqueSeparateur,
                FormuleMethodes.chaineTechniqueEgal,
                FormuleMethodes.chaineTechniqueDifferent,
                FormuleMethodes.chaineTechniquePlusGrandOuEgal,
                FormuleMethodes.chaineTechniqueMoinsOuEgal,
                FormuleMethodes.chaineTechniquePlusGrand,
                FormuleMethodes.chaineTechniqueMoinsGrand,
                FormuleMethodes.chaineTechniqueParentheseOuvrante,
                FormuleMethodes.chaineTechniqueParentheseFermante
            };
        }

        /// <summary>
        /// Détecter une erreur en procesament de la formule ou l'algorithme génère une erreur.
        /// </summary>
        /// <param name="resultatTraitement">Le résultat.</param>
        /// <returns>Retourne soit le résultat, soit une BusinessResult.</returns>
        private static BusinessResult<String> DetecterErreurEnProcesament(string resultatTraitement)
        {
            // Value always holds the text, even when an error is added. The first marker found is
            // enough to add error code 1, and TrouverEtExecuterFormules then falls back to the raw
            // value.
            BusinessResult<String> resultatApresTest = new BusinessResult<String>
            {
                Value = resultatTraitement
            };

            foreach (string tag in ObtienListeTags())
            {
                if (resultatTraitement.IndexOf(tag, StringComparison.Ordinal) > -1)
                {
                    resultatApresTest.AddError(1, "Erreur");
                    break;
                }
            }

            return resultatApresTest;
        }

        /// <summary>
        /// Permet de remplacer une chaine de caractère en se préoccupant pas de la case
        /// </summary>
        /// <param name="input">chaine d'entrée</param>
        /// <param name="search">la valeur de recherche</param>
        /// <param name="replacement">la nouvelle valeur après le replace</param>
        /// <returns>La chaine de caractère remplacée</returns>
        private static string ReplaceCaseInsensitive(string input, string search, string replacement)
        {
            // Replaces search text regardless of case, such as a formula name typed in lower case.
            // Regex.Escape makes the search literal even when it holds regex symbols, and doubling
            // $ keeps the replacement from being read as a group reference. The shared timeout
            // makes a slow match throw RegexMatchTimeoutException.
            string result = Regex.Replace(
                input,
                Regex.Escape(search),
                replacement.Replace("$", "$$"),
                RegexOptions.IgnoreCase,
                Constants.RegexDefaultMatchTimeout
            );
            return result;
        }

        /// <summary>
        /// Permet l'existence d'un caractères dans une chaine de caractère
        /// </summary>
        /// <param name="str">chaine d'entrée</param>
        /// <param name="chaineRecherchee">la valeur de recherche</param>
        /// <returns>Liste d'index des occurences des chaines de caractère dans la chaine</returns>
        private static List<Int32> AllIndexesOf(string str, string chaineRecherchee)
        {
            // Returns the start of every non-overlapping occurrence, compared with current-culture
            // case-insensitive rules. Searching 1.234.5 for a dot gives 1 and 5. Each search
            // resumes after the previous match, so aa in aaaa is found at 0 and 2 only. An empty
            // search text throws ArgumentException.
            if (string.IsNullOrEmpty(chaineRecherchee))
            {
                throw new ArgumentException("the string to find may not be empty", "chaineRecherchee");
            }

            List<Int32> indexes = new List<Int32>();
            for (int index = 0; ; index += chaineRecherchee.Length)
            {
                index = str.IndexOf(chaineRecherchee, index, StringComparison.CurrentCultureIgnoreCase);
                if (index == -1)
                {
                    return indexes;
                }

                indexes.Add(index);
            }
        }

        #endregion TraiterFormules
    }
}
