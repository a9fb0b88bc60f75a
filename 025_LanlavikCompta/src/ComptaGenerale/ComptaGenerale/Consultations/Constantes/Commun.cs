namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes
{
    /// <summary>
    /// Classe qui regroupe le nom des champ de solde du calcul de la balance
    /// </summary>
    public static class NomChampCalculBalance
    {
        /// <summary>
        /// nom racine des champs montants en AN a debit
        /// </summary>
        public static readonly string RacineMontantANDebit = "MontantANDebit";

        /// <summary>
        /// nom racine des champs montants en AN a credit
        /// </summary>
        public static readonly string RacineMontantANCredit = "MontantANCredit";

        /// <summary>
        /// nom racine des champs montants Hors AN a debit
        /// </summary>
        public static readonly string RacineMontantHorsANDebit = "MontantHorsANDebit";

        /// <summary>
        /// nom racine des champs montants Hors AN a credit
        /// </summary>
        public static readonly string RacineMontantHorsANCredit = "MontantHorsANCredit";

        /// <summary>
        /// nom racine des champs montants soldes debiteurs
        /// </summary>
        public static readonly string RacineSoldeDebiteur = "SoldeDebiteur";

        /// <summary>
        /// nom racine des champs montants soldes crediteur
        /// </summary>
        public static readonly string RacineSoldeCrediteur = "SoldeCrediteur";

        /// <summary>
        /// nom racine des champs nb mouvements associes aux montants AN
        /// </summary>
        public static readonly string RacineNbMouvementsAN = "NbMouvementsAN";

        /// <summary>
        /// nom racine des champs nb mouvements associes aux montants Hors AN
        /// </summary>
        public static readonly string RacineNbMouvementsHorsAN = "NbMouvementsHorsAN";

        /// <summary>
        /// Nom racine des champs cumul des debits des mouvements Normaux et Anouveaux
        /// </summary>
        public static readonly string RacineCumulDebitCVFiscalGestionHorsAN = "CumulDebitCVFiscalGestionHorsAN";

        /// <summary>
        /// Nom racine des champs cumul des credits des mouvements Normaux et Anouveaux
        /// </summary>
        public static readonly string RacineCumulCreditCVFiscalGestionHorsAN = "CumulCreditCVFiscalGestionHorsAN";

        /// <summary>
        /// Nom racine des champs cumul des debits des mouvements des A nouveaux Normaux et Anouveaux
        /// </summary>
        public static readonly string RacineCumulDebitCVFiscalGestionAN = "CumulDebitCVFiscalGestionAN";

        /// <summary>
        /// Nom racine des champs cumul des credits des mouvements des A nouveaux Normaux et Anouveaux
        /// </summary>
        public static readonly string RacineCumulCreditCVFiscalGestionAN = "CumulCreditCVFiscalGestionAN";

        /// <summary>
        /// nom racine des champ des qte
        /// </summary>
        public static readonly string RacineQuantite = "Quantite";

        /// <summary>
        /// nom racine des champ des qte en solde1
        /// </summary>
        public static readonly string RacineQuantite1 = RacineQuantite + "1";

        /// <summary>
        /// nom racine des champ des qte en solde2
        /// </summary>
        public static readonly string RacineQuantite2 = RacineQuantite + "2";

        /// <summary>
        /// nom racine des champs des quantite en ab a debit a la quantite1
        /// </summary>
        public static readonly string RacineQuantite1ANDebit = RacineQuantite1 + "ANDebit";

        /// <summary>
        /// nom racine des champs des quantite en Hors AN a debit a la quantite1
        /// </summary>
        public static readonly string RacineQuantite1HorsANDebit = RacineQuantite1 + "HorsANDebit";

        /// <summary>
        /// nom racine des champs des quantite en ab a credit a la quantite1
        /// </summary>
        public static readonly string RacineQuantite1ANCredit = RacineQuantite1 + "ANCredit";

        /// <summary>
        /// nom racine des champs des quantite en Hors AN a credit a la quantite1
        /// </summary>
        public static readonly string RacineQuantite1HorsANCredit = RacineQuantite1 + "HorsANCredit";

        /// <summary>
        /// nom racine des champs des quantite en ab a debit a la quantite2
        /// </summary>
        public static readonly string RacineQuantite2ANDebit = RacineQuantite2 + "ANDebit";

        /// <summary>
        /// nom racine des champs des quantite en Hors AN a debit a la quantite2
        /// </summary>
        public static readonly string RacineQuantite2HorsANDebit = RacineQuantite2 + "HorsANDebit";

        /// <summary>
        /// nom racine des champs des quantite en ab a credit a la quantite2
        /// </summary>
        public static readonly string RacineQuantite2ANCredit = RacineQuantite2 + "ANCredit";

        /// <summary>
        /// nom racine des champs des quantite en Hors AN a credit a la quantite2
        /// </summary>
        public static readonly string RacineQuantite2HorsANCredit = RacineQuantite2 + "HorsANCredit";

        /// <summary>
        /// Suffixe de la periode P
        /// </summary>
        public static readonly string SuffixePeriodeP = "P";

        /// <summary>
        /// Suffixe de la periode P + 1
        /// </summary>
        public static readonly string SuffixePeriodePPlus1 = "PPlus1";

        /// <summary>
        /// Suffixe de la periode P - 1
        /// </summary>
        public static readonly string SuffixePeriodePPMoins1 = "PMoins1";

        /// <summary>
        /// Suffixe de la periode P - 2
        /// </summary>
        public static readonly string SuffixePeriodePPMoins2 = "PMoins2";

        /// <summary>
        /// Suffixe de la periode P - 3
        /// </summary>
        public static readonly string SuffixePeriodePPMoins3 = "PMoins3";

        /// <summary>
        /// Suffixe de la periode P - 4
        /// </summary>
        public static readonly string SuffixePeriodePPMoins4 = "PMoins4";

        /// <summary>
        /// Suffixe de la periode P - 5
        /// </summary>
        public static readonly string SuffixePeriodePPMoins5 = "PMoins5";

        /// <summary>
        /// Suffixe du calcul basé sur les ventilations analytiques seules, même en présence d'ananlytiques judicieuses
        /// </summary>
        public static readonly string SuffixeAnalytiqueSeul = "AnalytiqueSeul";

        /// <summary>
        /// Champs de tri des comptes
        /// </summary>
        public static readonly string CompteTri = "CompteTri";

        /// <summary>
        /// nom du champ du type de compte
        /// </summary>
        public static readonly string TypeCptId = "TypeCptId";

        /// <summary>
        /// nom du champ compte centralisateur
        /// </summary>
        public static readonly string CompteCentralisateur = "CompteCentralisateur";

        /// <summary>
        /// nom du champ Id du compte centralisateur
        /// </summary>
        public static readonly string CptCentralisateurId = "CptCentralisateurId";

        /// <summary>
        /// nom du champ qui decrit le libelle du compte
        /// </summary>
        public static readonly string Libelle = "Libelle";

        /// <summary>
        /// nom du champ qui decrit le numero du compte
        /// </summary>
        public static readonly string Compte = "Compte";

        /// <summary>
        /// nom du champ qui decrit le code alphanumerique du compte
        /// </summary>
        public static readonly string CodeAlpha = "CodeAlpha";

        /// <summary>
        /// nom du champ qui decrit la quantite1 du compte
        /// </summary>
        public static readonly string Unite1 = "Unite1";

        /// <summary>
        /// nom du champ qui decrit la quantite2 du compte
        /// </summary>
        public static readonly string Unite2 = "Unite2";

        /// <summary>
        /// nom du champ qui represente l'identifiant du compte
        /// </summary>
        public static readonly string CompteId = "CompteId";

        /// <summary>
        /// nom du champ racine qui represente la date de fin du mois
        /// </summary>
        public static readonly string DateFinMois = "DtFin";

        /// <summary>
        /// nom du champ racine qui represente l'identifiant de l'exercice
        /// </summary>
        public static readonly string ExerciceId = "ExerciceId";

        /// <summary>
        /// nom du champ racine qui represente l'identifiant du type de solde
        /// </summary>
        public static readonly string TypeSoldeAttenduId = "TypeSoldeAttenduId";

        #region Champs du calcul de la balance

        #region Champs Bruts des montants

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string MontantANDebitP = RacineMontantANDebit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1
        /// </summary>
        public static readonly string MontantANDebitPPlus1 = RacineMontantANDebit + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1
        /// </summary>
        public static readonly string MontantANDebitPMoins1 = RacineMontantANDebit + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2
        /// </summary>
        public static readonly string MontantANDebitPMoins2 = RacineMontantANDebit + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3
        /// </summary>
        public static readonly string MontantANDebitPMoins3 = RacineMontantANDebit + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4
        /// </summary>
        public static readonly string MontantANDebitPMoins4 = RacineMontantANDebit + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5
        /// </summary>
        public static readonly string MontantANDebitPMoins5 = RacineMontantANDebit + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string MontantANCreditP = RacineMontantANCredit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1
        /// </summary>
        public static readonly string MontantANCreditPPlus1 = RacineMontantANCredit + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1
        /// </summary>
        public static readonly string MontantANCreditPMoins1 = RacineMontantANCredit + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2
        /// </summary>
        public static readonly string MontantANCreditPMoins2 = RacineMontantANCredit + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3
        /// </summary>
        public static readonly string MontantANCreditPMoins3 = RacineMontantANCredit + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4
        /// </summary>
        public static readonly string MontantANCreditPMoins4 = RacineMontantANCredit + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5
        /// </summary>
        public static readonly string MontantANCreditPMoins5 = RacineMontantANCredit + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string MontantHorsANDebitP = RacineMontantHorsANDebit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1
        /// </summary>
        public static readonly string MontantHorsANDebitPPlus1 = RacineMontantHorsANDebit + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins1 = RacineMontantHorsANDebit + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins2 = RacineMontantHorsANDebit + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins3 = RacineMontantHorsANDebit + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins4 = RacineMontantHorsANDebit + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins5 = RacineMontantHorsANDebit + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string MontantHorsANCreditP = RacineMontantHorsANCredit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1
        /// </summary>
        public static readonly string MontantHorsANCreditPPlus1 = RacineMontantHorsANCredit + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins1 = RacineMontantHorsANCredit + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins2 = RacineMontantHorsANCredit + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins3 = RacineMontantHorsANCredit + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins4 = RacineMontantHorsANCredit + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins5 = RacineMontantHorsANCredit + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string SoldeDebiteurP = RacineSoldeDebiteur + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1
        /// </summary>
        public static readonly string SoldeDebiteurPPlus1 = RacineSoldeDebiteur + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1
        /// </summary>
        public static readonly string SoldeDebiteurPMoins1 = RacineSoldeDebiteur + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2
        /// </summary>
        public static readonly string SoldeDebiteurPMoins2 = RacineSoldeDebiteur + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3
        /// </summary>
        public static readonly string SoldeDebiteurPMoins3 = RacineSoldeDebiteur + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4
        /// </summary>
        public static readonly string SoldeDebiteurPMoins4 = RacineSoldeDebiteur + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5
        /// </summary>
        public static readonly string SoldeDebiteurPMoins5 = RacineSoldeDebiteur + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string SoldeCrediteurP = RacineSoldeCrediteur + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1
        /// </summary>
        public static readonly string SoldeCrediteurPPlus1 = RacineSoldeCrediteur + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1
        /// </summary>
        public static readonly string SoldeCrediteurPMoins = RacineSoldeCrediteur + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2
        /// </summary>
        public static readonly string SoldeCrediteuPMoins2 = RacineSoldeCrediteur + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3
        /// </summary>
        public static readonly string SoldeCrediteurPMoins3 = RacineSoldeCrediteur + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4
        /// </summary>
        public static readonly string SoldeCrediteurPMoins4 = RacineSoldeCrediteur + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5
        /// </summary>
        public static readonly string SoldeCrediteurPMoins5 = RacineSoldeCrediteur + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe P
        /// </summary>
        public static readonly string NbMouvementsANP = RacineNbMouvementsAN + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe PPlus1
        /// </summary>
        public static readonly string NbMouvementsANPPlus1 = RacineNbMouvementsAN + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe PMoins1
        /// </summary>
        public static readonly string NbMouvementsANPMoins1 = RacineNbMouvementsAN + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe PMoins2
        /// </summary>
        public static readonly string NbMouvementsANPMoins2 = RacineNbMouvementsAN + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe PMoins3
        /// </summary>
        public static readonly string NbMouvementsANPMoins3 = RacineNbMouvementsAN + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe PMoins4
        /// </summary>
        public static readonly string NbMouvementsANPMoins4 = RacineNbMouvementsAN + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Aanouveaux + suffixe PMoins5
        /// </summary>
        public static readonly string NbMouvementsANPMoins5 = RacineNbMouvementsAN + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe P
        /// </summary>
        public static readonly string NbMouvementsHorsANP = RacineNbMouvementsHorsAN + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe PPlus1
        /// </summary>
        public static readonly string NbMouvementsHorsANPPlus1 = RacineNbMouvementsHorsAN + SuffixePeriodePPlus1;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe PMoins1
        /// </summary>
        public static readonly string NbMouvementsHorsANPMoins1 = RacineNbMouvementsHorsAN + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe PMoins2
        /// </summary>
        public static readonly string NbMouvementsHorsANPMoins2 = RacineNbMouvementsHorsAN + SuffixePeriodePPMoins2;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe PMoins3
        /// </summary>
        public static readonly string NbMouvementsHorsANPMoins3 = RacineNbMouvementsHorsAN + SuffixePeriodePPMoins3;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe PMoins4
        /// </summary>
        public static readonly string NbMouvementsHorsANPMoins4 = RacineNbMouvementsHorsAN + SuffixePeriodePPMoins4;

        /// <summary>
        /// nom du champ racine Racine de nb de Mvt Norma + suffixe PMoins5
        /// </summary>
        public static readonly string NbMouvementsHorsANPMoins5 = RacineNbMouvementsHorsAN + SuffixePeriodePPMoins5;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string Quantite1P = RacineQuantite1 + SuffixePeriodeP;

        /// <summary>
        /// nom du champ Racine + suffixe P
        /// </summary>
        public static readonly string Quantite2P = RacineQuantite2 + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite a afficher en compte exercice grade FEC
        /// </summary>
        public static readonly string Quantite1PMoins1 = RacineQuantite1 + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine des quantite a afficher en compte exercice grade FEC
        /// </summary>
        public static readonly string Quantite2PMoins1 = RacineQuantite2 + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine des Mt debits a afficher en compte exercice grade FEC Hors AN
        /// </summary>
        public static readonly string CumulDebitCVFiscalGestionHorsANP = RacineCumulDebitCVFiscalGestionHorsAN + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des Mt debits a afficher en compte exercice grade FEC Hors AN
        /// </summary>
        public static readonly string CumulDebitCVFiscalGestionHorsANPMoins1 = RacineCumulDebitCVFiscalGestionHorsAN + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine des Mt credits a afficher en compte exercice grade FEC Hors AN
        /// </summary>
        public static readonly string CumulCreditCVFiscalGestionHorsANP = RacineCumulCreditCVFiscalGestionHorsAN + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des Mt credits a afficher en compte exercice grade FEC Hors AN
        /// </summary>
        public static readonly string CumulCreditCVGestionHorsANPMoins1 = RacineCumulCreditCVFiscalGestionHorsAN + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine des Mt debits a afficher en compte exercice grade FEC AN
        /// </summary>
        public static readonly string CumulDebitCVFiscalGestionANP = RacineCumulDebitCVFiscalGestionAN + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des Mt debits a afficher en compte exercice grade FEC AN
        /// </summary>
        public static readonly string CumulDebitCVFiscalGestionANPMoins1 = RacineCumulDebitCVFiscalGestionAN + SuffixePeriodePPMoins1;

        /// <summary>
        /// nom du champ racine des Mt credits a afficher en compte exercice grade FEC AN
        /// </summary>
        public static readonly string CumulCreditCVFiscalGestionANP = RacineCumulCreditCVFiscalGestionAN + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des Mt credits a afficher en compte exercice grade FEC AN
        /// </summary>
        public static readonly string CumulCreditCVFiscalGestionANPMoins1 = RacineCumulCreditCVFiscalGestionAN + SuffixePeriodePPMoins1;

        #endregion Champs Bruts des montants

        /// <summary>
        /// nom du champ Racine + suffixe P + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPAnalytiqueSeul = RacineMontantANDebit + SuffixePeriodeP + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPMoins1AnalytiqueSeul = RacineMontantANDebit + SuffixePeriodePPMoins1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPMoins2AnalytiqueSeul = RacineMontantANDebit + SuffixePeriodePPMoins2 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPMoins3AnalytiqueSeul = RacineMontantANDebit + SuffixePeriodePPMoins3 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPMoins4AnalytiqueSeul = RacineMontantANDebit + SuffixePeriodePPMoins4 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPMoins5AnalytiqueSeul = RacineMontantANDebit + SuffixePeriodePPMoins5 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANDebitPPlus1AnalytiqueSeul = RacineMontantANDebit + SuffixePeriodePPlus1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe P + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPAnalytiqueSeul = RacineMontantANCredit + SuffixePeriodeP + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPMoins1AnalytiqueSeul = RacineMontantANCredit + SuffixePeriodePPMoins1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPMoins2AnalytiqueSeul = RacineMontantANCredit + SuffixePeriodePPMoins2 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPMoins3AnalytiqueSeul = RacineMontantANCredit + SuffixePeriodePPMoins3 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPMoins4AnalytiqueSeul = RacineMontantANCredit + SuffixePeriodePPMoins4 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPMoins5AnalytiqueSeul = RacineMontantANCredit + SuffixePeriodePPMoins5 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantANCreditPPlus1AnalytiqueSeul = RacineMontantANCredit + SuffixePeriodePPlus1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe P + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPAnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodeP + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins1AnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodePPMoins1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins2AnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodePPMoins2 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins3AnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodePPMoins3 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins4AnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodePPMoins4 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPMoins5AnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodePPMoins5 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANDebitPPlus1AnalytiqueSeul = RacineMontantHorsANDebit + SuffixePeriodePPlus1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe P + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPAnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodeP + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins1AnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodePPMoins1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins2 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins2AnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodePPMoins2 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins3 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins3AnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodePPMoins3 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins4 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins4AnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodePPMoins4 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PMoins5 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPMoins5AnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodePPMoins5 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe PPlus1 + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string MontantHorsANCreditPPlus1AnalytiqueSeul = RacineMontantHorsANCredit + SuffixePeriodePPlus1 + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe P + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string Quantite1PAnalytiqueSeul = RacineQuantite1 + SuffixePeriodeP + SuffixeAnalytiqueSeul;

        /// <summary>
        /// nom du champ Racine + suffixe P + suffixe Analytique seul (voir SuffixeAnalytiqueSeul)
        /// </summary>
        public static readonly string Quantite2PAnalytiqueSeul = RacineQuantite2 + SuffixePeriodeP + SuffixeAnalytiqueSeul;

        #region Champs Bruts des quantiteS

        /// <summary>
        /// nom du champ racine des quantite en AN a debit a la periode
        /// </summary>
        public static readonly string Quantite1ANDebitP = RacineQuantite1ANDebit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en Hors AN a debit a la periode
        /// </summary>
        public static readonly string Quantite1HorsANDebitP = RacineQuantite1HorsANDebit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en AN a credit a la periode
        /// </summary>
        public static readonly string Quantite1ANCreditP = RacineQuantite1ANCredit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en Hors AN a credit a la periode
        /// </summary>
        public static readonly string Quantite1HorsANCreditP = RacineQuantite1HorsANCredit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en AN a debit a la periode
        /// </summary>
        public static readonly string Quantite2ANDebitP = RacineQuantite2ANDebit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en Hors AN a debit a la periode
        /// </summary>
        public static readonly string Quantite2HorsANDebitP = RacineQuantite2HorsANDebit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en AN a credit a la periode
        /// </summary>
        public static readonly string Quantite2ANCreditP = RacineQuantite2ANCredit + SuffixePeriodeP;

        /// <summary>
        /// nom du champ racine des quantite en Hors AN a credit a la periode
        /// </summary>
        public static readonly string Quantite2HorsANCreditP = RacineQuantite2HorsANCredit + SuffixePeriodeP;

        #endregion Champs Bruts des quantiteS

        /// <summary>
        /// nom du champ RubriqueId
        /// </summary>
        public static readonly string RubriqueId = "RubriqueId";

        /// <summary>
        /// nom du champ CategorieId
        /// </summary>
        public static readonly string CategorieId = "CategorieId";

        #endregion Champs du calcul de la balance
    }

    /// <summary>
    /// Classe qui permet de gérer les noms des champs de VisaBalance
    /// </summary>
    public static class NomChampVisaBalance
    {
        /// <summary>
        /// Nom du champ DomaineId
        /// </summary>
        public static readonly string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ DossierId
        /// </summary>
        public static readonly string DossierId = "DossierId";

        /// <summary>
        /// Nom du champ CompteId
        /// </summary>
        public static readonly string CompteId = "CompteId";

        /// <summary>
        /// Nom du champ PeriodeId
        /// </summary>
        public static readonly string PeriodeId = "PeriodeId";

        /// <summary>
        /// Nom du champ Id
        /// </summary>
        public static readonly string Id = "Id";

        /// <summary>
        /// Nom du champ TypeVisaId
        /// </summary>
        public static readonly string TypeVisaId = "TypeVisaId";

        /// <summary>
        /// Nom du champ EtatVisaId
        /// </summary>
        public static readonly string EtatVisaId = "EtatVisaId";

        /// <summary>
        /// Nom du champ DtPoseVisa
        /// </summary>
        public static readonly string DtPoseVisa = "DtPoseVisa";

        /// <summary>
        /// Nom du champ UtilisateurPoseVisa
        /// </summary>
        public static readonly string UtilisateurPoseVisa = "UtilisateurPoseVisa";

        /// <summary>
        /// Nom du champ DtRetraitVisa
        /// </summary>
        public static readonly string DtRetraitVisa = "DtRetraitVisa";

        /// <summary>
        /// Nom du champ UtilisateurRetraitVisa
        /// </summary>
        public static readonly string UtilisateurRetraitVisa = "UtilisateurRetraitVisa";

        /// <summary>
        /// Nom du champ NumeroCompte
        /// </summary>
        public static readonly string NumeroCompte = "NumeroCompte";

        /// <summary>
        /// Nom du champ NumeroCompteCentra
        /// </summary>
        public static readonly string NumeroCompteCentra = "NumeroCompteCentra";

        /// <summary>
        /// Nom du champ OrigineVisaId
        /// </summary>
        public static readonly string OrigineVisaId = "OrigineVisaId";
    }

    /// <summary>
    /// Classe qui regroupe les noms des colonnes du résultat des écritures
    /// </summary>
    public static class CstNomColonneResultatEcri
    {
        /// <summary>
        /// Nom de la colonne EcritureId
        /// </summary>
        public static readonly string EcritureId = "EcritureId";

        /// <summary>
        /// Nom de la colonne ExerciceId
        /// </summary>
        public static readonly string ExerciceId = "ExerciceId";

        /// <summary>
        /// Nom de la colonne PeriodeId
        /// </summary>
        public static readonly string Periode = "PeriodeId";

        /// <summary>
        /// Nom de la colonne CodeJournal
        /// </summary>
        public static readonly string CodeJournal = "CodeJournal";

        /// <summary>
        /// Nom de la colonne NoFacture
        /// </summary>
        public static readonly string NoFacture = "NoFacture";

        /// <summary>
        /// Nom de la colonne DtFacture
        /// </summary>
        public static readonly string DtFacture = "DtFacture";

        /// <summary>
        /// Nom de la colonne TypeDocumentId
        /// </summary>
        public static readonly string TypeDocumentId = "TypeDocumentId";

        /// <summary>
        /// Nom de la colonne Commentaire
        /// </summary>
        public static readonly string Commentaire = "Commentaire";

        /// <summary>
        /// Nom de la colonne DtModification
        /// </summary>
        public static readonly string DtModification = "DtModification";

        /// <summary>
        /// Nom de la colonne DtCreation
        /// </summary>
        public static readonly string DtCreation = "DtCreation";

        /// <summary>
        /// Nom de la colonne Provenance
        /// </summary>
        public static readonly string Provenance = "Provenance";

        /// <summary>
        /// Nom de la colonne CodeCollaborateur
        /// </summary>
        public static readonly string CodeCollaborateur = "CodeCollaborateur";

        /// <summary>
        /// Nom de la colonne NoFiscal
        /// </summary>
        public static readonly string NoFiscal = "NoFiscal";

        /// <summary>
        /// Nom de la colonne DtValidation
        /// </summary>
        public static readonly string DtValidation = "DtValidation";

        /// <summary>
        /// Nom de la colonne Site
        /// </summary>
        public static readonly string Site = "Site";

        /// <summary>
        /// Nom de la colonne LibellePiece
        /// </summary>
        public static readonly string LibellePiece = "LibellePiece";

        /// <summary>
        /// Nom de la colonne ModeReglementId
        /// </summary>
        public static readonly string ModeReglementId = "ModeReglementId";
    }

    /// <summary>
    /// Classe qui regroupe les noms des flux du DataContainer
    /// </summary>
    public static class CstNomFluxDataContainer
    {
        /// <summary>
        /// Nom du flux des mouvements
        /// </summary>
        public static readonly string Mouvement = "MVT";

        /// <summary>
        /// Nom du flux des écritures
        /// </summary>
        public static readonly string Ecriture = "ECRI";

        /// <summary>
        /// Nom du flux des affectations analytiques
        /// </summary>
        public static readonly string AffectationsAnalytiques = "AFFANA";

        /// <summary>
        /// Nom du flux des mouvements de stock appro
        /// </summary>
        public static readonly string MouvementStockAppro = "MVTSTOCKAPPRO";

        /// <summary>
        /// Nom du flux des mouvements libres de stock appro
        /// </summary>
        public static readonly string MouvementLibreStockAppro = "MVTLIBRESTOCKAPPRO";

        /// <summary>
        /// Nom du flux des affectations analytiques des mouvements de stock appro
        /// </summary>
        public static readonly string AffectationsAnalytiquesMouvementStockAppro = "AFFANAMVTSTOCKAPPRO";

        /// <summary>
        /// Nom du flux des affectations analytiques des mouvements libres de stock appro
        /// </summary>
        public static readonly string AffectationsAnalytiquesMouvementLibreStockAppro = "AFFANAMVTLIBRESTOCKAPPRO";
    }

    /// <summary>
    /// Classe qui regroupe les noms des colonnes du résultat des mouvements
    /// </summary>
    public static class CstNomColonneResultatMvt
    {
        /// <summary>
        /// Nom de la colonne EcritureId
        /// </summary>
        public static readonly string EcritureId = "EcritureId";

        /// <summary>
        /// Nom de la colonne MouvementId
        /// </summary>
        public static readonly string MouvementId = "MouvementId";

        /// <summary>
        /// Nom de la colonne DtPiece
        /// </summary>
        public static readonly string DtPiece = "DtPiece";

        /// <summary>
        /// Nom de la colonne DtOrigine
        /// </summary>
        public static readonly string DtOrigine = "DtOrigine";

        /// <summary>
        /// Nom de la colonne CompteId
        /// </summary>
        public static readonly string CompteId = "CompteId";

        /// <summary>
        /// Nom de la colonne NoPiece
        /// </summary>
        public static readonly string NoPiece = "NoPiece";

        /// <summary>
        /// Nom de la colonne NoOrdre
        /// </summary>
        public static readonly string NoOrdre = "NoOrdre";

        /// <summary>
        /// Nom de la colonne NoMouvement
        /// </summary>
        public static readonly string NoMouvement = "NoMouvement";

        /// <summary>
        /// Nom de la colonne LibelleMouvement
        /// </summary>
        public static readonly string LibelleMouvement = "LibelleMouvement";

        /// <summary>
        /// Nom de la colonne CodeTVA
        /// </summary>
        public static readonly string CodeTVA = "CodeTVA";

        /// <summary>
        /// Nom de la colonne TauxTVA
        /// </summary>
        public static readonly string TauxTVA = "TauxTVA";

        /// <summary>
        /// Nom de la colonne MontantDebit
        /// </summary>
        public static readonly string MontantDebit = "MontantDebit";

        /// <summary>
        /// Nom de la colonne MontantDebitDevise
        /// </summary>
        public static readonly string MontantDebitDevise = "MontantDebitDevise";

        /// <summary>
        /// Nom de la colonne MontantCredit
        /// </summary>
        public static readonly string MontantCredit = "MontantCredit";

        /// <summary>
        /// Nom de la colonne MontantCreditDevise
        /// </summary>
        public static readonly string MontantCreditDevise = "MontantCreditDevise";

        /// <summary>
        /// Nom de la colonne LettrageId
        /// </summary>
        public static readonly string LettrageId = "LettrageId";

        /// <summary>
        /// Nom de la colonne CodeLettrage
        /// </summary>
        public static readonly string CodeLettrage = "CodeLettrage";

        /// <summary>
        /// Nom de la colonne DtValeurLettrage
        /// </summary>
        public static readonly string DtValeurLettrage = "DtValeurLettrage";

        /// <summary>
        /// Nom de la colonne LettrageDtModif
        /// </summary>
        public static readonly string LettrageDtModif = "LettrageDtModif";

        /// <summary>
        /// Nom de la colonne DtPointage
        /// </summary>
        public static readonly string DtPointage = "DtPointage";

        /// <summary>
        /// Nom de la colonne RapprochementId
        /// </summary>
        public static readonly string RapprochementId = "RapprochementId";

        /// <summary>
        /// Nom de la colonne MontantHT
        /// </summary>
        public static readonly string MontantHT = "MontantHT";

        /// <summary>
        /// Nom de la colonne ClasseEcritureId
        /// </summary>
        public static readonly string ClasseEcritureId = "ClasseEcritureId";

        /// <summary>
        /// Nom de la colonne TypeReglementId
        /// </summary>
        public static readonly string TypeReglementId = "TypeReglementId";

        /// <summary>
        /// Nom de la colonne DtEcheance1
        /// </summary>
        public static readonly string DtEcheance1 = "DtEcheance1";

        /// <summary>
        /// Nom de la colonne QualifiantMvtId
        /// </summary>
        public static readonly string QualifiantMvtId = "QualifiantMvtId";

        /// <summary>
        /// Nom de la colonne CodeProduit
        /// </summary>
        public static readonly string CodeProduit = "CodeProduit";

        /// <summary>
        /// Nom de la colonne Date1
        /// </summary>
        public static readonly string Date1 = "Date1";

        /// <summary>
        /// Nom de la colonne Date2
        /// </summary>
        public static readonly string Date2 = "Date2";

        /// <summary>
        /// Nom de la colonne Verrouille
        /// </summary>
        public static readonly string Verrouille = "Verrouille";

        /// <summary>
        /// Nom de la colonne Quantite1
        /// </summary>
        public static readonly string Quantite1 = "Quantite1";

        /// <summary>
        /// Nom de la colonne Quantite2
        /// </summary>
        public static readonly string Quantite2 = "Quantite2";

        /// <summary>
        /// Nom de la colonne Quantite3
        /// </summary>
        public static readonly string Quantite3 = "Quantite3";

        /// <summary>
        /// Nom de la colonne Quantite4
        /// </summary>
        public static readonly string Quantite4 = "Quantite4";

        /// <summary>
        /// Nom de la colonne Quantite5
        /// </summary>
        public static readonly string Quantite5 = "Quantite5";

        /// <summary>
        /// Nom de la colonne CptContrePartieId
        /// </summary>
        public static readonly string CptContrePartieId = "CptContrePartieId";

        /// <summary>
        /// Nom de la colonne ModeLettrageId
        /// </summary>
        public static readonly string ModeLettrageId = "ModeLettrageId";

        /// <summary>
        /// Nom de la colonne CollaCreationLettrage
        /// </summary>
        public static readonly string CollaCreationLettrage = "CollaCreationLettrage";

        /// <summary>
        /// Nom de la colonne EstLettragePartiel
        /// </summary>
        public static readonly string EstLettragePartiel = "EstLettragePartiel";

        /// <summary>
        /// Nom de la colonne PossedeVentilationStock
        /// </summary>
        public static readonly string PossedeVentilationStock = "PossedeVentilationStock";

        /// <summary>
        /// Nom de la colonne MvtMaitreId
        /// </summary>
        public static readonly string MvtMaitreId = "MvtMaitreId";

        /// <summary>
        /// Nom de la colonne PossedeDocument
        /// </summary>
        public static readonly string PossedeDocument = "PossedeDocument";

        /// <summary>
        /// Nom de la colonne DeviseId
        /// </summary>
        public static readonly string DeviseId = "DeviseId";

        /// <summary>
        /// Nom de la colonne TauxChange
        /// </summary>
        public static readonly string TauxChange = "TauxChange";
    }
}
