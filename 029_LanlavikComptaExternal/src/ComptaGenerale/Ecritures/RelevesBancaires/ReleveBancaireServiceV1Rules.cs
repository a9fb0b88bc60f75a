/*
 * Converts general-ledger bank data into the V1 external contract objects: bank account summaries,
 * operation counts, monthly balances, chart points and category totals. It also copies the labels
 * onto an operation created when another is split. Account lists are built in one of two ways. The
 * first starts from account-to-bank links and rebuilds the bank number from bank, branch and
 * account codes, or from the IBAN. The second starts from bank accounts, with their first linked
 * ledger account and the journal whose contra account is that account. Where a date is stamped, it
 * is the single latest date across the whole dictionary given, and all methods are static with no
 * shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.External.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Règles métiers de ReleveBancaire Service V1.
    /// </summary>
    public static class ReleveBancaireServiceV1Rules
    {
        /// <summary>
        /// Every entry gets the same date, the latest in listeCompteReleveDate, not its own
        /// account's date; a null listeLien gives an empty list, and monthly balance lists are not
        /// created here.
        /// </summary>
        public static List<InfosCompteBancaireV1> TransformerLienCompteEnInfosCompteBancaire(List<LienCompteCompteBancaire> listeLien,
            Dictionary<Guid, DateTime> listeCompteReleveDate, List<CompteBancaire> compteBancaires)
        {
            List<InfosCompteBancaireV1> infosCompteBancaires = new List<InfosCompteBancaireV1>();

            if (listeLien != null)
            {
                // An empty dictionary yields DateTime's default minimum value rather than null, so
                // DateSolde is still filled.
                var date = DeterminerDerniereDateOperation(listeCompteReleveDate);
                infosCompteBancaires.AddRange(TransformerLienCompteEnInfosCompteBancaireAvecDate(listeLien, date, compteBancaires, false));
            }
            return infosCompteBancaires;
        }

        /// <summary>
        /// Produces one entry per link, in link order, all carrying dateOperationMaxi; when
        /// instancierListeSolde is true each entry gets an empty ListeSoldeMensuel to be filled
        /// later, otherwise that list is left unset.
        /// </summary>
        public static List<InfosCompteBancaireV1> TransformerLienCompteEnInfosCompteBancaireAvecDate(List<LienCompteCompteBancaire> listeLien,
            DateTime? dateOperationMaxi, List<CompteBancaire> compteBancaires, bool instancierListeSolde)
        {
            var infosCompteBancaires = new List<InfosCompteBancaireV1>();

            if (listeLien != null)
            {
                CompteBancaire compteBancaire = null;
                string numeroCompteBancaire = "";
                foreach (var lienCompte in listeLien)
                {
                    // Reset on each pass so a link with no bank account id, or one not found in
                    // compteBancaires, gets an empty number instead of the previous link's.
                    numeroCompteBancaire = "";
                    if (!lienCompte.CompteBancaireId.IsNullOrEmpty() && compteBancaires != null && compteBancaires.HasElement())
                    {
                        compteBancaire = compteBancaires.FirstOrDefault(cpt => lienCompte.CompteBancaireId.Value.IsEqual(cpt.Id));
                        if (compteBancaire != null)
                            numeroCompteBancaire = ConstruireNumeroCompteBancaire(compteBancaire);
                    }
                    var infosCompteBancaire = new InfosCompteBancaireV1
                    {
                        CompteId = lienCompte.CompteId,
                        CompteBancaireId = lienCompte.CompteBancaireId,
                        JournalId = lienCompte.JournalId,
                        Numero = numeroCompteBancaire,
                        DateSolde = dateOperationMaxi
                    };
                    if (instancierListeSolde)
                        infosCompteBancaire.ListeSoldeMensuel = new List<DateValeurDecimaleV1>();
                    infosCompteBancaires.Add(infosCompteBancaire);
                }
            }
            return infosCompteBancaires;
        }

        /// <summary>
        /// Construit le numéro d'un compte bancaire.
        /// </summary>
        /// <param name="cpteBancaire">Compte Bancaire à traiter.</param>
        private static string ConstruireNumeroCompteBancaire(CompteBancaire cpteBancaire)
        {
            // Code banque, code guichet et numéro de compte séparés par un tiret, sinon le code IBAN.
            string numCpteLibelle = null;

            // The dashed form needs all three parts; for example bank 123, branch 456 and account
            // 789 give 123-456-789, while a missing branch code falls back to Iban.
            if (!cpteBancaire.CodeBanque.IsNullOrEmpty() &&
                    !cpteBancaire.CodeGuichet.IsNullOrEmpty() &&
                    !cpteBancaire.NumeroCompte.IsNullOrEmpty())
            {
                numCpteLibelle +=
                    cpteBancaire.CodeBanque + "-" +
                    cpteBancaire.CodeGuichet + "-" +
                    cpteBancaire.NumeroCompte;
            }
            else
            {
                // numCpteLibelle starts as null and C# concatenation treats null as empty, so this
                // yields Iban, or an empty string rather than null when Iban is null too.
                numCpteLibelle += cpteBancaire.Iban;
            }
            return numCpteLibelle;
        }


        /// <summary>
        /// Keeps only bank accounts that have a key in listeCompteBancaireIdDateDernieeOperation,
        /// in listeCompteBancaire order, and gives each the latest date over the whole dictionary
        /// rather than its own.
        /// </summary>
        public static List<InfosCompteBancaireV1> DefinirListeInfosCompteBancaireLightActif(List<CompteBancaire> listeCompteBancaire,
        Dictionary<Guid, List<ComptePourCompteBancaire>> dicoCompteBancaireCompte, List<Journal> listeJournal,
        Dictionary<Guid, DateTime> listeCompteBancaireIdDateDernieeOperation)
        {
            var listInfosCompteBancaire = new List<InfosCompteBancaireV1>(listeCompteBancaire.Count);
            DateTime? date = DeterminerDerniereDateOperation(listeCompteBancaireIdDateDernieeOperation);
            foreach (var cpteBancaire in listeCompteBancaire)
            {
                if (listeCompteBancaireIdDateDernieeOperation.ContainsKey(cpteBancaire.Id))
                {
                    List<ComptePourCompteBancaire> listeComptes;
                    // TryGetValue leaves listeComptes null for a bank account with no linked
                    // ledger accounts, and the light builder then sets neither CompteId nor
                    // JournalId.
                    dicoCompteBancaireCompte.TryGetValue(cpteBancaire.Id, out listeComptes);
                    listInfosCompteBancaire.Add(DefinirInfosCompteBancaireLight(cpteBancaire, date, listeComptes, listeJournal));
                }
            }
            return listInfosCompteBancaire;
        }

        /// <summary>
        /// Same mapping as the active variant, but for every bank account and with DateSolde left
        /// null.
        /// </summary>
        public static List<InfosCompteBancaireV1> DefinirListeInfosCompteBancaireLight(List<CompteBancaire> listeCompteBancaire,
            Dictionary<Guid, List<ComptePourCompteBancaire>> dicoCompteBancaireCompte, List<Journal> listeJournal)
        {
            var listInfosCompteBancaire = new List<InfosCompteBancaireV1>(listeCompteBancaire.Count);

            foreach (var cpteBancaire in listeCompteBancaire)
            {
                List<ComptePourCompteBancaire> listeComptes;
                dicoCompteBancaireCompte.TryGetValue(cpteBancaire.Id, out listeComptes);
                listInfosCompteBancaire.Add(DefinirInfosCompteBancaireLight(cpteBancaire, null, listeComptes, listeJournal));
            }
            return listInfosCompteBancaire;
        }

        /// <summary>
        /// Calcul d'un objet InfosCompteBancaire à partir des listes d'opérations et de soldes quotidiens du compte bancaire.
        /// </summary>
        /// <param name="infosCompteBancaire">Infos Compte Bancaire.</param>
        /// <param name="compteBancaireId">Id du compte Bancaire.</param>
        /// <param name="compteId">Id du compte.</param>
        /// <param name="listeOperationReleveBancaire">Liste des opérations du compte.</param>
        /// <param name="listeCumulQuotidienCompteBancaire">Liste des soldes quotidiens.</param>
        /// <param name="dateDebutCalcul">Date début calcul.</param>
        /// <param name="dateFinCalcul">Date fin du calcul.</param>
        /// <param name="estListeSoldeMensuelACharger">Est ce que la liste des soldes mensuels est à charger.</param>
        /// <param name="estModeQualification">Est-on en mode qualification ?</param>
        public static void CalculerInfosCompteBancaire(InfosCompteBancaireV1 infosCompteBancaire, Guid? compteBancaireId, Guid? compteId,
            List<OperationReleveBancaire> listeOperationReleveBancaire, List<CumulQuotidienCompteBancaire> listeCumulQuotidienCompteBancaire,
            DateTime dateDebutCalcul, DateTime dateFinCalcul, bool estListeSoldeMensuelACharger, bool estModeQualification)
        {
            // ListeSoldeMensuel is always replaced, so earlier monthly values are dropped even
            // when none are reloaded.
            infosCompteBancaire.CompteBancaireId = compteBancaireId;
            infosCompteBancaire.CompteId = compteId;
            infosCompteBancaire.ListeSoldeMensuel = new List<DateValeurDecimaleV1>();

            // NbOperations counts everything. The second count depends on the mode: in
            // qualification mode it counts Mad operations with neither a category label id nor a
            // header label. Otherwise it counts Qualifie operations with no movement, or whose
            // first movement has no account.
            infosCompteBancaire.NbOperations = (decimal)listeOperationReleveBancaire.Count;
            infosCompteBancaire.NbOperationsMisesADisposition = (decimal)listeOperationReleveBancaire
                .Where(operationReleveBancaire => estModeQualification
                                                    ? (operationReleveBancaire.Etat == EtatOperationReleveBancaire.Mad && operationReleveBancaire.LibelleCategorieId.IsNullOrEmpty() && string.IsNullOrEmpty(operationReleveBancaire.LibelleEntete))
                                                    : (operationReleveBancaire.Etat == EtatOperationReleveBancaire.Qualifie && (operationReleveBancaire.ListeMouvement.IsNullOrEmpty() || operationReleveBancaire.ListeMouvement[0].CompteId.IsNullOrEmpty()))).Count();

            // Monthly balances are built only when a ledger account id is present and loading was
            // requested, from SoldeDebiteur, the date range and the daily cumulative list.
            if (!compteId.IsNullOrEmpty() & estListeSoldeMensuelACharger)
            {
                ReleveBancaireService.ConstruireDictionnaireDonneeBancaire(infosCompteBancaire.SoldeDebiteur, dateDebutCalcul, dateFinCalcul, listeCumulQuotidienCompteBancaire, true).ForEach(d =>
                {
                    infosCompteBancaire.ListeSoldeMensuel.Add(new DateValeurDecimaleV1
                    {
                        Date = d.Key,
                        Valeur = (d.Value.Count == 3) ? d.Value[2] : 0
                    });
                });
            }
        }

        /// <summary>
        /// permet de créer un objet InfosCompteBancaireV1 light. A utiliser uniquement lors du calcul des comptes bancaire du cabinet dont sont exclus les listes des soldes et d'opération.
        /// </summary>
        /// <param name="compteBancaire">Compte bancaire.</param>
        /// <param name="date">date.</param>
        /// <param name="listeComptePourCompteBancaire">liste de comptePourCompteBancaire.</param>
        /// <param name="listeJournal">liste de journal.</param>
        private static InfosCompteBancaireV1 DefinirInfosCompteBancaireLight(CompteBancaire compteBancaire,
            DateTime? date, List<ComptePourCompteBancaire> listeComptePourCompteBancaire, List<Journal> listeJournal)
        {
            // Numero is the raw NumeroCompte, not the dashed number built by
            // ConstruireNumeroCompteBancaire.
            var infoCptBancaire = new InfosCompteBancaireV1();
            infoCptBancaire.CompteBancaireId = compteBancaire.Id;
            infoCptBancaire.DateSolde = date;
            infoCptBancaire.Numero = compteBancaire.NumeroCompte;
            // on gère le compte et journal 
            if (!listeComptePourCompteBancaire.IsNullOrEmpty())
            {
                // Only the first linked ledger account is used; List.Find returns the first
                // journal whose contra account equals it, or null, leaving JournalId unset.
                infoCptBancaire.CompteId = listeComptePourCompteBancaire[0].Id;
                // on cherche le journal associé au compte
                Journal journal = listeJournal.Find(j => j.CptContrepartieId.IsEqual(infoCptBancaire.CompteId));
                if (journal != null)
                {
                    infoCptBancaire.JournalId = journal.Id;
                }
            }
            return infoCptBancaire;
        }

        /// <summary>
        /// Determine la date maximum à partir d'une liste d'identifiant compte bancaire Et date maximum.
        /// </summary>
        /// <param name="listeCompteBancaireIdDateDernieeOperation">Liste d'identifiant compte bancaire Et date maximum.</param>
        /// <returns>DateTime. </returns>
        private static DateTime DeterminerDerniereDateOperation(Dictionary<Guid, DateTime> listeCompteBancaireIdDateDernieeOperation)
        {
            // Starts at DateTime's minimum value, so any real date replaces it; for example
            // entries dated day 3 and day 10 of a month return day 10.
            DateTime dateCepteBancaire = new DateTime();
            foreach (var infosComptebancaire in listeCompteBancaireIdDateDernieeOperation)
            {
                if (DateTime.Compare(dateCepteBancaire, infosComptebancaire.Value) < 0)
                {
                    dateCepteBancaire = infosComptebancaire.Value;
                }
            }
            return dateCepteBancaire;
        }

        /// <summary>
        /// operationAAjouter must already have its Id, because every copied label points to it.
        /// Besides the labels, only the statement id, type code and value date are copied, and
        /// existing labels on operationAAjouter are replaced.
        /// </summary>
        public static void RemplirOperationReleveBancaireSuiteEclatement(OperationReleveBancaire operationAAjouter, OperationReleveBancaire operationOrigine)
        {
            operationAAjouter.ReleveBancaireId = operationOrigine.ReleveBancaireId;
            operationAAjouter.TypeOperationBancaireCode = operationOrigine.TypeOperationBancaireCode;
            operationAAjouter.DateValeur = operationOrigine.DateValeur;
            operationAAjouter.ListeLibelle = new List<LibelleReleveBancaire>();

            foreach (LibelleReleveBancaire libelleOrigine in operationOrigine.ListeLibelle)
            {
                operationAAjouter.ListeLibelle.Add(CreerLibelleReleveBancaire(libelleOrigine, operationAAjouter.Id));
            }
        }

        private static LibelleReleveBancaire CreerLibelleReleveBancaire(LibelleReleveBancaire libelleOrigine, Guid operationReleveBancaireId)
        {
            // A new label object per source label, so the split operation shares no label
            // instances with the original.
            return new LibelleReleveBancaire()
            {
                Libelle = libelleOrigine.Libelle,
                Ordre = libelleOrigine.Ordre,
                QualifiantLibelleReleveCode = libelleOrigine.QualifiantLibelleReleveCode,
                OperationReleveBancaireId = operationReleveBancaireId,
                DossierId = libelleOrigine.DossierId,
            };
        }

        /// <summary>
        /// A null infoBancaire or empty DonneeBancaire gives an empty graph, with EstToutValide
        /// left at its default.
        /// </summary>
        internal static GraphiqueReleveBancaireV1 GenererGraphiqueReleveBancaireV1(InfosGraphiqueCompteBancaire infoBancaire, DateTime dateDebutConsultation, DateTime dateFinConsultation, bool estSoldeNecessaire)
        {
            var graphiqueReleveBancaireV1 = new GraphiqueReleveBancaireV1();

            if (infoBancaire != null && !infoBancaire.DonneeBancaire.IsNullOrEmpty())
            {
                graphiqueReleveBancaireV1.EstToutValide = !infoBancaire.ExisteOperationNonValidee;
                // One point per key in ascending order, reading slot 0 as inflows, 1 as outflows
                // and 2 as balance, so each value list needs at least three numbers. Labels are
                // the key formatted for the consultation range in the current culture.
                if (estSoldeNecessaire)
                {
                    List<PointGraphiqueReleveBancaireV1> listePoints = new List<PointGraphiqueReleveBancaireV1>();
                    var listeDonneeBancaireTriee = infoBancaire.DonneeBancaire.OrderBy(k => k.Key);
                    string format = ReleveBancaireExternalRules.ObtenirFormatLibelleDatePointGraphiqueReleveBancaireV1(dateDebutConsultation, dateFinConsultation);

                    foreach (var itemDictionnaire in listeDonneeBancaireTriee)
                    {
                        listePoints.Add(new PointGraphiqueReleveBancaireV1
                        {
                            Libelle = itemDictionnaire.Key.ToString(format, System.Globalization.CultureInfo.CurrentCulture),
                            Entrees = itemDictionnaire.Value[0],
                            Sorties = itemDictionnaire.Value[1],
                            Solde = itemDictionnaire.Value[2],
                        });
                    }
                    graphiqueReleveBancaireV1.EntreesSorties = listePoints.ToArray();
                }
                else
                {
                    // Exactly two resource-labelled points: inflows from the first number and
                    // outflows from the last number of the dictionary's first enumerated entry;
                    // other entries are ignored.
                    graphiqueReleveBancaireV1.EntreesSorties = new PointGraphiqueReleveBancaireV1[2];
                    var donneebancaire = infoBancaire.DonneeBancaire.FirstOrDefault();
                    graphiqueReleveBancaireV1.EntreesSorties[0] = new PointGraphiqueReleveBancaireV1
                    {
                        Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.GraphiquesReleveBancaire.Legende.Entrees"),
                        Entrees = donneebancaire.Value.First()
                    };
                    graphiqueReleveBancaireV1.EntreesSorties[1] = new PointGraphiqueReleveBancaireV1
                    {
                        Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.GraphiquesReleveBancaire.Legende.Sorties"),
                        Sorties = donneebancaire.Value.Last()
                    };
                }
            }
            return graphiqueReleveBancaireV1;
        }

        /// <summary>
        /// Copies the validity flag and maps each category total, in order, keeping category id,
        /// heading id and amount.
        /// </summary>
        public static ListeCumulRubriqueCategorieV1 GenererListeCumulRubriqueCategorieV1(ListeCumulRubriqueCategorie listeCumulRubriqueCategorie)
        {
            ListeCumulRubriqueCategorieV1 listeCumulRubriqueCategorieV1 = new ListeCumulRubriqueCategorieV1();
            listeCumulRubriqueCategorieV1.EstToutValide = listeCumulRubriqueCategorie.EstToutValide;
            listeCumulRubriqueCategorieV1.Valeurs = new List<CumulRubriqueCategorieV1>();
            foreach (CumulRubriqueCategorie cumulRubriqueCategorie in listeCumulRubriqueCategorie.Valeurs)
            {
                CumulRubriqueCategorieV1 CumulRubriqueCategorieV1 = new CumulRubriqueCategorieV1()
                {
                    CategorieId = cumulRubriqueCategorie.CategorieId,
                    Montant = cumulRubriqueCategorie.Montant,
                    RubriqueId = cumulRubriqueCategorie.RubriqueId
                };
                listeCumulRubriqueCategorieV1.Valeurs.Add(CumulRubriqueCategorieV1);
            }
            return listeCumulRubriqueCategorieV1;
        }
    }
}
