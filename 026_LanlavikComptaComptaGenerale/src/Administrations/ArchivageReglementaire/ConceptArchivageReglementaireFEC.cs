/*
 * Writes the FEC export as tab-separated UTF-8 text: a header row built from the column layout,
 * then one line per ExportFEC entry with a non-zero debit or credit. AlimenterFluxDonnees writes
 * the header, sorts the entries, writes them, flushes and rewinds the stream so the caller reads
 * it from the start. The header comes from ParametrageConcept, so ChargerParametrage must run
 * first. The static CategorieRevenu, ModeTenueCompta, FlCodAct and LongueurCompte are shared by
 * every instance. They decide whether column 19 holds the establishment code or the settlement
 * date, and whether ModeRglt is filled.
 */
using System;
using System.IO;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Subclasses supply ChargerDonnees, which fills ConceptArchivageReglementaire.ListeElements
    /// before the flux is written.
    /// </summary>
    public abstract class ConceptArchivageReglementaireFEC : ConceptArchivageReglementaireBase
    {
        #region Propriétés

        /// <summary>
        /// This hides the base ';' only for code in this class. The base class still splits the
        /// layout strings on ';', which is why ObtenirStructureConcept uses ';'.
        /// </summary>
        protected new static readonly char SeparateurChamp = '\t';

        /// <summary>
        /// Objet conteneur
        /// </summary>
        public ConceptArchivageReglementaire<ExportFEC> ConceptArchivageReglementaire { get; private set; }

        /// <summary>
        /// Catégorie du revenu
        /// </summary>
        protected static string CategorieRevenu { get; set; }

        /// <summary>
        /// Mode de tenue de comptabilité
        /// </summary>
        protected static ModeTenueComptabilite? ModeTenueCompta { get; set; }

        /// <summary>
        /// Indicateur de gestion multi-établissement
        /// </summary>
        protected static bool FlCodAct { get; set; }

        /// <summary>
        /// Longueur de compte paramétré
        /// </summary>
        protected static int LongueurCompte { get; set; }

        #endregion Propriétés

        /// <summary>
        /// Nom du concept
        /// </summary>
        protected override string NomConcept
        {
            get { return "ExportFEC"; }
        }

        #region Constructeur

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        protected ConceptArchivageReglementaireFEC(IParamArchivageReglementaire paramArchivageReglementaire)
            : base(paramArchivageReglementaire)
        {
            this.ConceptArchivageReglementaire = new ConceptArchivageReglementaire<ExportFEC>();
            // FlCodAct is static, so each new instance resets it to false for all instances. It
            // has to be set again after construction.
            FlCodAct = false;
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Alimenter le flux à partir des données du concept
        /// </summary>
        /// <param name="flux">flux à alimenter</param>
        /// <returns>résultat métier</returns>
        public override BusinessResult AlimenterFluxDonnees(Stream flux)
        {
            BusinessResult resultat = new BusinessResult();

            // Encoding.UTF8 carries a byte-order mark, which the writer emits at the start of an
            // empty stream.
            StreamWriter streamWritter = new StreamWriter(flux, Encoding.UTF8);

            // The header must be written before the data lines, because both go through the same
            // writer in order.
            this.CreerEnteteFlux(streamWritter);
            this.EcrireDonneesPourFlux(streamWritter);

            // Libération de toutes les écritures tamponnées par le StreamWriter
            // sur le FileStream associé
            streamWritter.Flush();

            // Réinitialisation de la position de lecture/écriture de flux
            flux.Position = 0;
            return resultat;
        }

        /// <summary>
        /// Ecrire les données du concept dans le flux travaillé
        /// </summary>
        /// <param name="streamWriter">flux où écrire les données</param>
        private void EcrireDonneesPourFlux(StreamWriter streamWriter)
        {
            // numPiece counts changes of EcritureNum between consecutive written lines, not
            // distinct values. For EcritureNum "A", "A", "B", "A" it gives 1, 1, 2, 3.
            string pieceNumEnCours = string.Empty;
            int numPiece = 0;

            // The sort replaces ListeElements, so numbering follows the sorted order.
            this.TrierDonneesPourFlux();

            foreach (ExportFEC fec in this.ConceptArchivageReglementaire.ListeElements)
            {
                // Lines whose debit and credit are both null or zero are skipped and do not
                // advance the piece counter.
                if ((fec.Credit != null && fec.Credit.Value != 0) || (fec.Debit != null && fec.Debit.Value != 0))
                {
                    if (!pieceNumEnCours.Equals(fec.EcritureNum))
                    {
                        pieceNumEnCours = fec.EcritureNum;
                        numPiece += 1;
                    }

                    // Trimming first means a whitespace-only PieceRef counts as empty below.
                    if (fec.PieceRef.IsNotNullOrEmpty())
                        fec.PieceRef = fec.PieceRef.Trim();

                    // An empty reference becomes the running counter, for example "2" for the
                    // second piece.
                    if (fec.PieceRef.IsNullOrEmpty())
                        fec.PieceRef = numPiece.ToString();

                    string chaineDonneesFlux = this.ConstruireChainePourFlux(fec);

                    streamWriter.WriteLine(chaineDonneesFlux);
                }
            }
        }

        /// <summary>
        /// Trier les données pour alimenter le flux
        /// </summary>
        private void TrierDonneesPourFlux()
        {
            List<ExportFEC> elementsConcept = new List<ExportFEC>();
            // Lines from the "AN" journal come first, by validation date then entry date. OrderBy
            // is a stable sort, so ties keep their loaded order.
            elementsConcept.AddRange(
                this.ConceptArchivageReglementaire.ListeElements.Where(
                element => (element.JournalCode == "AN")).OrderBy(
                element => element.ValidDate).ThenBy(
                element => element.EcritureDate));
            // All other journals follow, with journal code as a third sort key after the two
            // dates.
            elementsConcept.AddRange(
                this.ConceptArchivageReglementaire.ListeElements.Where(
                element => (element.JournalCode != "AN")).OrderBy(
                element => element.ValidDate).ThenBy(
                element => element.EcritureDate).ThenBy(
                element => element.JournalCode));
            this.ConceptArchivageReglementaire.ListeElements = elementsConcept;
        }

        /// <summary>
        /// Construire la ligne du flux de données pour un concept donné
        /// </summary>
        /// <param name="exportFEC">
        /// Contenu de la ligne données provenant d'une ligne de FEC
        /// </param>
        /// <returns>
        /// Chaîne composée des valeurs de la ligne de FEC, séparées par le séparateur
        /// utilisé pour les exports. L'ensemble est composé dans l'ordre logique des colonnes
        /// définies dans la méthode ObtenirStructureConcept.
        /// </returns>
        private string ConstruireChainePourFlux(ExportFEC exportFEC)
        {
            // Builds 22 fields, each followed by a tab, including a trailing tab after IdClient.
            // Debit and credit are mandatory, so a null gives "0,00". Montantdevise is optional
            // and is left empty when null. Numbers use a comma and no group separator, so 1234.5
            // becomes "1234,50". An empty currency falls back to DeviseParDefaut. Field 19 matches
            // whichever of CodeEtab or DateRglt the header kept. Accounts starting "40" or "41"
            // with a letter third, such as "40ABC", become "401ABC" and are passed to Tronquer
            // when longer than LongueurCompte.
            return
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.JournalCode) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.JournalLib) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.EcritureNum) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerDate(exportFEC.EcritureDate) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerCompte(exportFEC.CompteNum, LongueurCompte) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.CompteLib) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.CompAuxNum) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.CompAuxLib) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.PieceRef) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerDate(exportFEC.PieceDate) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.EcritureLib) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerMontant(exportFEC.Debit, true) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerMontant(exportFEC.Credit, true) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.EcritureLet) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerDate(exportFEC.DateLet) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerDate(exportFEC.ValidDate) + SeparateurChamp +
                ArchivageReglementaireRules.DonnerMontant(exportFEC.Montantdevise, false) + SeparateurChamp +
                ((exportFEC.Iddevise.IsNullOrEmpty()) ? ParamArchivageReglementaire.DeviseParDefaut : ArchivageReglementaireRules.NettoyerLibelle(exportFEC.Iddevise)) + SeparateurChamp +
                ObtenirEtabReglement(ArchivageReglementaireRules.NettoyerLibelle(exportFEC.CodeEtab), exportFEC.DateRglt) + SeparateurChamp +
                ((EstDateReglementAlimente()) ? ArchivageReglementaireRules.NettoyerLibelle(exportFEC.ModeRglt) : string.Empty) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.NatOp) + SeparateurChamp +
                ArchivageReglementaireRules.NettoyerLibelle(exportFEC.IdClient) + SeparateurChamp;
        }

        /// <summary>
        /// Créer l'entête des fichiers
        /// </summary>
        /// <param name="streamWriter">stream qui écrira dans le fichier</param>
        private void CreerEnteteFlux(StreamWriter streamWriter)
        {
            StringBuilder chaineConcept = new StringBuilder();
            // Columns follow OrdreColonne, not list order. The layout declares 23 columns and one
            // is always removed below, so the header has 22, matching the data lines.
            List<string> colonnes = this.ParametrageConcept.ListeDescriptionColonne.OrderBy(c => c.OrdreColonne).Select(c => c.NomColonne).ToList();
            // DateRglt is kept whenever the establishment case does not apply, even if no
            // settlement date is filled, so its data cell is then empty.
            if (EstEtablissementAlimente())
                colonnes.Remove("DateRglt");
            else
                colonnes.Remove("CodeEtab");

            foreach (string colonne in colonnes)
                chaineConcept.Append(colonne + SeparateurChamp);

            streamWriter.WriteLine(chaineConcept);
        }

        #endregion Méthodes publiques

        #region Méthodes privées

        private static string ObtenirEtabReglement(string sCodeEtab, DateTime? dateReglement)
        {
            string res = string.Empty;
            // The establishment code wins over the settlement date. When neither case applies the
            // cell is empty.
            if (EstEtablissementAlimente())
                res = sCodeEtab;
            else if (EstDateReglementAlimente())
            {
                res = ArchivageReglementaireRules.DonnerDate(dateReglement);
            }

            return res;
        }

        /// <summary>
        /// Savoir s'il s'agit du concept établissement alimenté
        /// </summary>
        protected static bool EstEtablissementAlimente()
        {
            // The comparison is case-sensitive, so only the exact "BIC" together with FlCodAct set
            // to true selects the establishment column.
            return !string.IsNullOrEmpty(CategorieRevenu)
                && CategorieRevenu.Equals("BIC", System.StringComparison.InvariantCulture) && FlCodAct;
        }

        /// <summary>
        /// Savoir s'il s'agit du concept date réglement alimenté
        /// </summary>
        protected static bool EstDateReglementAlimente()
        {
            // True only for "BA" or "BNC" with a non-null mode equal to Tresorerie. It also
            // decides whether ModeRglt is written.
            if (!string.IsNullOrEmpty(CategorieRevenu))
                if (CategorieRevenu.Equals("BA", System.StringComparison.InvariantCulture)
                || CategorieRevenu.Equals("BNC", System.StringComparison.InvariantCulture))
                    if (ModeTenueCompta != null)
                        return ModeTenueCompta.Equals(ModeTenueComptabilite.Tresorerie);

            // A missing category or mode, or any other category, gives false.
            return false;
        }

        #endregion Méthodes privées

        /// <summary>
        /// Obtenir la structure du concept archivage réglementaire
        /// </summary>
        /// <returns>caractéristiques du concept</returns>
        public override List<string> ObtenirStructureConcept()
        {
            // Each entry is order;name;width;description. The base keeps only strings that split
            // into exactly four parts. Widths are stored, but the lines written here are not
            // padded to them.
            return new List<string> {
            "1;JournalCode;2;Code journal",
            "2;JournalLib;30;Libelle journal",
            "3;EcritureNum;10;Numero d'ecriture",
            "4;EcritureDate;8;Date de comptabilisation",
            "5;CompteNum;10;Numero de compte",
            "6;CompteLib;30;Libelle de compte",
            "7;CompAuxNum;10;Numero de compte auxiliaire",
            "8;CompAuxLib;30;Libelle de compte auxiliaire",
            "9;PieceRef;8;Numero de piece",
            "10;PieceDate;8;Date de piece",
            "11;EcritureLib;30;Libelle de l'ecriture",
            "12;Debit;13;Debit",
            "13;Credit;13;Credit",
            "14;EcritureLet;3;Lettrage",
            "15;DateLet;8;Date de lettrage",
            "16;ValidDate;8;Date de validation",
            "17;Montantdevise;10;Montant devise",
            "18;Idevise;3;Identifiant devise",
            "19;DateRglt;8;Date de reglement",
            "20;CodeEtab;10;Code établissement",
            "21;ModeRglt;30;Mode de reglement",
            "22;NatOp;30;Natude de l'operation",
            "23;IdClient;30;Identifiantc client"};
        }
    }
}
