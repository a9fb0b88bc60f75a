using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Règles communes aux calculs analytiques (balance et grand livre analytiques, emprunts et contrats).
    /// </summary>
    public static class CalculAnalytiqueRules
    {
        /// <summary>
        /// Indique si deux activités de calcul analytique désignent la même activité du même axe.
        /// </summary>
        /// <param name="activite1">Première activité (peut être nulle)</param>
        /// <param name="activite2">Seconde activité (peut être nulle)</param>
        /// <returns>true si les deux sont nulles ou portent le même axe et la même activité</returns>
        public static bool EstActiviteCalculAnalytiqueIdentique(ActiviteCalculAnalytique activite1, ActiviteCalculAnalytique activite2)
        {
            if (activite1 == null || activite2 == null)
            {
                return activite1 == null && activite2 == null;
            }

            return activite1.AxeId == activite2.AxeId && activite1.ActiviteId == activite2.ActiviteId;
        }

        /// <summary>
        /// Indique si deux listes d'activités de calcul analytique contiennent les mêmes activités, quel que soit leur ordre.
        /// </summary>
        /// <param name="liste1">Première liste (peut être nulle)</param>
        /// <param name="liste2">Seconde liste (peut être nulle)</param>
        /// <returns>true si les listes sont vides toutes les deux ou contiennent les mêmes activités</returns>
        public static bool EstListeActiviteCalculAnalytiqueIdentique(List<ActiviteCalculAnalytique> liste1, List<ActiviteCalculAnalytique> liste2)
        {
            int nombre1 = liste1 == null ? 0 : liste1.Count;
            int nombre2 = liste2 == null ? 0 : liste2.Count;
            if (nombre1 != nombre2)
            {
                return false;
            }

            if (nombre1 == 0)
            {
                return true;
            }

            List<ActiviteCalculAnalytique> restantes = new List<ActiviteCalculAnalytique>(liste2);
            foreach (ActiviteCalculAnalytique activite in liste1)
            {
                ActiviteCalculAnalytique correspondante = restantes.FirstOrDefault(a => EstActiviteCalculAnalytiqueIdentique(a, activite));
                if (correspondante == null)
                {
                    return false;
                }

                restantes.Remove(correspondante);
            }

            return true;
        }

        /// <summary>
        /// Cumule les montants, quantités et soldes d'une ligne de calcul analytique dans une ligne de destination.
        /// </summary>
        /// <param name="ligneDestination">Ligne qui reçoit le cumul</param>
        /// <param name="ligneACumuler">Ligne dont les valeurs sont ajoutées (une ligne nulle n'ajoute rien)</param>
        public static void CumulerLignesCalculAnalytique(LigneCalculAnalytique ligneDestination, LigneCalculAnalytique ligneACumuler)
        {
            if (ligneDestination == null || ligneACumuler == null)
            {
                return;
            }

            ligneDestination.MontantDebit = ligneDestination.MontantDebit.Add(ligneACumuler.MontantDebit);
            ligneDestination.MontantCredit = ligneDestination.MontantCredit.Add(ligneACumuler.MontantCredit);
            ligneDestination.Quantite1Debit = ligneDestination.Quantite1Debit.Add(ligneACumuler.Quantite1Debit);
            ligneDestination.Quantite1Credit = ligneDestination.Quantite1Credit.Add(ligneACumuler.Quantite1Credit);
            ligneDestination.Quantite2Debit = ligneDestination.Quantite2Debit.Add(ligneACumuler.Quantite2Debit);
            ligneDestination.Quantite2Credit = ligneDestination.Quantite2Credit.Add(ligneACumuler.Quantite2Credit);
            ligneDestination.SoldeFiscal = ligneDestination.SoldeFiscal.Add(ligneACumuler.SoldeFiscal);
            ligneDestination.SoldeGestion = ligneDestination.SoldeGestion.Add(ligneACumuler.SoldeGestion);
        }

        /// <summary>
        /// Détermine l'exercice dont l'analytique s'applique à un emprunt ou à un contrat.
        /// En création, ou sans date de réalisation, l'exercice est celui qui contient la date de fin de l'exercice consulté ;
        /// sinon c'est l'exercice qui contient la date de réalisation, à défaut celui de la date de fin consultée.
        /// </summary>
        /// <param name="listeExercices">Exercices du dossier</param>
        /// <param name="dateRealisation">Date de réalisation de l'emprunt ou du contrat</param>
        /// <param name="dateFinExerciceConsultation">Date de fin de l'exercice consulté</param>
        /// <param name="modeCreation">Indique si l'emprunt ou le contrat est en création</param>
        /// <returns>L'identifiant de l'exercice retenu, Guid.Empty si aucun exercice ne convient</returns>
        public static Guid DeterminerExerciceIdEmpruntsContrats(List<Exercice> listeExercices, DateTime? dateRealisation, DateTime? dateFinExerciceConsultation, bool modeCreation)
        {
            if (listeExercices == null || listeExercices.Count == 0)
            {
                return Guid.Empty;
            }

            Exercice exercice = null;
            if (!modeCreation && dateRealisation.HasValue)
            {
                exercice = TrouverExerciceContenantDate(listeExercices, dateRealisation.Value);
            }

            if (exercice == null && dateFinExerciceConsultation.HasValue)
            {
                exercice = TrouverExerciceContenantDate(listeExercices, dateFinExerciceConsultation.Value);
            }

            return exercice == null ? Guid.Empty : exercice.Id;
        }

        /// <summary>
        /// Total à répartir (100 %) d'un mouvement analytique : le montant au crédit s'il est renseigné, sinon celui au débit.
        /// </summary>
        /// <param name="mvtAnalytiqueCalcul">Mouvement à répartir</param>
        /// <returns>Le total à répartir, sans quantités</returns>
        public static TotalAffectationAnalytique MvtAnalytiqueCalculVersTotalAffectationAnalytique(MvtAnalytiqueCalcul mvtAnalytiqueCalcul)
        {
            TotalAffectationAnalytique total = new TotalAffectationAnalytique { Pourcentage = 100 };
            if (mvtAnalytiqueCalcul != null)
            {
                total.Montant = mvtAnalytiqueCalcul.MontantCredit.HasValue ? mvtAnalytiqueCalcul.MontantCredit : mvtAnalytiqueCalcul.MontantDebit;
            }

            return total;
        }

        /// <summary>
        /// Convertit une liste d'affectations d'un axe (activités, masques d'activités, prorata, pourcentages ou valeurs)
        /// en une liste d'affectations en pourcentage par activité affectable.
        /// </summary>
        /// <param name="axeId">Axe analytique</param>
        /// <param name="dicoActivite">Activités de l'exercice, par identifiant</param>
        /// <param name="listeAffectation">Affectations à convertir</param>
        /// <param name="nbDecimalesPourcentage">Nombre de décimales des pourcentages</param>
        /// <returns>Une ligne par activité, ordonnée par code d'activité</returns>
        public static BusinessResult<List<LigneAffectationAnalytique>> GenererListeAffectationAnaParActiEnPourc(Guid axeId, IDictionary<Guid, IActivite> dicoActivite, IEnumerable<LigneAffectationAnalytique> listeAffectation, int nbDecimalesPourcentage)
        {
            return GenererListeAffectationAnaParActiEnPourc(axeId, dicoActivite == null ? null : dicoActivite.Values, listeAffectation, nbDecimalesPourcentage);
        }

        /// <summary>
        /// Convertit une liste d'affectations d'un axe (activités, masques d'activités, prorata, pourcentages ou valeurs)
        /// en une liste d'affectations en pourcentage par activité affectable.
        /// Une ligne sans pourcentage prend la part de sa valeur (montant, à défaut quantité 1) dans le total des valeurs ;
        /// un masque est réparti sur les activités affectables qu'il désigne, au prorata de la quantité de la ligne
        /// si elle en porte une et que les activités en ont, sinon à parts égales.
        /// Les pourcentages sont arrondis et l'écart d'arrondi est porté par la plus forte ligne.
        /// </summary>
        /// <param name="axeId">Axe analytique</param>
        /// <param name="listeActivites">Activités de l'exercice</param>
        /// <param name="listeAffectation">Affectations à convertir</param>
        /// <param name="nbDecimalesPourcentage">Nombre de décimales des pourcentages</param>
        /// <returns>Une ligne par activité, ordonnée par code d'activité</returns>
        public static BusinessResult<List<LigneAffectationAnalytique>> GenererListeAffectationAnaParActiEnPourc(Guid axeId, IEnumerable<IActivite> listeActivites, IEnumerable<LigneAffectationAnalytique> listeAffectation, int nbDecimalesPourcentage)
        {
            BusinessResult<List<LigneAffectationAnalytique>> resultat = new BusinessResult<List<LigneAffectationAnalytique>> { Value = new List<LigneAffectationAnalytique>() };

            List<IActivite> activitesAxe = (listeActivites ?? Enumerable.Empty<IActivite>()).Where(a => a != null && (axeId == Guid.Empty || a.AxeAnalytiqueId == axeId)).ToList();
            List<LigneAffectationAnalytique> lignes = (listeAffectation ?? Enumerable.Empty<LigneAffectationAnalytique>())
                .Where(l => l != null && (l.AxeAnalytiqueId == Guid.Empty || axeId == Guid.Empty || l.AxeAnalytiqueId == axeId))
                .OrderBy(l => l.Ordre).ToList();
            if (lignes.Count == 0)
            {
                return resultat;
            }

            // Part de chaque ligne : son pourcentage, sinon la part de sa valeur dans le total des valeurs sans pourcentage.
            decimal totalValeurs = lignes.Where(l => !l.Pourcentage.HasValue).Sum(l => DonnerValeurAffectation(l) ?? 0m);
            Dictionary<Guid, decimal> pourcentageParActivite = new Dictionary<Guid, decimal>();
            decimal totalPourcentage = 0m;
            foreach (LigneAffectationAnalytique ligne in lignes)
            {
                decimal? pourcentageLigne = ligne.Pourcentage;
                if (!pourcentageLigne.HasValue && totalValeurs != 0m)
                {
                    pourcentageLigne = DonnerValeurAffectation(ligne) / totalValeurs * 100m;
                }
                if (!pourcentageLigne.HasValue || pourcentageLigne.Value == 0m)
                {
                    continue;
                }

                BusinessResult<List<IActivite>> cibles = DonnerActivitesCibles(ligne, activitesAxe);
                resultat.Merge(cibles);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                totalPourcentage += pourcentageLigne.Value;
                foreach (KeyValuePair<IActivite, decimal> part in RepartirSurActivites(ligne, cibles.Value, pourcentageLigne.Value))
                {
                    decimal cumul;
                    pourcentageParActivite.TryGetValue(part.Key.Id, out cumul);
                    pourcentageParActivite[part.Key.Id] = cumul + part.Value;
                }
            }

            List<IActivite> activitesRetenues = activitesAxe.Where(a => pourcentageParActivite.ContainsKey(a.Id)).GroupBy(a => a.Id).Select(g => g.First()).ToList();
            activitesRetenues.Sort((a, b) => CodeActiviteRules.Compare(a.CodeActivite, b.CodeActivite));

            LigneAffectationAnalytique plusForte = null;
            decimal totalArrondi = 0m;
            int ordre = 0;
            foreach (IActivite activite in activitesRetenues)
            {
                LigneAffectationAnalytique ligneActivite = new LigneAffectationAnalytique
                {
                    AxeAnalytiqueId = activite.AxeAnalytiqueId,
                    ActiviteId = activite.Id,
                    RadicalCodeActivite = CodeActiviteRules.Dupliquer(activite.CodeActivite),
                    Pourcentage = pourcentageParActivite[activite.Id].ArrondirPourcentage(nbDecimalesPourcentage),
                    Ordre = ordre++
                };
                totalArrondi += ligneActivite.Pourcentage.Value;
                if (plusForte == null || System.Math.Abs(ligneActivite.Pourcentage.Value) > System.Math.Abs(plusForte.Pourcentage.Value))
                {
                    plusForte = ligneActivite;
                }
                resultat.Value.Add(ligneActivite);
            }

            if (plusForte != null)
            {
                plusForte.Pourcentage += totalPourcentage.ArrondirPourcentage(nbDecimalesPourcentage) - totalArrondi;
            }

            return resultat;
        }

        /// <summary>
        /// Répartit un total (montant et quantités) sur les activités d'un axe.
        /// Les affectations du mouvement s'appliquent si elles en portent pour l'axe, sinon celles du compte.
        /// Une activité à répartir (répartition d'activité de l'exercice) est de nouveau répartie sur ses activités de destination,
        /// au niveau suivant, chaque ligne obtenue désignant la ligne d'origine ; une activité déjà présente dans la chaîne d'origine
        /// n'est pas répartie une seconde fois.
        /// Les valeurs sont arrondies et l'écart d'arrondi est porté par la dernière ligne de chaque niveau.
        /// </summary>
        /// <param name="axeId">Axe analytique</param>
        /// <param name="totalAffectationAnalytique">Total à répartir</param>
        /// <param name="listeLigneAffectationAnalytiqueMvt">Affectations du mouvement</param>
        /// <param name="listeLigneAffectationAnalytiqueCompte">Affectations du compte</param>
        /// <param name="dicoActivite">Activités de l'exercice, par identifiant</param>
        /// <param name="listeRepartitionActivite">Répartitions d'activités de l'exercice (null : aucune)</param>
        /// <param name="origineRepartition">Ligne répartie dont procède ce calcul (null au premier niveau)</param>
        /// <param name="niveauRepartition">Niveau de répartition de ce calcul (null : 0)</param>
        /// <param name="nbDecimalesCalculAnalytique">Nombres de décimales des montants, quantités et pourcentages</param>
        /// <returns>Les lignes réparties, chaque répartition suivant la ligne qu'elle répartit</returns>
        public static BusinessResult<List<LigneAffectationAnalytiqueCalcul>> CalculerRepartitionAnaSurListeAffectation(Guid axeId, TotalAffectationAnalytique totalAffectationAnalytique,
            IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueMvt, IEnumerable<ILigneAffectationAnalytique> listeLigneAffectationAnalytiqueCompte,
            Dictionary<Guid, IActivite> dicoActivite, IEnumerable<RepartitionActivite> listeRepartitionActivite,
            LigneAffectationAnalytiqueCalcul origineRepartition, int? niveauRepartition, NbDecimalesCalculAnalytique nbDecimalesCalculAnalytique)
        {
            BusinessResult<List<LigneAffectationAnalytiqueCalcul>> resultat = new BusinessResult<List<LigneAffectationAnalytiqueCalcul>> { Value = new List<LigneAffectationAnalytiqueCalcul>() };
            if (totalAffectationAnalytique == null)
            {
                return resultat;
            }

            int niveau = niveauRepartition ?? 0;
            NbDecimalesCalculAnalytique nbDecimales = nbDecimalesCalculAnalytique ?? new NbDecimalesCalculAnalytique
            {
                NbDecimalesMontant = DecimalExtensions.NBDECIMALESDEFAUTMONTANT,
                NbDecimalesQuantite = DecimalExtensions.NBDECIMALESDEFAUTQUANTITE,
                NbDecimalesPourcentage = DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE
            };

            List<LigneAffectationAnalytique> affectations = ConvertirAffectationsAxe(axeId, listeLigneAffectationAnalytiqueMvt);
            if (affectations.Count == 0)
            {
                affectations = ConvertirAffectationsAxe(axeId, listeLigneAffectationAnalytiqueCompte);
            }
            if (affectations.Count == 0)
            {
                return resultat;
            }

            Dictionary<Guid, IActivite> activites = dicoActivite ?? new Dictionary<Guid, IActivite>();
            BusinessResult<List<LigneAffectationAnalytique>> parActivite = GenererListeAffectationAnaParActiEnPourc(axeId, activites.Values, affectations, nbDecimales.NbDecimalesPourcentage);
            resultat.Merge(parActivite);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            decimal? pourcentageTotal = totalAffectationAnalytique.Pourcentage ?? 100m;
            List<LigneAffectationAnalytiqueCalcul> lignesNiveau = new List<LigneAffectationAnalytiqueCalcul>();
            foreach (LigneAffectationAnalytique ligne in parActivite.Value)
            {
                IActivite activite;
                activites.TryGetValue(ligne.ActiviteId.Value, out activite);
                lignesNiveau.Add(new LigneAffectationAnalytiqueCalcul
                {
                    AxeAnalytiqueId = ligne.AxeAnalytiqueId,
                    ActiviteId = ligne.ActiviteId,
                    RadicalCodeActivite = ligne.RadicalCodeActivite,
                    Pourcentage = RepartitionAnalytiqueRules.CalculerMontantRepartitionAnalytique(ligne.Pourcentage, pourcentageTotal, nbDecimales.NbDecimalesPourcentage),
                    Ordre = ligne.Ordre,
                    DonneeAffectation = new MtQtAnalytique
                    {
                        Montant = RepartitionAnalytiqueRules.CalculerMontantRepartitionAnalytique(ligne.Pourcentage, totalAffectationAnalytique.Montant, nbDecimales.NbDecimalesMontant),
                        Quantite1 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(ligne.Pourcentage, totalAffectationAnalytique.Quantite1, nbDecimales.NbDecimalesQuantite),
                        Quantite2 = RepartitionAnalytiqueRules.CalculerQuantiteRepartitionAnalytique(ligne.Pourcentage, totalAffectationAnalytique.Quantite2, nbDecimales.NbDecimalesQuantite)
                    },
                    NiveauCreation = niveau,
                    NiveauRepartition = niveau,
                    EstStructure = activite != null && activite.EstStructure,
                    OrigineRepartition = origineRepartition
                });
            }

            // Une répartition complète (100 %) rend tout le total : l'écart d'arrondi va sur la dernière ligne.
            if (lignesNiveau.Count > 0 && parActivite.Value.Sum(l => l.Pourcentage ?? 0m) == 100m)
            {
                MtQtAnalytique derniere = lignesNiveau[lignesNiveau.Count - 1].DonneeAffectation;
                derniere.Montant = AjouterEcart(derniere.Montant, totalAffectationAnalytique.Montant, lignesNiveau.Select(l => l.DonneeAffectation.Montant));
                derniere.Quantite1 = AjouterEcart(derniere.Quantite1, totalAffectationAnalytique.Quantite1, lignesNiveau.Select(l => l.DonneeAffectation.Quantite1));
                derniere.Quantite2 = AjouterEcart(derniere.Quantite2, totalAffectationAnalytique.Quantite2, lignesNiveau.Select(l => l.DonneeAffectation.Quantite2));
            }

            foreach (LigneAffectationAnalytiqueCalcul ligneCalcul in lignesNiveau)
            {
                resultat.Value.Add(ligneCalcul);

                RepartitionActivite repartition = listeRepartitionActivite == null ? null
                    : listeRepartitionActivite.Where(r => r != null && ligneCalcul.ActiviteId.IsEqual(r.ActiviteARepartirId)).OrderBy(r => r.Ordre).FirstOrDefault();
                if (repartition == null || repartition.ListeLigneAffectationAnalytique.IsNullOrEmpty() || EstDansChaineOrigine(ligneCalcul.ActiviteId, origineRepartition))
                {
                    continue;
                }

                TotalAffectationAnalytique totalLigne = new TotalAffectationAnalytique
                {
                    Montant = ligneCalcul.DonneeAffectation.Montant,
                    Quantite1 = ligneCalcul.DonneeAffectation.Quantite1,
                    Quantite2 = ligneCalcul.DonneeAffectation.Quantite2,
                    Pourcentage = ligneCalcul.Pourcentage
                };
                Guid axeRepartitionId = repartition.AxeRepartitionId == Guid.Empty ? axeId : repartition.AxeRepartitionId;
                BusinessResult<List<LigneAffectationAnalytiqueCalcul>> repartie = CalculerRepartitionAnaSurListeAffectation(axeRepartitionId, totalLigne,
                    repartition.ListeLigneAffectationAnalytique.Cast<ILigneAffectationAnalytique>(), null, dicoActivite, listeRepartitionActivite, ligneCalcul, niveau + 1, nbDecimales);
                resultat.Merge(repartie);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }
                resultat.Value.AddRange(repartie.Value);
            }

            return resultat;
        }

        /// <summary>
        /// Valeur d'une affectation sans pourcentage : son montant, à défaut sa quantité 1.
        /// </summary>
        private static decimal? DonnerValeurAffectation(ILigneAffectationAnalytique ligne)
        {
            if (ligne.DonneeAffectation == null)
            {
                return null;
            }

            return ligne.DonneeAffectation.Montant ?? ligne.DonneeAffectation.Quantite1;
        }

        /// <summary>
        /// Activités désignées par une affectation : son activité, ou les activités affectables que désigne son code (masque ou code exact).
        /// </summary>
        private static BusinessResult<List<IActivite>> DonnerActivitesCibles(ILigneAffectationAnalytique ligne, List<IActivite> activitesAxe)
        {
            BusinessResult<List<IActivite>> resultat = new BusinessResult<List<IActivite>> { Value = new List<IActivite>() };
            if (ligne.ActiviteId.HasValue && !ligne.ActiviteId.Value.IsNullOrEmpty())
            {
                resultat.Value.AddRange(activitesAxe.Where(a => a.Id == ligne.ActiviteId.Value).Take(1));
            }
            else if (!CodeActiviteRules.IsNullOrEmpty(ligne.RadicalCodeActivite))
            {
                if (CodeActiviteRules.EstCodeMasque(ligne.RadicalCodeActivite))
                {
                    BusinessResult<IEnumerable<IActivite>> masque = MasqueActiviteRules.DonnerListeActivites(ligne.RadicalCodeActivite, activitesAxe);
                    resultat.Merge(masque);
                    if (resultat.IsSuccess)
                    {
                        resultat.Value.AddRange(masque.Value.Where(a => a.EstAffectable));
                    }
                }
                else
                {
                    resultat.Value.AddRange(activitesAxe.Where(a => CodeActiviteRules.AreEquals(a.CodeActivite, ligne.RadicalCodeActivite)).Take(1));
                }
            }

            if (resultat.IsSuccess && resultat.Value.Count == 0)
            {
                resultat.AddError(BusinessErrorKindsCompta.Analytique.Repartition.CorrespondanceActiviteEtMasque,
                                  BusinessErrorResCompta.Analytique.Repartition.CorrespondanceActiviteEtMasqueDebut);
            }

            return resultat;
        }

        /// <summary>
        /// Partage le pourcentage d'une affectation entre ses activités : au prorata de la quantité de la ligne quand
        /// les activités en portent une valeur, sinon à parts égales.
        /// </summary>
        private static IEnumerable<KeyValuePair<IActivite, decimal>> RepartirSurActivites(ILigneAffectationAnalytique ligne, List<IActivite> cibles, decimal pourcentage)
        {
            if (cibles.Count == 1)
            {
                return new[] { new KeyValuePair<IActivite, decimal>(cibles[0], pourcentage) };
            }

            Dictionary<IActivite, decimal> valeurs = new Dictionary<IActivite, decimal>();
            if (RepartitionAnalytiqueRules.EstLigneAuProrata(ligne))
            {
                foreach (IActivite activite in cibles)
                {
                    valeurs[activite] = (activite.ListeActiviteQuantite ?? new List<ActiviteQuantite>())
                        .Where(q => q.QuantiteId == ligne.QteAnalytiqueId.Value).Sum(q => q.Valeur);
                }
            }

            decimal totalValeurs = valeurs.Values.Sum();
            if (totalValeurs == 0m)
            {
                return cibles.Select(a => new KeyValuePair<IActivite, decimal>(a, pourcentage / cibles.Count)).ToList();
            }

            return cibles.Select(a => new KeyValuePair<IActivite, decimal>(a, pourcentage * valeurs[a] / totalValeurs)).ToList();
        }

        /// <summary>
        /// Affectations d'un axe, copiées en affectations simples.
        /// </summary>
        private static List<LigneAffectationAnalytique> ConvertirAffectationsAxe(Guid axeId, IEnumerable<ILigneAffectationAnalytique> listeAffectation)
        {
            return (listeAffectation ?? Enumerable.Empty<ILigneAffectationAnalytique>())
                .Where(l => l != null && (l.AxeAnalytiqueId == Guid.Empty || l.AxeAnalytiqueId == axeId))
                .Select(l => new LigneAffectationAnalytique
                {
                    AxeAnalytiqueId = l.AxeAnalytiqueId,
                    ActiviteId = l.ActiviteId,
                    RadicalCodeActivite = l.RadicalCodeActivite,
                    QteAnalytiqueId = l.QteAnalytiqueId,
                    Pourcentage = l.Pourcentage,
                    DonneeAffectation = l.DonneeAffectation,
                    Ordre = l.Ordre,
                    EstRepartitionProrata = l.EstRepartitionProrata
                }).ToList();
        }

        /// <summary>
        /// Ajoute à une valeur l'écart entre le total et la somme des valeurs réparties (rien si le total n'est pas connu).
        /// </summary>
        private static decimal? AjouterEcart(decimal? valeur, decimal? total, IEnumerable<decimal?> valeursReparties)
        {
            if (!valeur.HasValue || !total.HasValue)
            {
                return valeur;
            }

            return valeur.Value + (total.Value - valeursReparties.Sum(v => v ?? 0m));
        }

        /// <summary>
        /// Indique si une activité figure déjà dans la chaîne des lignes d'origine d'une répartition.
        /// </summary>
        private static bool EstDansChaineOrigine(Guid? activiteId, LigneAffectationAnalytiqueCalcul origine)
        {
            for (LigneAffectationAnalytiqueCalcul ligne = origine; ligne != null; ligne = ligne.OrigineRepartition)
            {
                if (activiteId.IsEqual(ligne.ActiviteId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Exercice dont la période contient la date donnée (bornes comprises), null s'il n'y en a pas.
        /// </summary>
        private static Exercice TrouverExerciceContenantDate(IEnumerable<Exercice> listeExercices, DateTime date)
        {
            return listeExercices.FirstOrDefault(e => e.DtDeb.Date <= date.Date && date.Date <= e.DtFin.Date);
        }
    }
}
