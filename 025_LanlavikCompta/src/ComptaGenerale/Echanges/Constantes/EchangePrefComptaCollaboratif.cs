using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe contenant les constantes de table pour l'entité "PrefComptaCollaboratif".
    /// Dossier Echanges, pour Applis non GI.
    /// Dossier Constantes, pour Applis GI.
    /// </summary>
    public class EchangePrefComptaCollaboratif
    {
        #region NOM STANDARD
        /// <summary>
        /// Nom de la table associée à l'entité dans la base de données.
        /// </summary>
        public virtual string NomTable
        {
            // Virtual, so a derived class can point the same column set at another table; callers
            // that need the name should read it through this property rather than copy the
            // literal.
            get
            {
                // This is the same text as NomConteneur. Changing one does not change the other,
                // so code that relies on them being equal needs both updated.
                return "PrefComptaCollaboratif";
            }
        }

        /// <summary>
        /// Nom du conteneur associée à l'entité.
        /// </summary>
        public virtual string NomConteneur
        {
            get
            {
                // Kept separate from NomTable so the container can be renamed without touching the
                // table name.
                return "PrefComptaCollaboratif";
            }
        }

        /// <summary>
        /// Nom de l'entité.
        /// </summary>
        public virtual string NomEntite
        {
            get
            {
                // This is the only name here that differs from the table name; it carries the
                // "Entite" prefix.
                return "EntitePrefComptaCollaboratif";
            }
        }
        #endregion

        #region NOM DES COLONNES
        /// <summary>
        /// Colonne "AfficherNumeroCompte" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AfficherNumeroCompte
        {
            // Every getter in this region builds a new DataColumn on each call. Two reads of the
            // same property give two distinct objects, so compare columns by ColumnName, not by
            // reference. A DataColumn can belong to only one DataTable, so each fresh instance can
            // be added to a different table without conflict.
            get
            {
                // The column keeps the DataColumn defaults: AllowDBNull is true and there is no
                // default value. The "non nullable" in the summary is not applied here, so any
                // null rule has to be set by the code that adds the column to a table.
                return new DataColumn("AfficherNumeroCompte", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAfficherNumeroCompteObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAfficherNumeroCompteObligatoire
        {
            // Each setting is followed by a bool named "Est" + setting name + "Obligatoire", which
            // is its own mandatory flag. Code that builds names from this pattern breaks if a new
            // setting is added without its matching flag, or if the flag name does not follow the
            // pattern.
            get
            {
                return new DataColumn("EstAfficherNumeroCompteObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "InverserMontantDebitCredit" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn InverserMontantDebitCredit
        {
            get
            {
                return new DataColumn("InverserMontantDebitCredit", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstInverserMontantDebitCreditObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstInverserMontantDebitCreditObligatoire
        {
            get
            {
                return new DataColumn("EstInverserMontantDebitCreditObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AfficherNumeroPiece" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AfficherNumeroPiece
        {
            get
            {
                return new DataColumn("AfficherNumeroPiece", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAfficherNumeroPieceObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAfficherNumeroPieceObligatoire
        {
            get
            {
                return new DataColumn("EstAfficherNumeroPieceObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AfficherDateFacture" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AfficherDateFacture
        {
            get
            {
                return new DataColumn("AfficherDateFacture", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAfficherDateFactureObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAfficherDateFactureObligatoire
        {
            get
            {
                return new DataColumn("EstAfficherDateFactureObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "ModeQualificationId" de type int, non nullable.
        /// </summary>
        public virtual DataColumn ModeQualificationId
        {
            get
            {
                // Stored as a plain int, so nothing here limits it to a set of values; the meaning
                // of each number is decided by the code that reads it.
                return new DataColumn("ModeQualificationId", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstModeQualificationIdObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstModeQualificationIdObligatoire
        {
            get
            {
                return new DataColumn("EstModeQualificationIdObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "NbMaxLigneConsultationBalance" de type int, non nullable.
        /// </summary>
        public virtual DataColumn NbMaxLigneConsultationBalance
        {
            get
            {
                // An int with no range set on the column, so zero or negative values are accepted
                // at this level.
                return new DataColumn("NbMaxLigneConsultationBalance", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstNbMaxLigneConsultationBalanceObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstNbMaxLigneConsultationBalanceObligatoire
        {
            get
            {
                return new DataColumn("EstNbMaxLigneConsultationBalanceObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "NbMaxLigneConsultationGL" de type int, non nullable.
        /// </summary>
        public virtual DataColumn NbMaxLigneConsultationGL
        {
            get
            {
                // Same rules as NbMaxLigneConsultationBalance: an int with no bounds set on the
                // column.
                return new DataColumn("NbMaxLigneConsultationGL", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstNbMaxLigneConsultationGLObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstNbMaxLigneConsultationGLObligatoire
        {
            get
            {
                return new DataColumn("EstNbMaxLigneConsultationGLObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AutoriserVenteCredit" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AutoriserVenteCredit
        {
            get
            {
                return new DataColumn("AutoriserVenteCredit", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAutoriserVenteCreditObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAutoriserVenteCreditObligatoire
        {
            get
            {
                return new DataColumn("EstAutoriserVenteCreditObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "DetaillerCredits" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn DetaillerCredits
        {
            get
            {
                return new DataColumn("DetaillerCredits", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstDetaillerCreditsObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstDetaillerCreditsObligatoire
        {
            get
            {
                return new DataColumn("EstDetaillerCreditsObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CompteEcartMoins" de type string.
        /// </summary>
        public virtual DataColumn CompteEcartMoins
        {
            get
            {
                // String columns keep MaxLength at -1, which means no length limit. Account codes
                // are not checked or trimmed here.
                return new DataColumn("CompteEcartMoins", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCompteEcartMoinsObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCompteEcartMoinsObligatoire
        {
            get
            {
                return new DataColumn("EstCompteEcartMoinsObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CompteEcartPlus" de type string.
        /// </summary>
        public virtual DataColumn CompteEcartPlus
        {
            get
            {
                // Paired with CompteEcartMoins. Each one has its own mandatory flag, so one can be
                // required while the other is not.
                return new DataColumn("CompteEcartPlus", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCompteEcartPlusObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCompteEcartPlusObligatoire
        {
            get
            {
                return new DataColumn("EstCompteEcartPlusObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CompteCredit" de type string.
        /// </summary>
        public virtual DataColumn CompteCredit
        {
            get
            {
                return new DataColumn("CompteCredit", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCompteCreditObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCompteCreditObligatoire
        {
            get
            {
                return new DataColumn("EstCompteCreditObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "GererAvancesCredit" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn GererAvancesCredit
        {
            get
            {
                return new DataColumn("GererAvancesCredit", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstGererAvancesCreditObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstGererAvancesCreditObligatoire
        {
            get
            {
                return new DataColumn("EstGererAvancesCreditObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AfficherCompteClientCredit" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AfficherCompteClientCredit
        {
            get
            {
                return new DataColumn("AfficherCompteClientCredit", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAfficherCompteClientCreditObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAfficherCompteClientCreditObligatoire
        {
            get
            {
                return new DataColumn("EstAfficherCompteClientCreditObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "GererStatistiquesClient" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn GererStatistiquesClient
        {
            get
            {
                return new DataColumn("GererStatistiquesClient", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstGererStatistiquesClientObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstGererStatistiquesClientObligatoire
        {
            get
            {
                return new DataColumn("EstGererStatistiquesClientObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "TypeControleCaisse" de type int, non nullable.
        /// </summary>
        public virtual DataColumn TypeControleCaisse
        {
            get
            {
                // An int code with no range set on the column.
                return new DataColumn("TypeControleCaisse", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstTypeControleCaisseObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstTypeControleCaisseObligatoire
        {
            get
            {
                return new DataColumn("EstTypeControleCaisseObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "ModeUtilisationId" de type int, non nullable.
        /// </summary>
        public virtual DataColumn ModeUtilisationId
        {
            get
            {
                // An int code; the column itself sets no allowed values.
                return new DataColumn("ModeUtilisationId", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstModeUtilisationIdObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstModeUtilisationIdObligatoire
        {
            get
            {
                return new DataColumn("EstModeUtilisationIdObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MontantCalculGraphique" de type int, non nullable.
        /// </summary>
        public virtual DataColumn MontantCalculGraphique
        {
            get
            {
                // Typed as int even though the name refers to an amount, so fractional values
                // cannot be stored here. ValeurFondCaisse is the decimal one.
                return new DataColumn("MontantCalculGraphique", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstMontantCalculGraphiqueObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMontantCalculGraphiqueObligatoire
        {
            get
            {
                return new DataColumn("EstMontantCalculGraphiqueObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "GererFondCaisse" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn GererFondCaisse
        {
            get
            {
                return new DataColumn("GererFondCaisse", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstGererFondCaisseObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstGererFondCaisseObligatoire
        {
            get
            {
                return new DataColumn("EstGererFondCaisseObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "ValeurFondCaisse" de type decimal, non nullable.
        /// </summary>
        public virtual DataColumn ValeurFondCaisse
        {
            get
            {
                // Decimal keeps exact base-10 amounts. For example, 150.10 is stored exactly,
                // where a double would only hold an approximation.
                return new DataColumn("ValeurFondCaisse", typeof(decimal));
            }
        }

        /// <summary>
        /// Colonne "EstValeurFondCaisseObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstValeurFondCaisseObligatoire
        {
            get
            {
                return new DataColumn("EstValeurFondCaisseObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "BloquerFondCaisse" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn BloquerFondCaisse
        {
            get
            {
                return new DataColumn("BloquerFondCaisse", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstBloquerFondCaisseObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstBloquerFondCaisseObligatoire
        {
            get
            {
                return new DataColumn("EstBloquerFondCaisseObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AfficherNumeroFacture" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AfficherNumeroFacture
        {
            get
            {
                return new DataColumn("AfficherNumeroFacture", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAfficherNumeroFactureObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAfficherNumeroFactureObligatoire
        {
            get
            {
                return new DataColumn("EstAfficherNumeroFactureObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlVente" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlVente
        {
            get
            {
                // The journal codes below are separate string columns, one per payment type, each
                // with its own mandatory flag. Adding a payment type means adding both a code and
                // a flag.
                return new DataColumn("CodeJnlVente", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlVenteObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlVenteObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlVenteObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AutoriserEcritureBanque" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AutoriserEcritureBanque
        {
            get
            {
                return new DataColumn("AutoriserEcritureBanque", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAutoriserEcritureBanqueObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAutoriserEcritureBanqueObligatoire
        {
            get
            {
                return new DataColumn("EstAutoriserEcritureBanqueObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlCommun" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlCommun
        {
            get
            {
                return new DataColumn("CodeJnlCommun", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlCommunObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlCommunObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlCommunObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlCB" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlCB
        {
            get
            {
                return new DataColumn("CodeJnlCB", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlCBObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlCBObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlCBObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlCheque" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlCheque
        {
            get
            {
                return new DataColumn("CodeJnlCheque", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlChequeObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlChequeObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlChequeObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlVirement" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlVirement
        {
            get
            {
                return new DataColumn("CodeJnlVirement", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlVirementObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlVirementObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlVirementObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlPrelevement" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlPrelevement
        {
            get
            {
                return new DataColumn("CodeJnlPrelevement", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlPrelevementObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlPrelevementObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlPrelevementObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlEspeces" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlEspeces
        {
            get
            {
                return new DataColumn("CodeJnlEspeces", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlEspecesObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlEspecesObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlEspecesObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CodeJnlAutre" de type string.
        /// </summary>
        public virtual DataColumn CodeJnlAutre
        {
            get
            {
                return new DataColumn("CodeJnlAutre", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCodeJnlAutreObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCodeJnlAutreObligatoire
        {
            get
            {
                return new DataColumn("EstCodeJnlAutreObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCptTVA20" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCptTVA20
        {
            get
            {
                // VAT settings come in pairs for each rate suffix, an account (Cpt) and a code
                // (Code), for Marchandises and then for Prestations. The suffixes 20, 10, 85, 55,
                // 21 and 0 are part of the column names, so renaming one changes the exchanged
                // schema.
                return new DataColumn("MarchandisesCptTVA20", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCptTVA20Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCptTVA20Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCptTVA20Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCodeTVA20" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCodeTVA20
        {
            get
            {
                // The code for the same rate suffix as MarchandisesCptTVA20. The two have separate
                // flags, so one can be mandatory on its own.
                return new DataColumn("MarchandisesCodeTVA20", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCodeTVA20Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCodeTVA20Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCodeTVA20Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCptTVA10" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCptTVA10
        {
            get
            {
                return new DataColumn("MarchandisesCptTVA10", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCptTVA10Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCptTVA10Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCptTVA10Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCodeTVA10" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCodeTVA10
        {
            get
            {
                return new DataColumn("MarchandisesCodeTVA10", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCodeTVA10Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCodeTVA10Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCodeTVA10Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCptTVA85" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCptTVA85
        {
            get
            {
                return new DataColumn("MarchandisesCptTVA85", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCptTVA85Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCptTVA85Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCptTVA85Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCodeTVA85" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCodeTVA85
        {
            get
            {
                return new DataColumn("MarchandisesCodeTVA85", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCodeTVA85Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCodeTVA85Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCodeTVA85Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCptTVA55" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCptTVA55
        {
            get
            {
                return new DataColumn("MarchandisesCptTVA55", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCptTVA55Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCptTVA55Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCptTVA55Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCodeTVA55" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCodeTVA55
        {
            get
            {
                return new DataColumn("MarchandisesCodeTVA55", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCodeTVA55Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCodeTVA55Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCodeTVA55Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCptTVA21" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCptTVA21
        {
            get
            {
                return new DataColumn("MarchandisesCptTVA21", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCptTVA21Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCptTVA21Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCptTVA21Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCodeTVA21" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCodeTVA21
        {
            get
            {
                return new DataColumn("MarchandisesCodeTVA21", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCodeTVA21Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCodeTVA21Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCodeTVA21Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCptTVA0" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCptTVA0
        {
            get
            {
                return new DataColumn("MarchandisesCptTVA0", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCptTVA0Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCptTVA0Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCptTVA0Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "MarchandisesCodeTVA0" de type string.
        /// </summary>
        public virtual DataColumn MarchandisesCodeTVA0
        {
            get
            {
                return new DataColumn("MarchandisesCodeTVA0", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstMarchandisesCodeTVA0Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstMarchandisesCodeTVA0Obligatoire
        {
            get
            {
                return new DataColumn("EstMarchandisesCodeTVA0Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCptTVA20" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCptTVA20
        {
            get
            {
                // The Prestations block repeats the Marchandises block rate for rate. Keep the two
                // lists in step when a rate is added or removed.
                return new DataColumn("PrestationsCptTVA20", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCptTVA20Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCptTVA20Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCptTVA20Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCodeTVA20" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCodeTVA20
        {
            get
            {
                return new DataColumn("PrestationsCodeTVA20", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCodeTVA20Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCodeTVA20Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCodeTVA20Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCptTVA10" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCptTVA10
        {
            get
            {
                return new DataColumn("PrestationsCptTVA10", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCptTVA10Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCptTVA10Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCptTVA10Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCodeTVA10" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCodeTVA10
        {
            get
            {
                return new DataColumn("PrestationsCodeTVA10", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCodeTVA10Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCodeTVA10Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCodeTVA10Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCptTVA85" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCptTVA85
        {
            get
            {
                return new DataColumn("PrestationsCptTVA85", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCptTVA85Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCptTVA85Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCptTVA85Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCodeTVA85" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCodeTVA85
        {
            get
            {
                return new DataColumn("PrestationsCodeTVA85", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCodeTVA85Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCodeTVA85Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCodeTVA85Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCptTVA55" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCptTVA55
        {
            get
            {
                return new DataColumn("PrestationsCptTVA55", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCptTVA55Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCptTVA55Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCptTVA55Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCodeTVA55" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCodeTVA55
        {
            get
            {
                return new DataColumn("PrestationsCodeTVA55", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCodeTVA55Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCodeTVA55Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCodeTVA55Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCptTVA21" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCptTVA21
        {
            get
            {
                return new DataColumn("PrestationsCptTVA21", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCptTVA21Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCptTVA21Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCptTVA21Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCodeTVA21" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCodeTVA21
        {
            get
            {
                return new DataColumn("PrestationsCodeTVA21", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCodeTVA21Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCodeTVA21Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCodeTVA21Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCptTVA0" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCptTVA0
        {
            get
            {
                return new DataColumn("PrestationsCptTVA0", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCptTVA0Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCptTVA0Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCptTVA0Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "PrestationsCodeTVA0" de type string.
        /// </summary>
        public virtual DataColumn PrestationsCodeTVA0
        {
            get
            {
                return new DataColumn("PrestationsCodeTVA0", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstPrestationsCodeTVA0Obligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstPrestationsCodeTVA0Obligatoire
        {
            get
            {
                return new DataColumn("EstPrestationsCodeTVA0Obligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptAuxiliaire" de type string.
        /// </summary>
        public virtual DataColumn CptAuxiliaire
        {
            get
            {
                return new DataColumn("CptAuxiliaire", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptAuxiliaireObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptAuxiliaireObligatoire
        {
            get
            {
                return new DataColumn("EstCptAuxiliaireObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "Incrementer" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn Incrementer
        {
            get
            {
                // A bool setting named Incrementer; nothing here says what is incremented.
                return new DataColumn("Incrementer", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstIncrementerObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstIncrementerObligatoire
        {
            get
            {
                return new DataColumn("EstIncrementerObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptAcompte" de type string.
        /// </summary>
        public virtual DataColumn CptAcompte
        {
            get
            {
                return new DataColumn("CptAcompte", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptAcompteObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptAcompteObligatoire
        {
            get
            {
                return new DataColumn("EstCptAcompteObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptVentesMarchandises" de type string.
        /// </summary>
        public virtual DataColumn CptVentesMarchandises
        {
            get
            {
                return new DataColumn("CptVentesMarchandises", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptVentesMarchandisesObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptVentesMarchandisesObligatoire
        {
            get
            {
                return new DataColumn("EstCptVentesMarchandisesObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptVentesPrestations" de type string.
        /// </summary>
        public virtual DataColumn CptVentesPrestations
        {
            get
            {
                return new DataColumn("CptVentesPrestations", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptVentesPrestationsObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptVentesPrestationsObligatoire
        {
            get
            {
                return new DataColumn("EstCptVentesPrestationsObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "TypeCpt" de type int, non nullable.
        /// </summary>
        public virtual DataColumn TypeCpt
        {
            get
            {
                // An int code with no range set on the column.
                return new DataColumn("TypeCpt", typeof(int));
            }
        }

        /// <summary>
        /// Colonne "EstTypeCptObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstTypeCptObligatoire
        {
            get
            {
                return new DataColumn("EstTypeCptObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptComptable" de type string.
        /// </summary>
        public virtual DataColumn CptComptable
        {
            get
            {
                return new DataColumn("CptComptable", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptComptableObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptComptableObligatoire
        {
            get
            {
                return new DataColumn("EstCptComptableObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptCB" de type string.
        /// </summary>
        public virtual DataColumn CptCB
        {
            get
            {
                // The payment accounts below follow the same order as the journal codes (CB,
                // Cheque, Virement, Prelevement, Especes, Autre). Keeping that order makes it easy
                // to match an account to its journal.
                return new DataColumn("CptCB", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptCBObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptCBObligatoire
        {
            get
            {
                return new DataColumn("EstCptCBObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptCheque" de type string.
        /// </summary>
        public virtual DataColumn CptCheque
        {
            get
            {
                return new DataColumn("CptCheque", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptChequeObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptChequeObligatoire
        {
            get
            {
                return new DataColumn("EstCptChequeObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptVirement" de type string.
        /// </summary>
        public virtual DataColumn CptVirement
        {
            get
            {
                return new DataColumn("CptVirement", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptVirementObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptVirementObligatoire
        {
            get
            {
                return new DataColumn("EstCptVirementObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptPrelevement" de type string.
        /// </summary>
        public virtual DataColumn CptPrelevement
        {
            get
            {
                return new DataColumn("CptPrelevement", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptPrelevementObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptPrelevementObligatoire
        {
            get
            {
                return new DataColumn("EstCptPrelevementObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptEspeces" de type string.
        /// </summary>
        public virtual DataColumn CptEspeces
        {
            get
            {
                return new DataColumn("CptEspeces", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptEspecesObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptEspecesObligatoire
        {
            get
            {
                return new DataColumn("EstCptEspecesObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "CptAutre" de type string.
        /// </summary>
        public virtual DataColumn CptAutre
        {
            get
            {
                return new DataColumn("CptAutre", typeof(string));
            }
        }

        /// <summary>
        /// Colonne "EstCptAutreObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstCptAutreObligatoire
        {
            get
            {
                return new DataColumn("EstCptAutreObligatoire", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "AutoriserAjoutInterfaceAuDossier" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn AutoriserAjoutInterfaceAuDossier
        {
            get
            {
                // The last setting and flag pair; new columns go after it, keeping the setting and
                // flag pairing.
                return new DataColumn("AutoriserAjoutInterfaceAuDossier", typeof(bool));
            }
        }

        /// <summary>
        /// Colonne "EstAutoriserAjoutInterfaceAuDossierObligatoire" de type bool, non nullable.
        /// </summary>
        public virtual DataColumn EstAutoriserAjoutInterfaceAuDossierObligatoire
        {
            get
            {
                return new DataColumn("EstAutoriserAjoutInterfaceAuDossierObligatoire", typeof(bool));
            }
        }
        #endregion
    }
}
