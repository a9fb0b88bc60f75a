using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Service de gestion des balances V2 via l'API
    /// </summary>
    public class BalanceServiceV2 : ServiceBase, IBalanceServiceV2
    {
        /// <summary>
        /// Méthode permettant de récupérer une balance
        /// </summary>
        /// <param name="contexte">Chaine permettant de valoriser le contexte</param>
        /// <param name="paramFiltre">Informations du filtre de la recherche</param>
        /// <returns>Les données d'une balance sous forme de liste de résultat</returns>
        public SimpleBusinessResultV2<BalanceV2> ChargerBalance(Progiciel.ServiceModel.ExternalContextV1 contexte, ParamFiltreBalanceV2 paramFiltre)
        {
            // Copie de l'information paramToken vers la propriété du ServiceContext
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);

            SimpleBusinessResultV2<BalanceV2> result = new SimpleBusinessResultV2<BalanceV2>
            {
                Value = new BalanceV2
                {
                    ListeLigneBalance = new List<LigneBalanceV2>()
                }
            };

            // Vérification que le dossierId est valorisé
            if (!paramFiltre.DossierId.IsNullOrEmpty())
            {
                // obtenir le paramétre de calcul de la balance
                BusinessResult<Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance> recupererParamCalcul = RecupererParamCalculBalance(paramFiltre);
                // The merge copies any error into result, and IsSuccess then stops the rest of the
                // processing.
                result.Merge(recupererParamCalcul, COSimpleBusinessResultV2.Erreur);

                if (result.IsSuccess)
                {
                    //*************************************************************************
                    // charger les lignes de balance globales sur la période globale
                    BusinessResult<List<LigneBalanceV2>> chargerLigneBalance = ChargerLignesBalance(recupererParamCalcul.Value);
                    result.Merge(chargerLigneBalance, COSimpleBusinessResultV2.Erreur);

                    if (result.IsSuccess)
                    {
                        if (paramFiltre.EstCalculDetailMensuel)
                        {
                            // Alimenter le dictionnaire des comptes et des montants correspondant aux lignes de balance globales
                            Dictionary<Guid, LigneBalanceV2> dicoCompteLigneBalanceGlobale = CreerDicoCompteLigneBalanceGlobale(chargerLigneBalance.Value);

                            //*************************************************************************
                            // Détail mensuel (détail mois par mois)
                            BusinessResult chargerDetailMensuel = ChargerDetailMensuel(recupererParamCalcul.Value, dicoCompteLigneBalanceGlobale);
                            result.Merge(chargerDetailMensuel, COSimpleBusinessResultV2.Erreur);
                        }

                        if (result.IsSuccess)
                        {
                            // The lines are added only after the monthly detail succeeds, so any
                            // failure returns an empty list together with the errors. The monthly
                            // detail was written into these same line objects through the
                            // dictionary.
                            result.Value.ListeLigneBalance.AddRange(chargerLigneBalance.Value);
                        }
                    }
                }
            }

            // retourner le résultat
            return result;
        }

        /// <summary>
        /// Créer un dictionnaire des compte et des montants correspondant aux ligne de balance global
        /// </summary>
        /// <param name="listeLigneBalance">la liste des lignes de balances v2</param>
        /// <returns>retourne le dictionnaire des comptes et des ligne de balances global</returns>
        private Dictionary<Guid, LigneBalanceV2> CreerDicoCompteLigneBalanceGlobale(List<LigneBalanceV2> listeLigneBalance)
        {
            // Always returns a dictionary, even for a null list.
            Dictionary<Guid, LigneBalanceV2> dicoCompteLigneBalanceGlobale = new Dictionary<Guid, LigneBalanceV2>();

            if (listeLigneBalance.IsNotNullOrEmpty())
            {
                // Add throws if two lines share a CompteId, so the global result must contain at
                // most one line per account.
                listeLigneBalance.ForEach(lb => dicoCompteLigneBalanceGlobale.Add(lb.CompteId, lb));
            }

            return dicoCompteLigneBalanceGlobale;
        }

        /// <summary>
        /// Methode permettant d'alimenter le détail mensuel d'une balance ou d'une balance N vs N-1
        /// </summary>
        /// <param name="paramCalculBalance">le paramétre de calcul du balance</param>
        /// <param name="dicoCompteLigneBalanceGlobale">Le dictionnaire des comptes de des lignes de balance globales</param>
        /// <returns>retourne le business resultat</returns>
        private static BusinessResult ChargerDetailMensuel(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance, Dictionary<Guid, LigneBalanceV2> dicoCompteLigneBalanceGlobale)
        {
            BusinessResult chargerDetailMensuel = new BusinessResult();

            // Obtenir la liste des valeurs PeriodeCalculBalanceEnum effectivement paramétrées dans les filtres
            foreach (PeriodeCalculBalance periodeCalcul in ObtenirListeValeursRequisesEnumPeriodeCalculBalance(paramCalculBalance))
            {
                // Obtenir la liste des mois de la période
                BusinessResult<List<IntervalleDate>> obtenirListeMoisPeriode = ObtenirListeMoisPourPeriode(paramCalculBalance, periodeCalcul);
                // A failure in the month list is carried into the result and skips this period's
                // calculation.
                chargerDetailMensuel.Merge(obtenirListeMoisPeriode);

                if (chargerDetailMensuel.IsSuccess)
                {
                    // Récupérer un paramétre de calcul adapter à la période.
                    // Cad. la période pour laquelle on veut le détail mensuel est dans le filtre, mais en position 0 pour utiliser les fonctions standard communes
                    Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalancePourCalculMensuel = RecupererParamCalculBalancePourCalculMensuel(paramCalculBalance, periodeCalcul);

                    // Lancer un calcul mois par mois pour la période en cours
                    using (Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance balanceParMois = new BalanceStreamingService().CalculerBalanceParMois(paramCalculBalancePourCalculMensuel))
                    {
                        // The merge must come before the result is read, because a failed
                        // calculation leaves nothing usable to read.
                        chargerDetailMensuel.Merge(balanceParMois.Br);

                        if (chargerDetailMensuel.IsSuccess)
                        {
                            // Dictionnaire temporaire compte/liste de moisBalance à alimenter par lecture du résultat de la balance
                            Dictionary<Guid, Dictionary<DateTime, MoisBalanceV2>> dicoCompteMoisBalance = new Dictionary<Guid, Dictionary<DateTime, MoisBalanceV2>>();

                            // Traiter le résulat HQL : alimenter le dictionnaire temporaire compte/liste de moisBalance:
                            BusinessResult alimenterDetailMensuelAPartirResultatCalculBalance = AlimenterDetailMensuelAPartirResultatCalculBalance(balanceParMois, paramCalculBalance, dicoCompteMoisBalance, obtenirListeMoisPeriode.Value);
                            chargerDetailMensuel.Merge(alimenterDetailMensuelAPartirResultatCalculBalance);

                            if (chargerDetailMensuel.IsSuccess)
                            {
                                ValoriserLignesBalanceDetailMensuel(dicoCompteLigneBalanceGlobale, dicoCompteMoisBalance, periodeCalcul);
                            }
                        }
                    }

                    if (!chargerDetailMensuel.IsSuccess)
                    {
                        // The first failed period ends the loop, and the periods after it are not
                        // computed.
                        break;
                    }
                }
            }

            return chargerDetailMensuel;
        }

        /// <summary>
        /// Methode permettant d'obtenir la liste des mois d'une période d'un paramétre de calcul.
        /// </summary>
        /// <param name="paramCalculBalance">le paramétre de calcul de la balance</param>
        /// <param name="periodeCalcul">la période de calcul</param>
        /// <returns>retourne la liste des mois d'une période d'un paramétre de calcul</returns>
        private static BusinessResult<List<IntervalleDate>> ObtenirListeMoisPourPeriode(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance, PeriodeCalculBalance periodeCalcul)
        {
            // Null for a period with no matching interval, which the dates just after would not
            // accept.
            PeriodeIntervalleDateBalance periodeCalculBalance = ObtenirPeriodeIntervalleAPartirParamCalculBalance(periodeCalcul, paramCalculBalance);

            // The months span the dates of the requested period, one interval per month.
            return ConsultationMvtRules.ObtenirListeMois(periodeCalculBalance.DateDebut, periodeCalculBalance.DateFin);
        }

        /// <summary>
        /// Méthode permettant de récupérer un paramétre de calcul adapté au calcul mensualisé d'une balance,
        /// à partir d'un paramétre de calcul de balance et d'une période de calcul de balance
        /// </summary>
        /// <param name="paramCalculBalance">le paramétre de calcul de balance</param>
        /// <param name="periodeCalcul">la période que l'on veut calculer</param>
        /// <returns>retourne le paramétre de calcul réinitialisé</returns>
        private static Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance RecupererParamCalculBalancePourCalculMensuel(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance, PeriodeCalculBalance periodeCalcul)
        {
            void ReinitialiserPeriodes(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalcul)
            {
                paramCalcul.Filtres.PeriodeP = null;
                paramCalcul.Filtres.PeriodePPlus1 = null;
                paramCalcul.Filtres.PeriodePMoins1 = null;
                paramCalcul.Filtres.PeriodePMoins2 = null;
                paramCalcul.Filtres.PeriodePMoins3 = null;
                paramCalcul.Filtres.PeriodePMoins4 = null;
            }

            // The copy leaves the caller's parameter holding all its periods, since the outer loop
            // in ChargerDetailMensuel still needs them.
            Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalcul = paramCalculBalance.DeepCopy();

            // All period slots are cleared so the monthly calculation covers only the one period
            // placed in P below.
            ReinitialiserPeriodes(paramCalcul);

            // The interval is read from the original parameter, because the slots on the copy were
            // cleared just above.
            paramCalcul.Filtres.PeriodeP = ObtenirPeriodeIntervalleAPartirParamCalculBalance(periodeCalcul, paramCalculBalance);

            return paramCalcul;
        }

        /// <summary>
        /// Méthode permettant de valoriser les lignes de balances global, en remplissant la liste multicolonne detailMensuel.
        /// </summary>
        /// <param name="dicoCompteLigneBalanceGlobale">le dictionnaire comptes/lignes de balance globale</param>
        /// <param name="dicoCompteMoisBalance">le dictionnaire comptes/listes de moisBalance alimenté par lecture de résultat balance</param>
        /// <param name="periodeCalcul">la période que l'on veut calculer</param>
        private static void ValoriserLignesBalanceDetailMensuel(
            Dictionary<Guid, LigneBalanceV2> dicoCompteLigneBalanceGlobale,
            Dictionary<Guid, Dictionary<DateTime, MoisBalanceV2>> dicoCompteMoisBalance,
            PeriodeCalculBalance periodeCalcul)
        {
            // Boucler sur les comptes des lignes de balance globales
            foreach (KeyValuePair<Guid, LigneBalanceV2> keyValuePair in dicoCompteLigneBalanceGlobale)
            {
                Guid compteId = keyValuePair.Key;
                LigneBalanceV2 ligneBalanceV2 = keyValuePair.Value;

                //Récupérer le dictionnaire de mois correspondant au compte qu'on parcourt
                //récupérer le résultat de période correspondant à la PériodeCalculBalance traitée
                //Remplir la liste multicol detailMensuel en récupérant les éléments dans le dictionnaire.
                if (ligneBalanceV2 != null && dicoCompteMoisBalance.TryGetValue(compteId, out Dictionary<DateTime, MoisBalanceV2> dicoMoisBalance) && dicoMoisBalance != null)
                {
                    //Récupérer le résultat de période correspondant à PériodeCalculBalance traitée.
                    DataPeriodeLigneBalanceV2 resultatPeriode = ObtenirResultatPeriodeAPartirLigneBalanceV2(periodeCalcul, ligneBalanceV2);

                    // Null when the period was not requested for this line.
                    if (resultatPeriode != null)
                    {
                        // POUR Remplir la liste multicol detailMensuel en récupérant les éléments dans le dictionnaire => .ToList();
                        resultatPeriode.DetailMensuel = dicoMoisBalance.Values.ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode qui permet d'alimenter les listes des détails mensuels des lignes des balances 
        /// à partir du résultat mois par mois de l'exécution de la requête HQL sur la table RES_BALANCE
        /// </summary>
        /// <param name="resultatCalculParMois">Le résultat de l'exécution de la requête HQL sur la table RES_BALANCE (basée sur la description HQL avec quantparam et allquantunit du paramétrage et alimentée select *)</param>
        /// <param name="paramCalculBalance">Le paramétre de calcul de balance</param>
        /// <param name="dicoCompteMoisBalance">Un dictionnaire des comptes et de leur liste de moisBalance associé, associé à chaque moosBalance, une ligneBalance contenant avec un solde </param>
        /// <param name="listeMoisPeriode">La liste des mois de la période pour le compte </param>
        /// <returns>Retourne un business result</returns>
        private static BusinessResult AlimenterDetailMensuelAPartirResultatCalculBalance(
            Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance resultatCalculParMois,
            Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance,
            Dictionary<Guid, Dictionary<DateTime, MoisBalanceV2>> dicoCompteMoisBalance,
            List<IntervalleDate> listeMoisPeriode
            )
        {
            BusinessResult alimenterDetailMensuelAPartirResultatCalculBalance = new BusinessResult();

            // Ouvrir un lecteur du résultat
            using (LecteurCalculBalanceRules lecteurCalculBalance = new LecteurCalculBalanceRules(resultatCalculParMois))
            {
                //Lire la première ligne de balance
                TraducteurLigneCalculBalanceRules ligneBalanceTraduite = lecteurCalculBalance.LireLigneBalance();
                Int32 nbreligne = 0;

                //Tant qu'on ne trouve pas de fin de résultat
                while (ligneBalanceTraduite != null)
                {
                    //Incrémenter le nombre de lignes traitées
                    nbreligne++;

                    //Récupérer le dictionnaire des mois associé au compte qu'on traite
                    //s'il n'existe pas, on l'initialise
                    if (!dicoCompteMoisBalance.TryGetValue(ligneBalanceTraduite.CompteId, out Dictionary<DateTime, MoisBalanceV2> dicoMoisBalance))
                    {
                        // Every month of the period is created up front with a zero balance. Later
                        // rows only add to existing months and never create new ones.
                        dicoMoisBalance = InitialiserDicoMoisBalance(listeMoisPeriode);
                        dicoCompteMoisBalance.Add(ligneBalanceTraduite.CompteId, dicoMoisBalance);
                    }

                    //Une fois que l'on a la ligne de balance, on va pouvoir y récupérer les données correspondant aux premier, deuxième, troisième et quatrième montants passés sur la ligne
                    ValoriserDicoMoisBalancePourLigneBalanceGlobale(paramCalculBalance, ligneBalanceTraduite, dicoMoisBalance);

                    //Lire la ligne de balance suivante
                    ligneBalanceTraduite = lecteurCalculBalance.LireLigneBalance();
                }
            }

            return alimenterDetailMensuelAPartirResultatCalculBalance;
        }

        /// <summary>
        /// Methode permettant de récupérer le paramétre de calcul
        /// </summary>
        /// <param name="paramFiltreBalance">les informations du filtre envoyé par l'appelant</param>
        /// <returns>retourne un parametre de calcul ou erreur si erreur</returns>
        private static BusinessResult<Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance> RecupererParamCalculBalance(ParamFiltreBalanceV2 paramFiltreBalance)
        {
            BusinessResult<Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance> result = new BusinessResult<Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance>();

            //Recupérer la longueur du compte
            BusinessResult<int> longueurCompte = Compta.ComptaGenerale.Administrations.Dossiers.DossierService.DonnerLongueurCompteDossier(paramFiltreBalance.DossierId.Value);
            // Converting the filter needs the account length of the company file, so a failure
            // here stops the conversion.
            result.Merge(longueurCompte);

            if (result.IsSuccess)
            {
                // The whole result is replaced by the conversion's result, including its errors.
                result = BalanceRulesV2.ConvertirParamFiltreBalanceV2EnParamCalculBalance(paramFiltreBalance, longueurCompte.Value);
            }

            return result;
        }

        /// <summary>
        /// Methode permettant de charger les lignes de balance
        /// </summary>
        /// <param name="paramCalculBalance">le paramétre de calcul</param>
        /// <returns>retourne la liste des lignes de balance</returns>
        private static BusinessResult<List<LigneBalanceV2>> ChargerLignesBalance(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance)
        {
            BusinessResult<List<LigneBalanceV2>> result = new BusinessResult<List<LigneBalanceV2>>();

            // Calcul en un bloc sur la période complète
            Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalanceCopy = paramCalculBalance.DeepCopy();
            // The global lines need one total per account over each whole period. The copy carries
            // the monthly flag set to false so the caller's parameter is left unchanged.
            paramCalculBalanceCopy.EstCalculParMois = false;

            using (Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance resultatCalculBalance = new BalanceStreamingService().CalculerBalance(paramCalculBalanceCopy))
            {
                result.Merge(resultatCalculBalance.Br);

                if (result.IsSuccess)
                {
                    //Récupérer le résultat du calcul de balance (global) et extraire les lignes de balance dans une liste de lignes de balances stockée dans model (une par compte)
                    result.Value = ExtraireLignesBalance(resultatCalculBalance, paramCalculBalance);
                }
            }

            return result;
        }

        /// <summary>
        /// Methode permettant d'extraire les lignes brutes de balance
        /// </summary>
        /// <param name="resultatCalculBalance">le résultat de la requête de calcul de balance</param>
        /// <param name="paramCalculBalance">le paramétre de calcul de balance</param>
        /// <returns>Retourne une liste de lignes de balances V2 adaptée pour l'API</returns>
        private static List<LigneBalanceV2> ExtraireLignesBalance(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalance resultatCalculBalance, Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance)
        {
            //La liste des lignes de balance
            List<LigneBalanceV2> ligneBalanceV2 = new List<LigneBalanceV2>();

            using (LecteurCalculBalanceRules lecteurCalculBalance = new LecteurCalculBalanceRules(resultatCalculBalance))
            {
                //Lire la ligne correspondant à la première ligne du résultat de la requête de calcul de balance
                TraducteurLigneCalculBalanceRules ligneBalanceTraduite = lecteurCalculBalance.LireLigneBalance();

                //Tant que l'on ne trouve pas de fin de résultat en lecture, on continu le traitement
                while (ligneBalanceTraduite != null)
                {
                    // Créer une ligne de balance correspondant à un compte
                    LigneBalanceV2 nouvelleLigne = InitialiserLigneBalance(ligneBalanceTraduite, paramCalculBalance);

                    //Valoriser les valeurs de la ligne de balance pour chaque période
                    foreach (PeriodeCalculBalance periodeCalcul in ObtenirListeValeursRequisesEnumPeriodeCalculBalance(paramCalculBalance))
                    {
                        // The same translated row carries the amounts for every period, each
                        // selected by periodeCalcul.
                        ValoriserLigneBalancePourPeriode(paramCalculBalance, ligneBalanceTraduite, nouvelleLigne, periodeCalcul);
                    }

                    // Ajouter la nouvelle ligne dans la liste
                    ligneBalanceV2.Add(nouvelleLigne);

                    // Lire la livre de balance suivante
                    ligneBalanceTraduite = lecteurCalculBalance.LireLigneBalance();
                }
            }

            return ligneBalanceV2;
        }

        /// <summary>
        /// Methode permettant de valoriser les valeurs de la ligne de balance pour la période
        /// </summary>
        /// <param name="parametreCalcul">les paramétres de calcul de balance</param>
        /// <param name="ligneBalanceTraduite">la ligne traduite du resultat de balance</param>
        /// <param name="ligneBalanceV2">la ligne de balance V2 à valoriser</param>
        /// <param name="periodeCalcul">la période de calcul</param>
        private static void ValoriserLigneBalancePourPeriode(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance parametreCalcul, TraducteurLigneCalculBalanceRules ligneBalanceTraduite, LigneBalanceV2 ligneBalanceV2, PeriodeCalculBalance periodeCalcul)
        {
            //Calculer les montants Débit, Crédit et Solde pour chaque période
            DataPeriodeLigneBalanceV2 dataPeriode = ObtenirResultatPeriodeAPartirLigneBalanceV2(periodeCalcul, ligneBalanceV2);

            if (dataPeriode != null)
            {
                // The entry count includes opening-balance entries even when they are excluded
                // from the amounts. An account can therefore have entries but no Solde.
                dataPeriode.Resultat.EstMouvemente = ligneBalanceTraduite.NbMouvementsAN(periodeCalcul) + ligneBalanceTraduite.NbMouvementsHorsAN(periodeCalcul) > 0;

                decimal montantHorsANCredit = ligneBalanceTraduite.MontantHorsANCredit(periodeCalcul).GetValueOrDefault();
                decimal montantHorsANDebit = ligneBalanceTraduite.MontantHorsANDebit(periodeCalcul).GetValueOrDefault();
                decimal montantANCredit = ligneBalanceTraduite.MontantANCredit(periodeCalcul).GetValueOrDefault();
                decimal montantANDebit = ligneBalanceTraduite.MontantANDebit(periodeCalcul).GetValueOrDefault();

                // Zero amounts become null, so the test below can tell an account with no amounts
                // from one that has amounts.
                decimal? montantCredit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(montantHorsANCredit, montantANCredit, parametreCalcul.Filtres.EstSoldeANouveauExclus));
                decimal? montantDebit = BalanceRulesV1.ValeurOuNullSiEgalZero(BalanceRulesV1.MontantEtANExclus(montantHorsANDebit, montantANDebit, parametreCalcul.Filtres.EstSoldeANouveauExclus));

                if (montantCredit.HasValue || montantDebit.HasValue)
                {
                    // The balance is debit minus credit: for example, debit 150 and credit 100
                    // give 50. When both amounts are zero, Solde is left unset rather than set to
                    // 0.
                    dataPeriode.Resultat.Solde = montantDebit.GetValueOrDefault() - montantCredit.GetValueOrDefault();
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser la ligne balance
        /// </summary>
        /// <param name="ligneBalanceTraduite">La ligne balance traduite</param>
        /// <param name="paramCalculBalance"> Le paramétre de calcul de balance</param>
        /// <returns>Retourne une ligne balance</returns>
        private static LigneBalanceV2 InitialiserLigneBalance(TraducteurLigneCalculBalanceRules ligneBalanceTraduite, Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance)
        {
            LigneBalanceV2 nouvelleLigne = new LigneBalanceV2
            {
                CompteId = ligneBalanceTraduite.CompteId,
                SoldeAttendu = DonneTypeSoldeAttenduV1DepuisTypeSoldeAttendu(ligneBalanceTraduite.TypeSoldeAttenduId),
                Resultat = new ResultatBalanceV2()
            };

            // Only requested periods get a data slot. The others stay null, which is why readers
            // of ObtenirResultatPeriodeAPartirLigneBalanceV2 check for null.
            ObtenirListeValeursRequisesEnumPeriodeCalculBalance(paramCalculBalance)
            .ForEach(periodeCalcul => InitialiserDataPeriodeLigneBalance(nouvelleLigne.Resultat, periodeCalcul));

            return nouvelleLigne;
        }

        /// <summary>
        /// Methode permettant d'obtenir la liste des valeurs enum PeriodeCalculBalanceEnum
        /// </summary>
        /// <returns>retourne la liste de toutes les valeurs de l'enum</returns>
        private static List<PeriodeCalculBalance> ObtenirListeValeursEnumPeriodeCalculBalance()
        {
            // The values follow the declaration order of the enum, and that order sets the order
            // in which periods are processed.
            return Enum.GetValues(typeof(PeriodeCalculBalance)).Cast<PeriodeCalculBalance>().ToList();
        }

        /// <summary>
        /// Methode permettant d'obtenir la liste des valeurs enum PeriodeCalculBalanceEnum requises par le paramCalculBalance
        /// </summary>
        /// <returns>retourne les valeurs de l'enum dont la période existe dans le paramétre de calcul</returns>
        private static IEnumerable<PeriodeCalculBalance> ObtenirListeValeursRequisesEnumPeriodeCalculBalance(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance)
        {
            // A period counts as required when ExistePeriode finds it in the parameter.
            return ObtenirListeValeursEnumPeriodeCalculBalance().Where(periodeCalcul => Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculBalanceRules.ExistePeriode(periodeCalcul, paramCalculBalance));
        }

        /// <summary>
        /// Méthode permettant d'initialiser la data période de la ligne de balance
        /// </summary>
        /// <param name="resultatBalanceV2">Le résultat de la balance en mode N vs N-1</param>
        /// <param name="periodeCalcul">La période de calcul</param>
        private static void InitialiserDataPeriodeLigneBalance(ResultatBalanceV2 resultatBalanceV2, PeriodeCalculBalance periodeCalcul)
        {
            // Each period gets its own new instance, so no two periods share a result.
            DataPeriodeLigneBalanceV2 InitialiserDataPeriode() => new DataPeriodeLigneBalanceV2 { Resultat = new ResultatPeriodeBalanceV2() };

            switch (periodeCalcul)
            {
                case PeriodeCalculBalance.PPlus1:
                    resultatBalanceV2.ResultatPPlus1 = InitialiserDataPeriode();
                    break;
                case PeriodeCalculBalance.P:
                    resultatBalanceV2.ResultatP = InitialiserDataPeriode();
                    break;
                case PeriodeCalculBalance.PMoins1:
                    resultatBalanceV2.ResultatPMoins1 = InitialiserDataPeriode();
                    break;
                case PeriodeCalculBalance.PMoins2:
                    resultatBalanceV2.ResultatPMoins2 = InitialiserDataPeriode();
                    break;
                case PeriodeCalculBalance.PMoins3:
                    resultatBalanceV2.ResultatPMoins3 = InitialiserDataPeriode();
                    break;
                case PeriodeCalculBalance.PMoins4:
                    resultatBalanceV2.ResultatPMoins4 = InitialiserDataPeriode();
                    break;
                case PeriodeCalculBalance.PMoins5:
                    resultatBalanceV2.ResultatPMoins5 = InitialiserDataPeriode();
                    break;
                // Values outside the handled cases create no slot.
                default:
                    break;
            }
        }

        /// <summary>
        /// Méthode permettant de determiner le type de solde attendu V1 à partir du type de solde attendu en entrée
        /// </summary>
        /// <param name="typeSoldeAttendu">le type de solde attendu d'origine</param>
        /// <returns>retourne le type de solde V1</returns>
        private static Enumerations.TypeSoldeAttenduV1 DonneTypeSoldeAttenduV1DepuisTypeSoldeAttendu(TypeSoldeAttendu? typeSoldeAttendu)
        {
            if (typeSoldeAttendu.HasValue)
            {
                // Only Crediteur maps to a creditor balance.
                if (typeSoldeAttendu.Value.Equals(TypeSoldeAttendu.Crediteur))
                {
                    return Enumerations.TypeSoldeAttenduV1.Crediteur;
                }
            }
            // A null type, or any type other than Crediteur, maps to Debiteur.
            return Enumerations.TypeSoldeAttenduV1.Debiteur;
        }

        /// <summary>
        /// Méthode permettant de valoriser le dictionnaire des moisBalance pour une ligneBalance associé.
        /// </summary>
        /// <param name="paramCalculBalance">Le paramétre de calcul du balance</param>
        /// <param name="ligneBalanceTraduite">La ligne balance traduite</param>
        /// <param name="dicoMoisBalance">Le dictionnaire de moisBalance correspondant au compte associé</param>
        private static void ValoriserDicoMoisBalancePourLigneBalanceGlobale(Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance, TraducteurLigneCalculBalanceRules ligneBalanceTraduite, Dictionary<DateTime, MoisBalanceV2> dicoMoisBalance)
        {
            if (dicoMoisBalance != null)
            {
                // The key must equal the DateFin of a month from ObtenirListeMois. Rows whose
                // month is not in the period are ignored. DateFinMois.Value throws if the row has
                // no month date.
                if (dicoMoisBalance.ContainsKey(ligneBalanceTraduite.DateFinMois.Value))
                {
                    // The monthly figures are always read from slot P, because
                    // RecupererParamCalculBalancePourCalculMensuel moved the period being detailed
                    // into slot P. Reading the requested period here would find no data.
                    decimal montantHorsANCredit = ligneBalanceTraduite.MontantHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                    decimal montantHorsANDebit = ligneBalanceTraduite.MontantHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                    decimal montantANCredit = ligneBalanceTraduite.MontantANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                    decimal montantANDebit = ligneBalanceTraduite.MontantANDebit(PeriodeCalculBalance.P).GetValueOrDefault();

                    decimal? montantCredit = BalanceRulesV1.ValeurOuNullSiEgalZero(
                        BalanceRulesV1.MontantEtANExclus(montantHorsANCredit, montantANCredit, paramCalculBalance.Filtres.EstSoldeANouveauExclus));

                    decimal? montantDebit = BalanceRulesV1.ValeurOuNullSiEgalZero(
                        BalanceRulesV1.MontantEtANExclus(montantHorsANDebit, montantANDebit, paramCalculBalance.Filtres.EstSoldeANouveauExclus));

                    if (montantCredit.HasValue || montantDebit.HasValue)
                    {
                        // Several result rows can fall in the same month for one account, so the
                        // amount is added to the month's balance rather than assigned. It is the
                        // debit minus credit: for example, rows of 150 debit / 100 credit and 20
                        // debit / 0 credit give 50 + 20 = 70.
                        dicoMoisBalance[ligneBalanceTraduite.DateFinMois.Value].Resultat.Solde += montantDebit.GetValueOrDefault() - montantCredit.GetValueOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser le dictionnaire des moisBalance d'un compte
        /// </summary>
        /// <param name="listeMois">la liste des mois d'une période</param>
        /// <returns>Un dictionnaire des moisBalance d'un compte</returns>
        private static Dictionary<DateTime, MoisBalanceV2> InitialiserDicoMoisBalance(List<IntervalleDate> listeMois)
        {
            Dictionary<DateTime, MoisBalanceV2> dicoMoisBalance = new Dictionary<DateTime, MoisBalanceV2>();

            // A null or empty month list gives an empty dictionary, and then no monthly amount is
            // recorded for the account.
            if (listeMois.IsNotNullOrEmpty())
            {
                listeMois.ForEach(intervalleDate =>
                {
                    MoisBalanceV2 nouveauMoisBalance = new MoisBalanceV2
                    {
                        DateMois = intervalleDate.DateFin,
                        Resultat = new ResultatPeriodeBalanceV2
                        {
                            Solde = 0m
                        }
                    };

                    // Add throws if two months share the same end date.
                    dicoMoisBalance.Add(intervalleDate.DateFin, nouveauMoisBalance);
                });
            }

            return dicoMoisBalance;
        }

        /// <summary>
        /// methode permettant d'obtenir lp période intervalle en fonction de la période calcul, à partir d'un parametre de calcul de balance
        /// </summary>
        /// <param name="periodeCalculBalance">la période de calcul</param>
        /// <param name="paramCalculBalance">le parametre de calcul de la balance</param>
        /// <returns>retourne la période intervalle souhaitée</returns>
        private static PeriodeIntervalleDateBalance ObtenirPeriodeIntervalleAPartirParamCalculBalance(PeriodeCalculBalance periodeCalculBalance, Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ParamCalculBalance paramCalculBalance)
        {
            switch (periodeCalculBalance)
            {
                case PeriodeCalculBalance.P:
                    // The cast gives null when the filter holds a period of another type, and
                    // callers then receive null.
                    return paramCalculBalance.Filtres.PeriodeP as PeriodeIntervalleDateBalance;
                case PeriodeCalculBalance.PPlus1:
                    return paramCalculBalance.Filtres.PeriodePPlus1 as PeriodeIntervalleDateBalance;
                case PeriodeCalculBalance.PMoins1:
                    return paramCalculBalance.Filtres.PeriodePMoins1 as PeriodeIntervalleDateBalance;
                case PeriodeCalculBalance.PMoins2:
                    return paramCalculBalance.Filtres.PeriodePMoins2 as PeriodeIntervalleDateBalance;
                case PeriodeCalculBalance.PMoins3:
                    return paramCalculBalance.Filtres.PeriodePMoins3 as PeriodeIntervalleDateBalance;
                case PeriodeCalculBalance.PMoins4:
                    return paramCalculBalance.Filtres.PeriodePMoins4 as PeriodeIntervalleDateBalance;
                case PeriodeCalculBalance.PMoins5:
                    return paramCalculBalance.Filtres.PeriodePMoins5 as PeriodeIntervalleDateBalance;
                // An unknown period yields null, not an exception.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir le résultat des valeurs calculés pour une période dans la ligne de balance V2.
        /// </summary>
        /// <param name="periodeCalculBalance">la période de calcul</param>
        /// <param name="ligneBalanceV2">la ligne de balance à valoriser</param>
        /// <returns>retourne les valeurs de calcul de la période sélectionnée</returns>
        private static DataPeriodeLigneBalanceV2 ObtenirResultatPeriodeAPartirLigneBalanceV2(PeriodeCalculBalance periodeCalculBalance, LigneBalanceV2 ligneBalanceV2)
        {
            switch (periodeCalculBalance)
            {
                case PeriodeCalculBalance.P:
                    return ligneBalanceV2.Resultat.ResultatP;
                case PeriodeCalculBalance.PPlus1:
                    return ligneBalanceV2.Resultat.ResultatPPlus1;
                case PeriodeCalculBalance.PMoins1:
                    return ligneBalanceV2.Resultat.ResultatPMoins1;
                case PeriodeCalculBalance.PMoins2:
                    return ligneBalanceV2.Resultat.ResultatPMoins2;
                case PeriodeCalculBalance.PMoins3:
                    return ligneBalanceV2.Resultat.ResultatPMoins3;
                case PeriodeCalculBalance.PMoins4:
                    return ligneBalanceV2.Resultat.ResultatPMoins4;
                case PeriodeCalculBalance.PMoins5:
                    return ligneBalanceV2.Resultat.ResultatPMoins5;
                // An unknown period, or one not initialised for this line, yields null.
                default:
                    return null;
            }
        }
    }
}
