/*
 * Exposes one row of a balance computation result, read from a DataContainerReader that the caller
 * positions, as typed properties and as per-period amount and quantity methods. It also exposes
 * the revision visas, comments and attached document names that belong to that row's account.
 * Optional balance columns are resolved through a name-to-ordinal map, so an absent or DBNull
 * column yields null, 0, Guid.Empty or NonDetermine instead of failing. Per-period values come
 * from columns whose names join a root constant, the period's data value and, for analytic-only
 * figures, a suffix. The constructor consumes rows from three secondary readers in the order
 * comments, visas, documents: it skips rows of unrelated accounts, then gathers the consecutive
 * rows of the current account into lists. Each secondary reader is left where this instance
 * stopped, and its end-of-data flag is exposed, so the reader can go on into the next account's
 * rows.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Every property and method reads the balance reader's current row at call time and caches
    /// nothing, so the values change when the caller advances that reader. Only the visa, comment
    /// and document lists are fixed at construction.
    /// </summary>
    public class TraducteurLigneCalculBalanceRules
    {
        #region Attributs

        /// <summary>
        /// Balance reader positioned on the row this instance describes. This class reads from it
        /// but never calls Read on it.
        /// </summary>
        readonly DataContainerReader _dataContainerLecteurBalance;
        /// <summary>
        /// Maps column names to ordinals for the optional balance columns. A name that is missing
        /// or mapped to -1 counts as absent, so accessors can return defaults instead of reading an
        /// unknown column.
        /// </summary>
        readonly Dictionary<string, int> _listeChampsTableBalance;
        /// <summary>
        /// Only the keys of this dictionary are used. The skip loops in the list builders stop on a
        /// secondary row whose account is a key here, which leaves that row for the instance of
        /// that account. The mapped values are discarded.
        /// </summary>
        readonly Dictionary<Guid, Guid> _dicoBalanceCompteId;

        #endregion

        #region Propriétés

        /// <summary>
        /// True only when ColonneChamp finds a usable ordinal. Accessors call this before touching
        /// the reader, so a column missing from the map is never read.
        /// </summary>
        private bool ChampExiste(string nomChamp)
        {
            if (this.ColonneChamp(nomChamp) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the mapped ordinal, or -1 when the name is not a key or is mapped to -1, so
        /// callers only test for -1. For example, with a map holding a name N mapped to 4, the
        /// result is 4 for N and -1 for any other name.
        /// </summary>
        private int ColonneChamp(string nomChamp)
        {
            int i;
            if ((this._listeChampsTableBalance.TryGetValue(nomChamp, out i)) && (i != -1))
            {
                return i;
            }
            return -1;
        }

        /// <summary>
        /// Shorthand for the balance reader used by every balance accessor.
        /// </summary>
        DataContainerReader TableBalance
        {
            get { return _dataContainerLecteurBalance; }
        }

        #endregion

        #region Contructeur

        /// <summary>
        /// The finFichier flags say whether each secondary reader is already past its last row.
        /// Each list is built only when its reader is not at the end and the balance row has a
        /// non-null account id. Otherwise the list stays null and that reader is left untouched.
        /// </summary>
        public TraducteurLigneCalculBalanceRules(
            DataContainerReader dataContainerLecteurBalance,
            Dictionary<string, int> listeChampsTableBalance,
            Dictionary<Guid, Guid> dicoBalanceCompteId,
            DataContainerReader dataContainerLecteurDocument,
            bool finFichierDocumentActuel,
            DataContainerReader dataContainerLecteurVisa,
            bool finFichierVisaActuel,
            DataContainerReader dataContainerLecteurCommentaire,
            bool finFichierCommentaireActuel
            )
        {
            // These fields must be set before any builder runs, because CompteId and the skip
            // loops read the balance reader and the dictionary.
            this._dataContainerLecteurBalance = dataContainerLecteurBalance;
            this._listeChampsTableBalance = listeChampsTableBalance;
            this._dicoBalanceCompteId = dicoBalanceCompteId;

            // The reader and flag are stored before ConstruireListeLigneCommentaire is called,
            // because that method reads and advances the reader through these fields and updates
            // the flag in place.
            this._dataContainerLecteurCommentaire = dataContainerLecteurCommentaire;
            this._finFichierCommentaireActuel = finFichierCommentaireActuel;
            // The account id column is located with GetOrdinal rather than the optional-column
            // map, so this column must exist in the balance reader even if the map lacks it.
            if (!finFichierCommentaireActuel && !TableBalance.IsDBNull(TableBalance.GetOrdinal(Constantes.NomChampCalculBalance.CompteId)))
            {
                this.ConstruireListeLigneCommentaire();
            }

            // Visas are gathered second. Each builder works on its own reader and compares against
            // the same balance CompteId, so this order does not change which rows each builder
            // collects.
            this._dataContainerLecteurVisa = dataContainerLecteurVisa;
            this._finFichierVisaActuel = finFichierVisaActuel;
            if (!finFichierVisaActuel && !TableBalance.IsDBNull(TableBalance.GetOrdinal(Constantes.NomChampCalculBalance.CompteId)))
            {
                this.ConstruireListeLigneVisa();
            }

            // Documents are gathered last, under the same guard and with the same
            // skip-then-collect pass as comments and visas.
            this._dataContainerLecteurDocument = dataContainerLecteurDocument;
            this._finFichierDocumentActuel = finFichierDocumentActuel;
            if (!finFichierDocumentActuel && !TableBalance.IsDBNull(TableBalance.GetOrdinal(Constantes.NomChampCalculBalance.CompteId)))
            {
                this.ConstruireListeLigneDocument();
            }
        }

        #endregion

        #region Méthodes

        /// Données pour le tri sur la colonne N° de compte
        public string CompteTri
        {
            // Read by name with a direct cast and no existence or DBNull check, so the balance
            // reader must always supply this column as a non-null string.
            get { return (string)TableBalance[Constantes.NomChampCalculBalance.CompteTri]; }
        }

        /// Date de fin de période
        public DateTime? DateFinMois
        {
            get
            {
                // Locates the column with GetOrdinal rather than the optional-column map, so the
                // column must exist. A DBNull value becomes null instead of failing the cast.
                if (!TableBalance.IsDBNull(TableBalance.GetOrdinal(Constantes.NomChampCalculBalance.DateFinMois)))
                {
                    return (DateTime)TableBalance[Constantes.NomChampCalculBalance.DateFinMois];
                }

                return null;
            }
        }

        /// Code alpha
        public string CodeAlpha
        {
            get
            {
                // Optional-column rule shared by most accessors below. A column absent from the
                // map, or a DBNull value, gives null; otherwise the value is read by name and
                // cast, so a present value must be a string.
                string monChamp = Constantes.NomChampCalculBalance.CodeAlpha;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (string)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// Type de compte
        public TypeCompte TypeCptId
        {
            get
            {
                // An absent column gives NonDetermine. A present column is unboxed as a short
                // without a DBNull check and converted with EnumHelper.Parse, falling back to
                // NonDetermine when Parse reports failure.
                string monChamp = Constantes.NomChampCalculBalance.TypeCptId;
                if (ChampExiste(monChamp))
                {
                    TypeCompte monType;
                    if (!EnumHelper.Parse<TypeCompte>((short)TableBalance[monChamp], out monType))
                    {
                        monType = TypeCompte.NonDetermine;
                    }

                    return monType;
                }

                return TypeCompte.NonDetermine;
            }
        }

        /// Compte centralisateur
        public string CompteCentralisateur
        {
            get
            {
                // Same rule as CodeAlpha: null when the column is absent from the map or holds
                // DBNull, otherwise the string value.
                string monChamp = Constantes.NomChampCalculBalance.CompteCentralisateur;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (string)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// Compte Centralisateur Id
        public Guid? CptCentralisateurId
        {
            get
            {
                // Same rule, but the value is unboxed to Guid, so a present non-null value must be
                // a Guid.
                string monChamp = Constantes.NomChampCalculBalance.CptCentralisateurId;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (Guid)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// Libellé du compte
        public string Libelle
        {
            get
            {
                string monChamp = Constantes.NomChampCalculBalance.Libelle;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (string)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// N° de compte
        public string Compte
        {
            get
            {
                // Null when this optional column is absent or DBNull. CompteTri, by contrast, is
                // always read with no checks.
                string monChamp = Constantes.NomChampCalculBalance.Compte;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (string)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// Unité 1
        public string Unite1
        {
            get
            {
                // Unite1 and Unite2 follow the same nullable-string rule, and either can be null
                // independently of the other.
                string monChamp = Constantes.NomChampCalculBalance.Unite1;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (string)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// Unité 2
        public string Unite2
        {
            get
            {
                string monChamp = Constantes.NomChampCalculBalance.Unite2;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (string)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        /// Identifiant unique d'un compte
        public Guid CompteId
        {
            // Required column with no checks. The constructor tests this same column for DBNull
            // before building any list, and the builders compare every secondary row against it,
            // so it must be a non-null Guid whenever a list is built.
            get { return (Guid)TableBalance[Constantes.NomChampCalculBalance.CompteId]; }
        }

        /// Montant hors à-nouveaux - Débit
        public Decimal? MontantHorsANDebit(PeriodeCalculBalance periode)
        {
            // The column name is the root constant followed by the period's data value: with root
            // R and data value D, the column read is R followed by D. A column missing from the
            // map, or a DBNull value, yields null rather than zero.
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantHorsANDebit + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// Montant hors à-nouveaux - Crédit
        public Decimal? MontantHorsANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantHorsANCredit + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// Montant à-nouveaux - Débit
        public Decimal? MontantANDebit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantANDebit + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// Montant à-nouveaux - Crédit
        public Decimal? MontantANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantANCredit + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// Solde - Débiteur
        public Decimal? SoldeDebiteur(PeriodeCalculBalance periode)
        {
            // Solde columns use the same root-plus-period naming. Debit and credit balances are
            // separate columns, and either can be null.
            string nomChamp = Constantes.NomChampCalculBalance.RacineSoldeDebiteur + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// Solde - Crédit
        public Decimal? SoldeCrediteur(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineSoldeCrediteur + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///Nomnbre de mouvements hors à-nouveaux
        public int NbMouvementsHorsAN(PeriodeCalculBalance periode)
        {
            // Movement counts go through ChampInt, so an absent or DBNull column gives 0 rather
            // than null. That 0 cannot be told apart from a real count of zero.
            string nomChamp = Constantes.NomChampCalculBalance.RacineNbMouvementsHorsAN + periode.GetDataValue();

            return this.ChampInt(nomChamp);
        }

        ///Nomnbre de mouvements à- nouveaux
        public int NbMouvementsAN(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineNbMouvementsAN + periode.GetDataValue();

            return this.ChampInt(nomChamp);
        }

        /// Quantité 1 de la période (en unité de base) (P)
        public Decimal? Quantite1P
        {
            get
            {
                // Unlike the per-period methods, the quantity properties read fixed column names
                // that do not depend on any period.
                string nomChamp = Constantes.NomChampCalculBalance.Quantite1P;
                return this.ChampDecimalNullable(nomChamp);
            }
        }

        /// Quantité 2 de la période (en unité 2) (P)
        public Decimal? Quantite2P
        {
            get
            {
                string nomChamp = Constantes.NomChampCalculBalance.Quantite2P;
                return this.ChampDecimalNullable(nomChamp);
            }
        }

        /// Quantité 1 de la période (en unité de base) (P-1)
        public Decimal? Quantite1PMoins1
        {
            get
            {
                // The P-1 quantities are separate fixed columns. Each is null when the map lacks
                // it or its value is DBNull.
                string nomChamp = Constantes.NomChampCalculBalance.Quantite1PMoins1;
                return this.ChampDecimalNullable(nomChamp);
            }
        }

        /// Quantité 2 de la période (en unité 2) (P-1)
        public Decimal? Quantite2PMoins1
        {
            get
            {
                string nomChamp = Constantes.NomChampCalculBalance.Quantite2PMoins1;
                return this.ChampDecimalNullable(nomChamp);
            }
        }

        /// Identifiant d'exercice comptable
        public Guid ExerciceId
        {
            get
            {
                // An absent column gives Guid.Empty. A present column is unboxed with no DBNull
                // check, so it must then hold a non-null Guid.
                string monChamp = Constantes.NomChampCalculBalance.ExerciceId;
                if (ChampExiste(monChamp))
                {
                    return (Guid)TableBalance[monChamp];
                }
                else
                {
                    return Guid.Empty;
                }
            }
        }

        /// Type de solde attendu
        public TypeSoldeAttendu? TypeSoldeAttenduId
        {
            get
            {
                // Null means the column is absent. NonDetermine means the column exists but
                // EnumHelper.Parse could not convert its short value, so callers can tell these
                // two cases apart.
                string monChamp = Constantes.NomChampCalculBalance.TypeSoldeAttenduId;
                if (ChampExiste(monChamp))
                {
                    TypeSoldeAttendu monType;
                    if (!EnumHelper.Parse<TypeSoldeAttendu>((short)TableBalance[monChamp], out monType))
                    {
                        monType = TypeSoldeAttendu.NonDetermine;
                    }

                    return monType;
                }

                return null;
            }
        }

        #region Méthodes fiscal / gestion 

        /// <summary>
        /// Montant hors à-nouveaux fiscal / gestion - Crédit
        /// </summary>
        public Decimal? MontantFiscalHorsANCredit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {

            // In Fiscal mode the plain hors-AN credit column is returned. In any other mode the
            // value comes from the fiscal/gestion cumul column for the period. For example, Fiscal
            // returns MontantHorsANCredit(periode), while Gestion reads the column named
            // RacineCumulCreditCVFiscalGestionHorsAN plus the period's data value.
            if (modeCalculBalance == ModeCalculFiscalGestion.Fiscal)
            {

                return MontantHorsANCredit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulCreditCVFiscalGestionHorsAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// <summary>
        /// Montant hors à-nouveaux fiscal / gestion - Débit
        /// </summary>
        public Decimal? MontantFiscalHorsANDebit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {
            // Same switch for debit: Fiscal mode reuses MontantHorsANDebit, and other modes read
            // the hors-AN debit cumul column for the period.
            if (modeCalculBalance == ModeCalculFiscalGestion.Fiscal)
            {

                return MontantHorsANDebit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulDebitCVFiscalGestionHorsAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// <summary>
        /// Montant à-nouveaux fiscal / gestion - Crédit
        /// </summary>
        public Decimal? MontantFiscalANCredit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {
            // À-nouveaux version of the switch: Fiscal mode returns MontantANCredit, and other
            // modes read the AN credit cumul column.
            if (modeCalculBalance == ModeCalculFiscalGestion.Fiscal)
            {

                return MontantANCredit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulCreditCVFiscalGestionAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// <summary>
        /// Montant à-nouveaux fiscal / gestion - Débit
        /// </summary>
        public Decimal? MontantFiscalANDebit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {
            // Fiscal mode returns MontantANDebit; other modes read the AN debit cumul column for
            // the period.
            if (modeCalculBalance == ModeCalculFiscalGestion.Fiscal)
            {

                return MontantANDebit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulDebitCVFiscalGestionAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }


        /// <summary>
        /// Montant hors à-nouveaux fiscal / gestion - Crédit
        /// </summary>
        public Decimal? MontantGestionHorsANCredit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {

            // Mirror of the Fiscal methods: here the plain column is used in Gestion mode and the
            // cumul column otherwise. Both families read the same cumul column, so in Fiscal or
            // Gestion mode exactly one of MontantFiscalHorsANCredit and MontantGestionHorsANCredit
            // returns the plain amount, and the other returns the cumul value.
            if (modeCalculBalance == ModeCalculFiscalGestion.Gestion)
            {

                return MontantHorsANCredit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulCreditCVFiscalGestionHorsAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// <summary>
        /// Montant hors à-nouveaux fiscal / gestion - Débit
        /// </summary>
        public Decimal? MontantGestionHorsANDebit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {
            // Gestion mode reuses MontantHorsANDebit; any other mode reads the same debit cumul
            // column as MontantFiscalHorsANDebit does outside Fiscal mode.
            if (modeCalculBalance == ModeCalculFiscalGestion.Gestion)
            {

                return MontantHorsANDebit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulDebitCVFiscalGestionHorsAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// <summary>
        /// Montant à-nouveaux fiscal / gestion - Crédit
        /// </summary>
        public Decimal? MontantGestionANCredit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {
            // Gestion mode returns MontantANCredit; any other mode reads the AN credit cumul
            // column.
            if (modeCalculBalance == ModeCalculFiscalGestion.Gestion)
            {

                return MontantANCredit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulCreditCVFiscalGestionAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        /// <summary>
        /// Montant à-nouveaux fiscal / gestion - Débit
        /// </summary>
        public Decimal? MontantGestionANDebit(PeriodeCalculBalance periode, ModeCalculFiscalGestion modeCalculBalance)
        {
            // Gestion mode returns MontantANDebit; any other mode reads the AN debit cumul column.
            if (modeCalculBalance == ModeCalculFiscalGestion.Gestion)
            {

                return MontantANDebit(periode);
            }

            string nomChamp = Constantes.NomChampCalculBalance.RacineCumulDebitCVFiscalGestionAN + periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        #endregion

        #region interface revisions

        /// <summary>
        /// Visas of the current account. This stays null, not empty, when the reader holds no row
        /// for this account or when the builder is not run.
        /// </summary>
        List<CptPerioVisa> _listeVisa;
        /// <summary>
        /// Visa reader received from the caller. This instance advances it past the rows it
        /// consumes.
        /// </summary>
        readonly DataContainerReader _dataContainerLecteurVisa;
        /// <summary>
        /// True once the visa reader's Read has returned false. After that, no further row of that
        /// reader is read.
        /// </summary>
        bool _finFichierVisaActuel;

        private DataContainerReader TableVisa
        {
            get { return _dataContainerLecteurVisa; }
        }

        /// <summary>
        /// Returns the list field itself, which may be null; no copy is made.
        /// </summary>
        public List<CptPerioVisa> ListeVisa()
        {
            return _listeVisa;
        }

        /// <summary>
        /// Comments of the current account; null when none were gathered.
        /// </summary>
        List<CommentaireRevision> _listeCommentaire;
        bool _finFichierCommentaireActuel;
        readonly DataContainerReader _dataContainerLecteurCommentaire;

        private DataContainerReader TableCommentaire
        {
            get { return _dataContainerLecteurCommentaire; }
        }

        public List<CommentaireRevision> ListeCommentaire()
        {
            return _listeCommentaire;
        }

        /// <summary>
        /// File names of documents attached to the current account. The list is null when none were
        /// gathered, and individual entries can be null.
        /// </summary>
        List<string> _listeDocument;
        readonly DataContainerReader _dataContainerLecteurDocument;
        bool _finFichierDocumentActuel;

        /// <summary>
        /// Permet d'indiqué si l'on est en fin de fichier commentaire
        /// </summary>
        public bool FinFichierCommentaireActuel
        {
            // Reflects the reads made by this instance. Pass it as the comment flag when the same
            // reader is given to another instance, because the constructor trusts the flag instead
            // of probing the reader.
            get { return _finFichierCommentaireActuel; }
        }
        private DataContainerReader TableDocument
        {
            get { return _dataContainerLecteurDocument; }
        }

        public List<string> ListeDocument()
        {
            return _listeDocument;
        }

        /// <summary>
        /// Permet d'indiquer si l'on est en fin de fichier Document
        /// </summary>
        public bool FinFichierDocumentActuel
        {
            // Document counterpart of FinFichierCommentaireActuel, updated by
            // ConstruireListeLigneDocument.
            get { return _finFichierDocumentActuel; }
        }

        /// <summary>
        /// Permet d'indiqué si l'on est en fin de fichier visa
        /// </summary>
        public bool FinFichierVisaActuel
        {
            // Visa counterpart of FinFichierCommentaireActuel, updated by
            // ConstruireListeLigneVisa.
            get { return _finFichierVisaActuel; }
        }

        /// <summary>
        /// Creation de la liste des visa
        /// </summary>
        private void ConstruireListeLigneVisa()
        {
            // The first pass skips secondary rows until one belongs to the current account or to a
            // key of _dicoBalanceCompteId. Example: the current account is A and the row is for B.
            // If B is not a key, the row is dropped and the reader advances. If B is a key, the
            // pass stops and the collecting loop does not run, so the list stays null and the row
            // remains for B's instance.
            Guid idCompte;
            while (!_finFichierVisaActuel
                && !CompteId.IsEqual((Guid)_dataContainerLecteurVisa[Consultations.Constantes.NomChampVisaBalance.CompteId])
                && !_dicoBalanceCompteId.TryGetValue((Guid)_dataContainerLecteurVisa[Consultations.Constantes.NomChampCommentaireBalance.CompteId], out idCompte))
            {
                // Read returns false past the last row. Storing its negation stops both loops
                // before the current row is read again.
                _finFichierVisaActuel = !_dataContainerLecteurVisa.Read();
            }

            // The second pass takes consecutive rows of the current account and stops at the first
            // row of another account, leaving the reader on it. Rows for this account that appear
            // later are not collected by this instance.
            while (!_finFichierVisaActuel && CompteId.IsEqual((Guid)_dataContainerLecteurVisa[Consultations.Constantes.NomChampVisaBalance.CompteId]))
            {
                //Instanciation
                if (_listeVisa == null)
                {
                    // Created on the first matching row, which is why ListeVisa is null rather
                    // than empty when nothing matches.
                    _listeVisa = new List<CptPerioVisa>();
                }

                CptPerioVisa nouvelleVisa = new CptPerioVisa();
                // Identifiers, domain and period are required columns read with direct casts;
                // DomaineId must hold an Int32.
                nouvelleVisa.Id = (Guid)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.Id];
                nouvelleVisa.DomaineId = (Int32)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.DomaineId];
                nouvelleVisa.DossierId = (Guid)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.DossierId];
                nouvelleVisa.CompteId = (Guid)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.CompteId];
                nouvelleVisa.PeriodeId = (Guid)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.PeriodeId];
                // Type and state are stored as shorts and converted with
                // EnumHelper.GetValueOfEnum.
                nouvelleVisa.TypeVisa = EnumHelper.GetValueOfEnum<ComptaGenerale.Revisions.Enumerations.TypeVisa>((short)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.TypeVisaId]);
                nouvelleVisa.EtatVisa = EnumHelper.GetValueOfEnum<ComptaGenerale.Revisions.Enumerations.EtatVisa>((short)_dataContainerLecteurVisa[Constantes.NomChampVisaBalance.EtatVisaId]);

                // Dates and user names may be DBNull and go through helpers that return null in
                // that case.
                nouvelleVisa.DtPoseVisa = this.ChampVisaDateNullable(Constantes.NomChampVisaBalance.DtPoseVisa);
                nouvelleVisa.DtRetraitVisa = this.ChampVisaDateNullable(Constantes.NomChampVisaBalance.DtRetraitVisa);
                nouvelleVisa.UtilisateurPoseVisa = this.ChampVisaStringNullable(Constantes.NomChampVisaBalance.UtilisateurPoseVisa);
                nouvelleVisa.UtilisateurRetraitVisa = this.ChampVisaStringNullable(Constantes.NomChampVisaBalance.UtilisateurRetraitVisa);

                _listeVisa.Add(nouvelleVisa);

                // Advance only after the row's values are copied, because every assignment above
                // reads the reader's current row.
                _finFichierVisaActuel = !_dataContainerLecteurVisa.Read();
            }
        }

        /// <summary>
        /// Creation de la liste des commentaires
        /// </summary>
        private void ConstruireListeLigneCommentaire()
        {
            Guid idCompte;
            // Same skip pass as for visas, applied to the comment reader.
            while (!_finFichierCommentaireActuel
                && !CompteId.IsEqual((Guid)_dataContainerLecteurCommentaire[Consultations.Constantes.NomChampCommentaireBalance.CompteId])
                && !_dicoBalanceCompteId.TryGetValue((Guid)_dataContainerLecteurCommentaire[Consultations.Constantes.NomChampCommentaireBalance.CompteId], out idCompte))
            {
                _finFichierCommentaireActuel = !_dataContainerLecteurCommentaire.Read();
            }

            // Collects the consecutive comment rows of the current account, one
            // CommentaireRevision per row.
            while (!_finFichierCommentaireActuel && CompteId.IsEqual((Guid)_dataContainerLecteurCommentaire[Consultations.Constantes.NomChampCommentaireBalance.CompteId]))
            {
                //Instanciation
                if (_listeCommentaire == null)
                {
                    _listeCommentaire = new List<CommentaireRevision>();
                }
                CommentaireRevision newCommentaire = new CommentaireRevision();
                newCommentaire.Id = (Guid)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.Id];
                // CodeColaborateur is filled from the creation-user column, which must hold a
                // non-null string.
                newCommentaire.CodeColaborateur = (string)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.UtilisateurCreationCommentaire];
                // Reply and origin links are optional and become null on DBNull.
                newCommentaire.CommentaireEnReponseAId = this.ChampCommentaireGuidNullable(Constantes.NomChampCommentaireBalance.CommentaireEnReponseAId);
                newCommentaire.CommentaireOrigineId = this.ChampCommentaireGuidNullable(Constantes.NomChampCommentaireBalance.CommentaireOrigineId);
                newCommentaire.DateCreation = (DateTime)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.DtCreation];
                newCommentaire.DateDerniereModif = this.ChampCommentaireDateTimeNullable(Constantes.NomChampCommentaireBalance.DtModif);
                newCommentaire.DerniereModifPar = this.ChampCommentaireStringNullable(Constantes.NomChampCommentaireBalance.UtilisateurModifCommentaire);
                newCommentaire.DossierId = (Guid)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.DossierId];
                newCommentaire.EstCommentaireClient = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstCommentaireClient];
                newCommentaire.EstModifiable = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstModifiable];
                // The boolean flags are required columns unboxed directly to bool.
                newCommentaire.EstPointImportant = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstImportant];
                newCommentaire.EstReportN1 = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstReportN1];
                newCommentaire.EstNoteDeSynthese = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstNoteSynthese];
                newCommentaire.EstExcluDossierAnnuel = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstExcluEditionDossierAnnuel];
                newCommentaire.EstResolu = (bool)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.EstResolu];
                newCommentaire.Libelle = (string)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.Commentaire];
                newCommentaire.Montant = this.ChampCommentaireDecimalNullable(Constantes.NomChampCommentaireBalance.Montant);
                // The order number must be stored as a 16-bit integer, because the value is
                // unboxed straight to Int16.
                newCommentaire.NoOrdre = (Int16)_dataContainerLecteurCommentaire[Constantes.NomChampCommentaireBalance.NoOrdre];
                newCommentaire.IdFonctionnel = this.ChampCommentaireGuidNullable(Constantes.NomChampCommentaireBalance.IdFonctionnel);
                // The point-en-suspens column is read twice. When it is null, TypePointEnSuspens
                // stays null; otherwise the short is converted with EnumHelper.GetValueOfEnum.
                newCommentaire.TypePointEnSuspens = (this.ChampCommentaireShortNullable(Constantes.NomChampCommentaireBalance.TypePointSuspensId)).HasValue ?
                    (Revisions.Enumerations.TypePointEnSuspens?)EnumHelper.GetValueOfEnum<Revisions.Enumerations.TypePointEnSuspens>((short)this.ChampCommentaireShortNullable(Constantes.NomChampCommentaireBalance.TypePointSuspensId)) : null;

                _listeCommentaire.Add(newCommentaire);
                // Advance only after the whole row has been copied into the new comment.
                _finFichierCommentaireActuel = !_dataContainerLecteurCommentaire.Read();
            }
        }

        /// <summary>
        /// Creation de la liste des Document
        /// </summary>
        private void ConstruireListeLigneDocument()
        {
            Guid idCompte;
            // Same skip pass again, for the document reader.
            while (!_finFichierDocumentActuel
                && !CompteId.IsEqual((Guid)_dataContainerLecteurDocument[Consultations.Constantes.NomChampDocumentBalance.CompteId])
                && !_dicoBalanceCompteId.TryGetValue((Guid)_dataContainerLecteurDocument[Consultations.Constantes.NomChampCommentaireBalance.CompteId], out idCompte))
            {
                _finFichierDocumentActuel = !_dataContainerLecteurDocument.Read();
            }

            // Gathers the consecutive document rows of the current account, keeping only each
            // row's file name.
            while (!_finFichierDocumentActuel && CompteId.IsEqual((Guid)_dataContainerLecteurDocument[Consultations.Constantes.NomChampDocumentBalance.CompteId]))
            {
                //Instanciation
                if (_listeDocument == null)
                {
                    _listeDocument = new List<string>();
                }
                // The file name goes through a DBNull-tolerant helper, so a row with no file name
                // adds a null entry instead of being skipped.
                string nomFichier = this.ChampDocumentStringNullable(Constantes.NomChampDocumentBalance.NomFichier);

                _listeDocument.Add(nomFichier);
                _finFichierDocumentActuel = !_dataContainerLecteurDocument.Read();
            }
        }

        #endregion

        #region Méthodes d'analyse analytique seule

        ///<summary>
        ///Montant analytique seul hors à-nouveaux Débit
        ///</summary>
        public Decimal? MontantAnalytiqueSeulHorsANDebit(PeriodeCalculBalance periode)
        {
            // Analytic-only columns add a suffix after the period: with root R, period data value
            // D and suffix S, the column is R, D and S joined. This is a different column from the
            // R followed by D that MontantHorsANDebit reads.
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantHorsANDebit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant analytique seul hors à-nouveaux Crédit
        ///</summary>
        public Decimal? MontantAnalytiqueSeulHorsANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantHorsANCredit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Identifiant de la rubrique
        ///</summary>
         public Guid? RubriqueId
        {
            get
            {
                // Optional analytic identifier: null when the column is not in the map or holds
                // DBNull.
                string monChamp = Constantes.NomChampCalculBalance.RubriqueId;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (Guid)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        ///<summary>
        ///Identifiant de la catégorie
        ///</summary>
        public Guid? CategorieId
        {
            get
            {
                // Same optional Guid rule as RubriqueId.
                string monChamp = Constantes.NomChampCalculBalance.CategorieId;
                if (ChampExiste(monChamp))
                {
                    if (!TableBalance.IsDBNull(ColonneChamp(monChamp)))
                    {
                        return (Guid)TableBalance[monChamp];
                    }
                }

                return null;
            }
        }

        ///<summary>
        ///Montant analytiqueSeul à-nouveaux Débit
        ///</summary>
        public Decimal? MontantAnalytiqueSeulANDebit(PeriodeCalculBalance periode)
        {
            // À-nouveaux root with the analytic-only suffix; null when that column is not mapped
            // or is DBNull.
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantANDebit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant analytiqueSeul à-nouveaux Crédit
        ///</summary>
        public Decimal? MontantAnalytiqueSeulANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineMontantANCredit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 analytiqueSeul pour la période
        ///</summary>
        public Decimal? Quantite1AnalytiqueSeul(PeriodeCalculBalance periode)
        {
            // Per-period quantity root with the analytic-only suffix, read through the same
            // nullable decimal helper.
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1 +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 analytiqueSeul pour la période
        ///</summary>
        public Decimal? Quantite2AnalytiqueSeul(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2 +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }


        ///<summary>
        ///Montant Quantité 1 dans le mois à-nouveaux Débit
        ///</summary>
        public Decimal? Quantite1ANDebit(PeriodeCalculBalance periode)
        {
            // The quantity à-nouveaux and hors-AN columns are per period but carry no analytic
            // suffix. The AnalytiqueSeul variants further down read the suffixed counterparts.
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1ANDebit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 hors à-nouveaux Débit
        ///</summary>
        public Decimal? Quantite1HorsANDebit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1HorsANDebit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 dans le mois à-nouveaux Crédit
        ///</summary>
        public Decimal? Quantite1ANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1ANCredit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 hors à-nouveaux Crédit
        ///</summary>
        public Decimal? Quantite1HorsANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1HorsANCredit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 dans le mois à-nouveaux Débit
        ///</summary>
        public Decimal? Quantite2ANDebit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2ANDebit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 hors à-nouveaux Débit
        ///</summary>
        public Decimal? Quantite2HorsANDebit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2HorsANDebit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 dans le mois à-nouveaux Crédit
        ///</summary>
        public Decimal? Quantite2ANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2ANCredit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 hors à-nouveaux Crédit
        ///</summary>
        public Decimal? Quantite2HorsANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2HorsANCredit +
                periode.GetDataValue();

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 analytiqueSeul pour la période Débit
        ///</summary>
        public Decimal? Quantite1AnalytiqueSeulHorsANDebit(PeriodeCalculBalance periode)
        {
            // Suffixed counterpart of Quantite1HorsANDebit for analytic-only figures.
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1HorsANDebit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 analytiqueSeul à-nouveaux Débit
        ///</summary>
        public Decimal? Quantite1AnalytiqueSeulANDebit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1ANDebit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 analytiqueSeul  pour la période Crédit
        ///</summary>
        public Decimal? Quantite1AnalytiqueSeulHorsANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1HorsANCredit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 1 analytiqueSeul à-nouveaux Crédit
        ///</summary>
        public Decimal? Quantite1AnalytiqueSeulANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite1ANCredit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 analytiqueSeul  pour la période Débit
        ///</summary>
        public Decimal? Quantite2AnalytiqueSeulHorsANDebit(PeriodeCalculBalance periode)
        {
            // Suffixed counterpart of Quantite2HorsANDebit; null when the suffixed column is
            // absent or DBNull.
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2HorsANDebit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 analytiqueSeul à-nouveaux Débit
        ///</summary>
        public Decimal? Quantite2AnalytiqueSeulANDebit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2ANDebit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 analytiqueSeul couple pour la période Crédit
        ///</summary>
        public Decimal? Quantite2AnalytiqueSeulHorsANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2HorsANCredit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        ///<summary>
        ///Montant Quantité 2 analytiqueSeul à-nouveaux Crédit
        ///</summary>
        public Decimal? Quantite2AnalytiqueSeulANCredit(PeriodeCalculBalance periode)
        {
            string nomChamp = Constantes.NomChampCalculBalance.RacineQuantite2ANCredit +
                periode.GetDataValue() + Constantes.NomChampCalculBalance.SuffixeAnalytiqueSeul;

            return this.ChampDecimalNullable(nomChamp);
        }

        #endregion

        /// <summary>
        /// Shared reader for optional decimal balance columns. The map is consulted twice, the
        /// DBNull test uses the mapped ordinal, and the value is then read by name, so a present
        /// value must unbox to decimal.
        /// </summary>
        private Decimal? ChampDecimalNullable(string nomChamp)
        {
            if (ChampExiste(nomChamp))
            {
                if (!TableBalance.IsDBNull(ColonneChamp(nomChamp)))
                {
                    return ((Decimal)TableBalance[nomChamp]);
                }
            }

            return null;
        }

        /// <summary>
        /// The visa helpers locate the column with GetOrdinal instead of the optional map, so the
        /// column must exist in the visa reader; only DBNull is turned into null.
        /// </summary>
        private DateTime? ChampVisaDateNullable(string nomChamp)
        {
            if (!TableVisa.IsDBNull(TableVisa.GetOrdinal(nomChamp)))
            {
                return ((DateTime)TableVisa[nomChamp]);
            }
            return null;
        }

        /// <summary>
        /// ToString turns any non-null value into text. ChampCommentaireStringNullable casts
        /// instead, so it needs a string column.
        /// </summary>
        private string ChampVisaStringNullable(string nomChamp)
        {
            if (!TableVisa.IsDBNull(TableVisa.GetOrdinal(nomChamp)))
            {
                return (TableVisa[nomChamp]).ToString();
            }
            return null;
        }
        /// <summary>
        /// Document version of the same rule, used for the file-name column.
        /// </summary>
        private string ChampDocumentStringNullable(string nomChamp)
        {
            if (!TableDocument.IsDBNull(TableDocument.GetOrdinal(nomChamp)))
            {
                return (TableDocument[nomChamp]).ToString();
            }
            return null;
        }

        /// <summary>
        /// Integer counterpart of ChampDecimalNullable that returns 0 for an absent or DBNull
        /// column; a present value must unbox to Int32.
        /// </summary>
        private Int32 ChampInt(string nomChamp)
        {
            if (ChampExiste(nomChamp))
            {
                if (!TableBalance.IsDBNull(ColonneChamp(nomChamp)))
                {
                    return ((Int32)TableBalance[nomChamp]);
                }
            }

            return 0;
        }

        /// <summary>
        /// Clean des expressions qui sont la première fois appelées dans des boucles.
        /// </summary>
        private DateTime? ChampCommentaireDateTimeNullable(string nomChamp)
        {
            // The comment helpers check DBNull at the ordinal from GetOrdinal and read the value
            // by name, so the column must exist in the comment reader.
            if (!TableCommentaire.IsDBNull(TableCommentaire.GetOrdinal(nomChamp)))
            {
                return ((DateTime)TableCommentaire[nomChamp]);
            }
            return null;
        }

        /// <summary>
        /// Clean des expressions qui sont la première fois appelées dans des boucles.
        /// </summary>
        private Guid? ChampCommentaireGuidNullable(string nomChamp)
        {
            // Used for the optional link and functional-id columns of a comment.
            if (!TableCommentaire.IsDBNull(TableCommentaire.GetOrdinal(nomChamp)))
            {
                return ((Guid)TableCommentaire[nomChamp]);
            }
            return null;
        }

        /// <summary>
        /// Clean des expressions qui sont la première fois appelées dans des boucles.
        /// </summary>
        private string ChampCommentaireStringNullable(string nomChamp)
        {
            if (!TableCommentaire.IsDBNull(TableCommentaire.GetOrdinal(nomChamp)))
            {
                return (string)TableCommentaire[nomChamp];
            }
            return null;
        }

        /// <summary>
        /// The cast to Decimal? works only when the column holds a boxed decimal.
        /// </summary>
        private Decimal? ChampCommentaireDecimalNullable(string nomChamp)
        {
            if (!TableCommentaire.IsDBNull(TableCommentaire.GetOrdinal(nomChamp)))
            {
                return (Decimal?)TableCommentaire[nomChamp];
            }

            return null;
        }

        /// <summary>
        /// Returns a nullable short that decides whether TypePointEnSuspens is set.
        /// </summary>
        private short? ChampCommentaireShortNullable(string nomChamp)
        {
            if (!TableCommentaire.IsDBNull(TableCommentaire.GetOrdinal(nomChamp)))
            {
                return (short?)TableCommentaire[nomChamp];
            }

            return null;
        }


        #endregion
    }
}
