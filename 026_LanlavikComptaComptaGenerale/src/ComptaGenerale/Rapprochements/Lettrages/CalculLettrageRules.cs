using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Stateless matching searches over caller-owned lists and arrays; every search removes the
    /// entries it consumes, so repeated calls on the same collections move on to the next candidate
    /// group.
    /// </summary>
    public static class CalculLettrageRules
    {

        #region Lettrage auto par numéro

        /// <summary>
        /// Ordinal comparison after trimming surrounding spaces, so "A1 " matches "A1" but "a1"
        /// does not match "A1". Throws if either value is null.
        /// </summary>
        private static bool SontEgauxNumeros(string numero1, string numero2)
        {
            return numero1.Trim().CompareTo(numero2.Trim(), StringComparison.Ordinal) == 0;
        }

        public static void PreparerRechLettrAutoParNumero(IEnumerable<MvtLettrageCalcul> mouvements, out List<MvtLettrageCalcul> mouvementsParNoPiece, out List<MvtLettrageCalcul> mouvementsParNoMvt)
        {
            // Entries with a document number, sorted on the trimmed value so that equal numbers
            // sit next to each other, which the grouping loop relies on.
            mouvementsParNoPiece = mouvements.Where(m => !string.IsNullOrEmpty(m.NoPiece)).OrderBy(m => m.NoPiece.Trim()).ToList();
            // An entry whose own number equals its document number is left out here because it is
            // already in the document-number list and must not be picked twice.
            mouvementsParNoMvt = mouvements.Where(m => !string.IsNullOrEmpty(m.Numero) && (string.IsNullOrEmpty(m.NoPiece) || !SontEgauxNumeros(m.Numero, m.NoPiece))).OrderBy(m => m.Numero.Trim()).ToList();
        }

        public static BusinessResult<List<IMvtLettrage>> RechercherLettrAutoParNumero(List<MvtLettrageCalcul> mouvementsParNoPiece, List<MvtLettrageCalcul> mouvementsParNoMvt, decimal ecartTolere, out string numeroLettrage)
        {
            BusinessResult<List<IMvtLettrage>> br = new BusinessResult<List<IMvtLettrage>>();
            numeroLettrage = null;

            List<IMvtLettrage> mouvementsSelectionnes = new List<IMvtLettrage>();

            string numero = null;
            MvtLettrageCalcul mouvement;
            bool equilibre = false;
            // Each pass consumes one number group from the lists, even an unbalanced one, so the
            // loop always ends; the caller gets a null value once both lists are empty.
            while (!equilibre && (mouvementsParNoPiece.Count > 0 || mouvementsParNoMvt.Count > 0))
            {
                mouvementsSelectionnes.Clear();
                if (mouvementsParNoPiece.Count > 0)
                {
                    numero = mouvementsParNoPiece.First().NoPiece;
                    // Only the head of the sorted list is scanned, so the group stops at the first
                    // different number.
                    while ((mouvement = mouvementsParNoPiece.FirstOrDefault()) != null && SontEgauxNumeros(mouvement.NoPiece, numero))
                    {
                        mouvementsParNoPiece.Remove(mouvement);
                        mouvementsSelectionnes.Add(mouvement);
                    }
                    // Entries whose own number equals the current document number join the same
                    // group, wherever they sit in their list.
                    while ((mouvement = mouvementsParNoMvt.Find(m => SontEgauxNumeros(m.Numero, numero))) != null)
                    {
                        mouvementsParNoMvt.Remove(mouvement);
                        mouvementsSelectionnes.Add(mouvement);
                    }
                }
                else
                {
                    numero = mouvementsParNoMvt.First().Numero;
                    while ((mouvement = mouvementsParNoMvt.Find(m => SontEgauxNumeros(m.Numero, numero))) != null)
                    {
                        mouvementsParNoMvt.Remove(mouvement);
                        mouvementsSelectionnes.Add(mouvement);
                    }
                }
                // A single entry never counts as a match, even at zero balance.
                equilibre = mouvementsSelectionnes.Count >= 2 && LettrageRules.VerifierEquilibreMouvements(mouvementsSelectionnes, ecartTolere);
            }

            if (equilibre)
            {
                br.Value = mouvementsSelectionnes;
                numeroLettrage = numero;
            }

            return br;
        }
        #endregion

        #region Lettrage auto par solde nul

        public static BusinessResult<List<IMvtLettrage>> RechercherLettrageAutoParSolde(List<MvtLettrageCalcul> mouvements)
        {
            BusinessResult<List<IMvtLettrage>> br = new BusinessResult<List<IMvtLettrage>>();

            List<IMvtLettrage> mouvementsSelectionnes = new List<IMvtLettrage>();

            // Decimal zero carrying scale 1 (0.0); the equality test later compares by value, so
            // the scale does not change the result.
            decimal soldeRecherche = new decimal(0, 0, 0, false, 1);
            bool equilibre = false;
            // Running balance over entries in list order: the first prefix of at least two entries
            // that sums exactly to zero is returned. With balances 10, -4, -6, the group closes at
            // the third entry. No tolerance is applied here.
            while (!equilibre && mouvements.Count > 0)
            {
                MvtLettrageCalcul mouvement = mouvements.First();
                mouvementsSelectionnes.Add(mouvement);
                mouvements.Remove(mouvement);
                soldeRecherche += mouvement.Solde;

                equilibre = mouvementsSelectionnes.Count >= 2 && soldeRecherche == new decimal(0, 0, 0, false, 1);
            }
            if (equilibre)
            {
                br.Value = mouvementsSelectionnes;
            }


            return br;
        }

        #endregion

        #region Lettrage auto par montant

        /// <summary>
        /// Combination search over array indexes. positions holds the current combination in
        /// ascending order and is updated in place so the search can resume later. Its size is the
        /// starting group size, which is raised up to nbMvtARappocherMax. The returned array may be
        /// shorter when matched entries were removed.
        /// </summary>
        public static BusinessResult<MvtLettrageCalcul[]> RechercherLettrageAutoParMontant(MvtLettrageCalcul[] mouvements, int nbMvtARappocherMax, List<int> positions, DateTime dateFinTraitement, bool estRecherchePourUnSeulLettrage, out List<IMvtLettrage> listeMvtLettrable, out bool estTraitementTermine)
        {
            BusinessResult<MvtLettrageCalcul[]> br = new BusinessResult<MvtLettrageCalcul[]>();

            estTraitementTermine = false;
            bool estCalculAutorise = true;
            listeMvtLettrable = null;

            // Fewer than two entries can never balance, so the search is reported as finished.
            if (mouvements == null || mouvements.Length < 2)
            {
                estTraitementTermine = true;
                br.Value = mouvements;
                return br;
            }

            //on part du 1er nombre de mvt à rapprocher jusqu'au paramétrage maximum
            for (int nbMvtARapprocherIteration = positions.Count; nbMvtARapprocherIteration <= nbMvtARappocherMax; nbMvtARapprocherIteration++)
            {
                // Starts below zero so the clock is read on the first iteration, then once every
                // 1001 iterations, which keeps DateTime.Now off the hot path.
                int cpt = 0;
                bool estRechercheEnPositionCouranteExecutable = true;
                do
                {
                    //on extrait la liste des mouvements pour générer un lettrage
                    IEnumerable<IMvtLettrage> selectionMouvement = positions.Select(p => mouvements[p]);

                    if (LettrageRules.VerifierEquilibreMouvements(selectionMouvement))
                    {
                        listeMvtLettrable = selectionMouvement.ToList();

                        //si on est sur une recherche de ligne par ligne : on ne réorganise pas le tableau de mouvement 
                        //pour optimiser le calcul => principe des cases vides en les décalant sur le début du tableau
                        //par exemple : on a 1, 2 et 3 
                        //le fait de retirer le montant 1 provoque une réorganisation du tableau qui passe 
                        //de 1, 2 et 3 à 2, 3 et 0 
                        //Du coup pour le calcul suivant , on utilisera 3 mvts 2, 3 et 0 à la place de 2, 3 et 4 ce qui est inutile.
                        //Pour optimiser , on supprime pas de réorganiser le tableau 
                        if (!estRecherchePourUnSeulLettrage)
                        {
                            // Removing the matched entries shifts the later ones down, so
                            // positions is rebuilt to stay in range of the shorter array.
                            mouvements = ReorganiserSuppressionPositions(mouvements, positions, nbMvtARappocherMax, out estRechercheEnPositionCouranteExecutable);
                        }
                    }
                    else
                    {
                        estRechercheEnPositionCouranteExecutable = IncrementerCombinaison(positions, mouvements.Length - 1, nbMvtARappocherMax);
                    }

                    // Finished only when no next combination exists; a time-out leaves it false so
                    // the caller can resume from positions.
                    estTraitementTermine = !estRechercheEnPositionCouranteExecutable;
                    if (--cpt < 0) // on vérifie la date toutes les 1000 itérations
                    {
                        cpt = 1000;
                        estCalculAutorise = DateHelper.IsLessThan(DateTime.Now, dateFinTraitement);
                    }
                } while ((listeMvtLettrable == null) && estRechercheEnPositionCouranteExecutable && (estCalculAutorise));

                // reprise de traitement possible, précalculée au moment de l'appel du service d'un précédent traitement non terminé 
                if ((listeMvtLettrable != null || !estCalculAutorise) || estTraitementTermine)
                {
                    break;
                }
            }

            br.Value = mouvements;

            return br;
        }

        /// <summary>
        /// Removes the entries at positions, which must be ascending, and shortens the array by
        /// positions.Count. Each earlier removal has shifted later indexes down by one, hence pos -
        /// i. Example: removing 1 and 3 from [a,b,c,d,e] gives [a,c,e].
        /// </summary>
        private static MvtLettrageCalcul[] ReorganiserSuppressionPositions(MvtLettrageCalcul[] mouvements, List<int> positions, int rapprochementMax, out bool estPossibleIncrementer)
        {
            //on retire des éléments boucle dans la boucle car on ne peut pas supprimer plusieurs éléments existants à la fois
            int i = 0;
            foreach (int pos in positions)
            {
                for (int j = pos - i; j < mouvements.Length - 1; j++)
                {
                    mouvements[j] = mouvements[j + 1];
                }
                i++;
            }
            //on supprime les éléments en fin de tableau
            Array.Resize(ref mouvements, (mouvements.Length - positions.Count));

            //on réorganise la population de position car l'initialisation suivante de la prochaine combinaison commence à 0.
            //le cas peut ne pas se produire :
            //par exemple : si on a une structure 1, 2, 3 et 4 on ne va pas vers une structure avec 2, 3, 4 et un autre élément vide
            //il est donc inutile de gérer cette incohérance : dans ce cas on réinitialise la recherche et possibilité de vérification de tout les mvts
            if (positions[0] <= (mouvements.Length - positions.Count))
            {
                //on prépare une nouvelle population pour la prochaine recherche en rajoutant +I, en ne conservant pas la valeur 0
                for (int i1 = 1; i1 <= positions.Count - 1; i1++)
                {
                    positions[i1] = positions[0] + i1;
                }
            }
            else //sinon réinitialisation
            {
                ValoriserPremiereCombinaison(positions, positions.Count + 1);
            }


            estPossibleIncrementer = EstRecherchePossible(positions, mouvements.Length - 1, rapprochementMax);

            return mouvements;
        }

        /// <summary>
        /// Valid only if the last index is inside the array, the array has enough entries for the
        /// group size, and the group size does not exceed the configured maximum.
        /// </summary>
        private static bool EstRecherchePossible(List<int> positions, long incrementMax, int rapprochementMax)
        {
            //C1
            bool estMaxAtteintEnPosition = positions[positions.Count - 1] <= incrementMax;
            //C2
            bool estMaxAtteintParNombreRapprochePossible = positions.Count - 1 <= incrementMax;
            //C3 => A1
            bool estMaxRapprochementAtteint = positions.Count <= rapprochementMax;
            return (estMaxAtteintEnPosition && estMaxAtteintParNombreRapprochePossible && estMaxRapprochementAtteint);
        }

        /// <summary>
        /// Ajoute un mouvement à la fin de la position
        /// Méthode uniquement utilisée lors de la recherche combinatoire en 1 et 1
        /// </summary>
        /// <param name="positions">La position courante à incrementer</param>
        public static void IncrementerPosition(List<int> positions)
        {
            if (positions != null)
            {
                //on incremente la position du dernier élément pour la recherche suivante
                positions[positions.Count - 1]++;//incremente le dernier
            }
        }

        /// <summary>
        /// Quand on exécute une recherche combinatoire en 1 et 1
        /// On incrémente le dernière position , on a donc une position sur un delta différent
        /// il faut réintialiser tous les index avec un nouveau delta pour faire par la suite pour pouvoir commencer le prochain recherche combinatoire
        /// </summary>
        /// <param name="positions">la collection incrémentée par 1 dont les positions sont sur un delta différent</param>
        public static void ReorganiserPosition(List<int> positions)
        {
            if (positions != null)
            {
                //Remettre le prochain index zéro par rapport à l'index précédent pour avoir le delta à 1
                //exemple : une position a 3 5 8 : le dernier 8 incremente , il faut réinitialiser 
                //pour avoir 4 5 6 et non pas  4 6 9
                for (int i = 1; i <= positions.Count - 1; i++)
                {
                    // Followers become consecutive after the first index: 3 5 8 becomes 3 4 5.
                    positions[i] = positions[0] + i;
                }
            }
        }

        /// <summary>
        /// Initialise un modèle combinatoire à rechercher
        /// 2 cas possibles 
        /// I On obtient en paramètre une liste : c'est un contexte de traitement non terminé à la base de données , on réutilise la méthode IncrementerCombinaison
        /// II On n'obtient pas de liste : un nouveau contexte de recherche de lettrage , provoque une réinitialisation toute les suppositions possibles
        /// on valorise donc le minimum et son incrémentation maximum pour débuter la recherche
        /// </summary>
        /// <param name="positionsReprise">une collection d'index valorisée par position ou null</param>
        /// <returns>Une collection d'index de position 0,1 et 2 par exemple ou une collection existante dont on retourne le prochain modèle à traiter</returns>
        public static List<int> InitialiserCombinaison(List<int> positionsReprise, long incrementMax, int rapprochementMax, out bool estTraitementTermine)
        {
            List<int> positionsInitialisee;

            if (positionsReprise == null) //Cas du II
            {
                positionsInitialisee = new List<int>();
                //Valorisation des 2 premières positions , minimum à respecter pour vérifier l'équilibre du solde
                ValoriserPremiereCombinaison(positionsInitialisee, 2);
                // With fewer than two entries (incrementMax below 1), the fresh combination 0,1 is
                // already out of range, so there is nothing to search.
                estTraitementTermine = !EstRecherchePossible(positionsInitialisee, incrementMax, rapprochementMax);
            }
            else // cas du I
            {
                positionsInitialisee = positionsReprise;
                // A resumed combination is advanced to the next one only when it is no longer
                // valid as it stands; a valid one is kept as is and searched again.
                estTraitementTermine = (!EstRecherchePossible(positionsInitialisee, incrementMax, rapprochementMax) && !(IncrementerCombinaison(positionsInitialisee, incrementMax, rapprochementMax)));
            }

            return positionsInitialisee;
        }

        /// <summary>
        /// Méthode de valorisation de la combinaison initiale qui démarre à chaque reprise de traitement
        /// </summary>
        /// <param name="positions">La structure des combinaisons à valoriser</param>
        /// <param name="nbMvtARapprocher">Le nombre minimum pour le rapprochement</param>
        public static void ValoriserPremiereCombinaison(List<int> positions, int nbMvtARapprocher)
        {
            if (positions == null)
            {
                throw new ArgumentNullException(nameof(positions));
            }

            //on prépare une nouvelle position à trouver
            positions.Clear();
            for (int i = 0; i < nbMvtARapprocher; i++)
            {
                positions.Add(i);
            }
        }

        /// <summary>
        /// Lexicographic next combination of distinct ascending indexes up to incrementMax. Example
        /// with max 4: 0 1 4 becomes 0 2 3. When every index is at its limit (2 3 4), it restarts
        /// at 0..n with one more element. Returns whether the result is still searchable.
        /// </summary>
        private static bool IncrementerCombinaison(List<int> positions, long incrementMax, int rapprochementMax)
        {
            bool estPossible = false;

            if (positions[positions.Count - 1] < incrementMax)
            {//C4 on est pas arrivé au bout de la valorisation des positions courantes
                positions[positions.Count - 1]++;//incremente le dernier
                estPossible = true;
            }
            else
            {
                int delta = 0;
                for (int i = positions.Count - 2; i >= 0; i--)
                {//on recule d'un pas supplémentaire à volonté jusqu'au prochain saut possible
                    delta++;
                    //on a atteint le maxi en position courante ou l'increment maxi , on incrémente donc une ligne précédente
                    if (positions[i] < (incrementMax - delta))
                    {
                        // The post-increment of i makes the next loop start at the following slot,
                        // and i - 1 then refers to the slot just raised.
                        positions[i++]++;// j'incremente l'index précédent
                        //on organise les prochaines positions en partant de L, on additionne position précédente + son idex
                        for (int j = i; j <= positions.Count - 1; j++)
                        {
                            positions[j] = positions[i - 1] + (j - (i - 1));
                        }

                        estPossible = true;
                        break;
                    }
                }

                //si 5 6 7 8 9 et qu'on atteint le bout , on a 7 8 9 et incrément courant 10 donc table de 5 sur 11
                //on repositionne la position à 0 1 2 afin de repousser le nombre de position par 4 et l'incrémenter de 1
                if (!estPossible)
                {
                    int nbElements = positions.Count + 1;
                    ValoriserPremiereCombinaison(positions, nbElements);
                }
            }

            return EstRecherchePossible(positions, incrementMax, rapprochementMax);
        }

        #endregion


        #region Gestion du retour du calcul de lettrage
        public static BusinessResult<RetourLettrageAuto> InitialiserBrRetourContexte(InfosContexteLettrageAuto infosContexteLettrageAuto, out DateTime dateFinTraitement)
        {
            BusinessResult<RetourLettrageAuto> brRetourContexte = new BusinessResult<RetourLettrageAuto>();
            brRetourContexte.Value = new RetourLettrageAuto()
            {
                MvtExclus = infosContexteLettrageAuto.MvtExclus ?? new List<Guid>(),
                PropositionLettrage = null,
                StatutFinTraitement = null,
                NouveauCodeLettrage = infosContexteLettrageAuto.NouveauCodeLettrage,
                Positions = infosContexteLettrageAuto.Positions
            };

            // Computed deadline against local time; the search compares DateTime.Now with it.
            dateFinTraitement = DateTime.Now.Add(infosContexteLettrageAuto.DureeMaxAvantArretService);

            return brRetourContexte;
        }

        /// <summary>
        /// On vérifie si le contexte de lettrage est terminé (fin de calcul ou fin temps)
        /// En cas de fin de traitement on attribut la raison de la fin du traitement
        /// </summary>
        /// <param name="brRetourContexte">Le contexte de retour du lettrage pour la complétude du statut de fin de traitement</param>
        /// <param name="conditionFinParcours">La condition de fin qui va s'ajouter à la date maximum de fin de traitement pour déclarer la fin du traitement</param>
        /// <param name="dateFinTraitementMax">la date de fin maximum en secondes</param>
        /// <returns>True si le traitement est à reprendre , false sinon</returns>
        public static bool VerifierStatutLettrageAuto(BusinessResult<RetourLettrageAuto> brRetourContexte, bool conditionFinParcours, DateTime dateFinTraitementMax)
        {
            // On a proposé un lettrage avant d'atteindre le temps limite de traitement
            if (brRetourContexte.Value.PropositionLettrage != null)
            {
                brRetourContexte.Value.StatutFinTraitement = ArretTraitementLettrage.PropositionLettrage;
            }
            // On a pas trouvé de lettrage mais on a quand même fini le traitement, on prépare un nouveau point de départ pour la nouvelle recherche de lettrage
            else if (conditionFinParcours)
            {
                brRetourContexte.Value.StatutFinTraitement = ArretTraitementLettrage.TraitementTermine;
            }
            // On a pas fini le traitement et on est arrivé en date de fin forcée
            else if (DateHelper.IsGreaterThan(DateTime.Now, dateFinTraitementMax))
            {
                brRetourContexte.Value.StatutFinTraitement = ArretTraitementLettrage.LimiteTempsAtteinte;
            }

            // The caller should resume only when no end status was set and the result has no
            // error.
            return brRetourContexte.IsSuccess ? !brRetourContexte.Value.StatutFinTraitement.HasValue : false;
        }
        #endregion

        #region Gestion du temps de calcul
        /// <summary>
        /// Le temps maximum a attribuer à un calcul auto de lettrage par le host
        /// </summary>
        public static readonly TimeSpan TempsMaxServiceLettrageAuto = new TimeSpan(0, 0, 30);

        /// <summary>
        /// Obtenir le temps de traitement en fonction du temps en cours du calcul 
        /// et du temps maximum autorisé
        /// si le temps en cours est supérieur au temps maximum, renvoyer le temps maximum
        /// Si le temps en cours est inférieur, renvoyer le temps en cours
        /// </summary>
        /// <param name="tempsDeRecherche">Le Temps en cours </param>
        /// <param name="tempsMaxService">Le temps maximum possible</param>
        /// <returns>Le temps max ou le temps en cours.</returns>
        public static TimeSpan ObtenirTempsTraitementService(TimeSpan tempsDeRecherche, TimeSpan tempsMaxService)
        {
            // Caps the requested duration at the service maximum, e.g. 45 s with a 30 s cap gives
            // 30 s.
            return tempsDeRecherche <= tempsMaxService ? tempsDeRecherche : tempsMaxService;
        }

        #endregion
    }

}
