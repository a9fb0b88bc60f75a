/*
 * Describes the PrefEcritureDossier exchange table as ADO.NET column definitions. Three string
 * properties give the table, container and entity names. Each remaining property builds a
 * DataColumn with a fixed name and CLR type. Value columns come in pairs, each followed by a
 * Boolean column named Est…Obligatoire. Every getter returns a new DataColumn that belongs to no
 * table on each call, so the same definitions can be added to several DataTable instances. Cells
 * must then be addressed by ColumnName, because DataRow throws when indexed with a column from
 * another table.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Holds no fields or state, so any instance gives the same answers and instances can be
    /// created wherever needed. All members are virtual, so a subclass can change a name or a type
    /// while callers keep using the same property.
    /// </summary>
    public class EchangePrefEcritureDossier
    {
        #region Constantes
        /// <summary>
        /// Returns the same text as NomConteneur. Code reading either property gets
        /// "PrefEcritureDossier" unless a subclass overrides only one of them.
        /// </summary>
        public virtual string NomTable { get { return "PrefEcritureDossier"; } }

        public virtual string NomConteneur { get { return "PrefEcritureDossier"; } }

        /// <summary>
        /// Differs from the table name only by the Entite prefix: PrefEcritureDossier becomes
        /// EntitePrefEcritureDossier.
        /// </summary>
        public virtual string NomEntite { get { return "EntitePrefEcritureDossier"; } }

        /// <summary>
        /// The DataColumn(string, Type) constructor leaves AllowDBNull true and Table null, so new
        /// rows hold DBNull here until a value is set. A column can belong to only one table, and
        /// building a fresh instance on each access lets two tables each add Quantite1 without an
        /// ArgumentException.
        /// </summary>
        public virtual DataColumn Quantite1 { get { return new DataColumn("Quantite1", typeof(System.Int32)); } }

        /// <summary>
        /// Boolean flag paired with Quantite1. The same value-then-Est…Obligatoire pattern repeats
        /// down to SaisirEnDevise, so each setting carries its own flag column.
        /// </summary>
        public virtual DataColumn EstQuantite1Obligatoire { get { return new DataColumn("EstQuantite1Obligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Adding Quantite1 and Quantite2 to one table works because their names differ. Adding
        /// Quantite2 twice to the same table throws DuplicateNameException, since both calls yield
        /// columns named Quantite2.
        /// </summary>
        public virtual DataColumn Quantite2 { get { return new DataColumn("Quantite2", typeof(System.Int32)); } }

        public virtual DataColumn EstQuantite2Obligatoire { get { return new DataColumn("EstQuantite2Obligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn ActiviteAnalytique { get { return new DataColumn("ActiviteAnalytique", typeof(System.Int32)); } }

        public virtual DataColumn EstActiviteAnalytiqueObligatoire { get { return new DataColumn("EstActiviteAnalytiqueObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn CodeTva { get { return new DataColumn("CodeTva", typeof(System.Boolean)); } }

        public virtual DataColumn EstCodeTvaObligatoire { get { return new DataColumn("EstCodeTvaObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Because each read builds a new object, Numero == Numero compares false. Match columns by
        /// comparing their ColumnName strings, not by reference.
        /// </summary>
        public virtual DataColumn Numero { get { return new DataColumn("Numero", typeof(System.Int32)); } }

        public virtual DataColumn EstNumeroObligatoire { get { return new DataColumn("EstNumeroObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn Date1 { get { return new DataColumn("Date1", typeof(System.Int32)); } }

        public virtual DataColumn EstDate1Obligatoire { get { return new DataColumn("EstDate1Obligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn Date2 { get { return new DataColumn("Date2", typeof(System.Int32)); } }

        public virtual DataColumn EstDate2Obligatoire { get { return new DataColumn("EstDate2Obligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn QualifiantMouvement { get { return new DataColumn("QualifiantMouvement", typeof(System.Boolean)); } }

        public virtual DataColumn EstQualifiantMouvementObligatoire { get { return new DataColumn("EstQualifiantMouvementObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn LibelleMouvement { get { return new DataColumn("LibelleMouvement", typeof(System.Boolean)); } }

        public virtual DataColumn EstLibelleMouvementObligatoire { get { return new DataColumn("EstLibelleMouvementObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn LibellePiece { get { return new DataColumn("LibellePiece", typeof(System.Boolean)); } }

        public virtual DataColumn EstLibellePieceObligatoire { get { return new DataColumn("EstLibellePieceObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn DateFacture { get { return new DataColumn("DateFacture", typeof(System.Boolean)); } }

        public virtual DataColumn EstDateFactureObligatoire { get { return new DataColumn("EstDateFactureObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn NumeroFacture { get { return new DataColumn("NumeroFacture", typeof(System.Boolean)); } }

        public virtual DataColumn EstNumeroFactureObligatoire { get { return new DataColumn("EstNumeroFactureObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn TypeDocument { get { return new DataColumn("TypeDocument", typeof(System.Boolean)); } }

        public virtual DataColumn EstTypeDocumentObligatoire { get { return new DataColumn("EstTypeDocumentObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn ControleUniciteNumPiece { get { return new DataColumn("ControleUniciteNumPiece", typeof(System.Boolean)); } }

        public virtual DataColumn EstControleUniciteNumPieceObligatoire { get { return new DataColumn("EstControleUniciteNumPieceObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// Int32 column among mostly Boolean settings. A DataRow converts assigned values to Int32
        /// and throws ArgumentException when a value such as "abc" cannot be converted.
        /// </summary>
        public virtual DataColumn RetourCurseurEcrSuivante { get { return new DataColumn("RetourCurseurEcrSuivante", typeof(System.Int32)); } }

        public virtual DataColumn EstRetourCurseurEcrSuivanteObligatoire { get { return new DataColumn("EstRetourCurseurEcrSuivanteObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn SaisieDatesEcheances { get { return new DataColumn("SaisieDatesEcheances", typeof(System.Boolean)); } }

        public virtual DataColumn EstSaisieDatesEcheancesObligatoire { get { return new DataColumn("EstSaisieDatesEcheancesObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn EcheancesFournisseurs { get { return new DataColumn("EcheancesFournisseurs", typeof(System.Boolean)); } }

        public virtual DataColumn EstEcheancesFournisseursObligatoire { get { return new DataColumn("EstEcheancesFournisseursObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// MaxLength stays at its default of -1, so the table itself puts no limit on the length of
        /// the string. Any bound has to be applied by the code that fills or reads it.
        /// </summary>
        public virtual DataColumn ComptesFournisseurs { get { return new DataColumn("ComptesFournisseurs", typeof(System.String)); } }

        public virtual DataColumn EstComptesFournisseursObligatoire { get { return new DataColumn("EstComptesFournisseursObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn EcheancesClients { get { return new DataColumn("EcheancesClients", typeof(System.Boolean)); } }

        public virtual DataColumn EstEcheancesClientsObligatoire { get { return new DataColumn("EstEcheancesClientsObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn ComptesClients { get { return new DataColumn("ComptesClients", typeof(System.String)); } }

        public virtual DataColumn EstComptesClientsObligatoire { get { return new DataColumn("EstComptesClientsObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn DateEcheance { get { return new DataColumn("DateEcheance", typeof(System.Boolean)); } }

        public virtual DataColumn EstDateEcheanceObligatoire { get { return new DataColumn("EstDateEcheanceObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn ModeReglement { get { return new DataColumn("ModeReglement", typeof(System.Boolean)); } }

        public virtual DataColumn EstModeReglementObligatoire { get { return new DataColumn("EstModeReglementObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn CompteBanqueReglement { get { return new DataColumn("CompteBanqueReglement", typeof(System.Boolean)); } }

        public virtual DataColumn EstCompteBanqueReglementObligatoire { get { return new DataColumn("EstCompteBanqueReglementObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn CreationAutoCptTiersCodeAlpha { get { return new DataColumn("CreationAutoCptTiersCodeAlpha", typeof(System.Boolean)); } }

        public virtual DataColumn EstCreationAutoCptTiersCodeAlphaObligatoire { get { return new DataColumn("EstCreationAutoCptTiersCodeAlphaObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// In this pair the value is a String while its flag is Boolean. Code that walks the pairs
        /// generically cannot assume one type for both columns of a pair.
        /// </summary>
        public virtual DataColumn TypeSaisieAutoriseRegltLettrage { get { return new DataColumn("TypeSaisieAutoriseRegltLettrage", typeof(System.String)); } }

        public virtual DataColumn EstTypeSaisieAutoriseRegltLettrageObligatoire { get { return new DataColumn("EstTypeSaisieAutoriseRegltLettrageObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn RetraitVisaModifEcrGest { get { return new DataColumn("RetraitVisaModifEcrGest", typeof(System.Boolean)); } }

        public virtual DataColumn EstRetraitVisaModifEcrGestObligatoire { get { return new DataColumn("EstRetraitVisaModifEcrGestObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn AfficheListeLibMvtCompte { get { return new DataColumn("AfficheListeLibMvtCompte", typeof(System.Boolean)); } }

        public virtual DataColumn EstAfficheListeLibMvtCompteObligatoire { get { return new DataColumn("EstAfficheListeLibMvtCompteObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// String value column with a Boolean flag, built the same way as ComptesClients and
        /// ComptesFournisseurs. No format or separator for the stored text is enforced by the
        /// column.
        /// </summary>
        public virtual DataColumn ComptesConcernes { get { return new DataColumn("ComptesConcernes", typeof(System.String)); } }

        public virtual DataColumn EstComptesConcernesObligatoire { get { return new DataColumn("EstComptesConcernesObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn CompteContrePasseTVA { get { return new DataColumn("CompteContrePasseTVA", typeof(System.String)); } }

        public virtual DataColumn EstCompteContrePasseTVAObligatoire { get { return new DataColumn("EstCompteContrePasseTVAObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn GestionTVAReleve { get { return new DataColumn("GestionTVAReleve", typeof(System.Boolean)); } }

        public virtual DataColumn EstGestionTVAReleveObligatoire { get { return new DataColumn("EstGestionTVAReleveObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn CompteExploitantDefaut { get { return new DataColumn("CompteExploitantDefaut", typeof(System.String)); } }

        public virtual DataColumn EstCompteExploitantDefautObligatoire { get { return new DataColumn("EstCompteExploitantDefautObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn AffecterRgltEnCoursSaisie { get { return new DataColumn("AffecterRgltEnCoursSaisie", typeof(System.Boolean)); } }

        public virtual DataColumn EstAffecterRgltEnCoursSaisieObligatoire { get { return new DataColumn("EstAffecterRgltEnCoursSaisieObligatoire", typeof(System.Boolean)); } }

        /// <summary>
        /// The name ends in Id, but the column is a plain Int32. No relation or foreign-key
        /// constraint to another table is declared here.
        /// </summary>
        public virtual DataColumn TypeTauxDeviseId { get { return new DataColumn("TypeTauxDeviseId", typeof(System.Int32)); } }

        public virtual DataColumn EstTypeTauxDeviseIdObligatoire { get { return new DataColumn("EstTypeTauxDeviseIdObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn ModificationTauxChange { get { return new DataColumn("ModificationTauxChange", typeof(System.Boolean)); } }

        public virtual DataColumn EstModificationTauxChangeObligatoire { get { return new DataColumn("EstModificationTauxChangeObligatoire", typeof(System.Boolean)); } }

        public virtual DataColumn SaisirEnDevise { get { return new DataColumn("SaisirEnDevise", typeof(System.Boolean)); } }

        /// <summary>
        /// Last flag of the set. The class keeps no list of its columns, so a caller building a
        /// table must name each property it wants to add.
        /// </summary>
        public virtual DataColumn EstSaisirEnDeviseObligatoire { get { return new DataColumn("EstSaisirEnDeviseObligatoire", typeof(System.Boolean)); } }
        #endregion
    }
}
