namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.Contexte;
    using Lanlavik.Compta.Common.DonneeParametrees;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
    using Lanlavik.Data;

    /// <summary>
    /// Règles permettant d'initialiser un contexte en prévision de l'évaluation d'une formule ou de la valeur d'un élément :
    /// contexte d'édition, rangs des exercices et des périodes de travail.
    /// </summary>
    public static class ContextePourFormuleOuValeurRules
    {
        #region Constantes

        /// <summary>
        /// Code du type d'écriture fiscale (valeur par défaut du contexte comptable).
        /// </summary>
        private const string _typeEcritureFiscale = "fi";

        #endregion Constantes

        #region Methodes

        /// <summary>
        /// Construit le contexte d'édition : contexte applicatif (utilisateur, date du jour, application), contexte
        /// comptable rendu par le dossier permanent complété du type d'écriture et des périodes de travail (P, P-1, P-2...).
        /// </summary>
        /// <param name="listePeriodeTravail">Périodes de travail du dossier</param>
        /// <param name="listeExercice">Exercices du dossier</param>
        /// <param name="listePeriode">Périodes du dossier</param>
        /// <param name="codeUtilisateur">Code de l'utilisateur</param>
        /// <param name="dateJour">Date du jour</param>
        /// <param name="nomApplication">Nom de l'application</param>
        /// <param name="versionApplication">Version de l'application</param>
        /// <param name="repertoireProg">Répertoire des programmes</param>
        /// <param name="typeEcriture">Classe des écritures (null : celle du contexte comptable)</param>
        /// <param name="estEcritureExtracomptable">Écritures extra-comptables (null : non précisé)</param>
        /// <param name="contexteComptaMetier">Contexte comptable du dossier permanent</param>
        /// <returns>Le contexte d'édition</returns>
        public static ContexteTravailEdition RenseignerEntiteContexteTravailEdition(List<PeriodeTravail> listePeriodeTravail, List<Exercice> listeExercice, List<Periode> listePeriode,
            string codeUtilisateur, DateTime dateJour, string nomApplication, Version versionApplication, string repertoireProg,
            ClasseEcriture? typeEcriture, bool? estEcritureExtracomptable, DonneeParamCTXComptaMetierNonRequete contexteComptaMetier)
        {
            ContexteTravailEdition contexteEdition = new ContexteTravailEdition();

            contexteEdition.ContexteApplication = new DonneeParamCTXApplicationNonRequete
            {
                CodeUtilisateur = codeUtilisateur,
                DateJour = dateJour.Date,
                EstModuleReglFrs = false,
                EstSimulateurFiscal = false,
                NomApplication = nomApplication,
                NumeroVersionApplication = versionApplication == null ? null : versionApplication.ToString(),
                RepertoireProg = repertoireProg
            };

            contexteEdition.ContexteComptaMetier = contexteComptaMetier ?? new DonneeParamCTXComptaMetierNonRequete();
            if (typeEcriture.HasValue)
            {
                contexteEdition.ContexteComptaMetier.TypeEcriture = ObtenirCodeTypeEcriture(typeEcriture.Value);
            }
            else if (string.IsNullOrEmpty(contexteEdition.ContexteComptaMetier.TypeEcriture))
            {
                contexteEdition.ContexteComptaMetier.TypeEcriture = _typeEcritureFiscale;
            }

            if (estEcritureExtracomptable.HasValue)
            {
                contexteEdition.ContexteComptaMetier.EstExtractionComptable = estEcritureExtracomptable;
            }

            // Les périodes de travail remplacent celles rendues par le service : la période P en tête, puis P-1, P-2...
            contexteEdition.ContexteComptaMetier.PeriodesNonRequetees = new List<DonneeParamCTXPeriodeNonRequete>();
            foreach (KeyValuePair<int, PeriodeContexte> rangPeriode in ObtenirDicoPeriodeTravail(listePeriodeTravail, listeExercice, listePeriode).OrderByDescending(r => r.Key))
            {
                DonneeParamCTXPeriodeNonRequete periodeNonRequetee = new DonneeParamCTXPeriodeNonRequete
                {
                    DateDebutCalcul = rangPeriode.Value.DateDebut,
                    DateFinCalcul = rangPeriode.Value.DateFin,
                    TypePeriode = rangPeriode.Key == 0 ? "P" : (rangPeriode.Key < 0 ? "P" + rangPeriode.Key : "P+" + rangPeriode.Key),
                    EstSituation = rangPeriode.Value.PeriodeSituationId.HasValue
                };
                if (periodeNonRequetee.EstSituation)
                {
                    periodeNonRequetee.IdExercice = rangPeriode.Value.PeriodeSituationId.Value;
                }

                contexteEdition.ContexteComptaMetier.PeriodesNonRequetees.Add(periodeNonRequetee);
            }

            return contexteEdition;
        }

        /// <summary>
        /// Donne les exercices par rang : rang 0 pour l'exercice en cours, -1 pour le précédent, 1 pour le suivant...
        /// Sans exercice en cours, aucun exercice n'a de rang.
        /// </summary>
        /// <param name="listeExercice">Exercices du dossier</param>
        /// <param name="exerciceEnCoursId">Identifiant de l'exercice en cours</param>
        /// <returns>Les exercices par rang</returns>
        public static BusinessResult<Dictionary<int, ExerciceContexte>> ObtenirDicoRangExercice(List<Exercice> listeExercice, Guid? exerciceEnCoursId)
        {
            BusinessResult<Dictionary<int, ExerciceContexte>> resultat = new BusinessResult<Dictionary<int, ExerciceContexte>> { Value = new Dictionary<int, ExerciceContexte>() };
            if (listeExercice == null || !exerciceEnCoursId.HasValue)
            {
                return resultat;
            }

            List<Exercice> exercicesOrdonnes = listeExercice.Where(e => e != null).OrderBy(e => e.DtFin).ToList();
            int indiceEnCours = exercicesOrdonnes.FindIndex(e => e.Id == exerciceEnCoursId.Value);
            if (indiceEnCours < 0)
            {
                return resultat;
            }

            for (int indice = 0; indice < exercicesOrdonnes.Count; indice++)
            {
                resultat.Value.Add(indice - indiceEnCours, ConvertirEnExerciceContexte(exercicesOrdonnes[indice]));
            }

            return resultat;
        }

        /// <summary>
        /// Convertit un exercice en exercice du contexte.
        /// </summary>
        /// <param name="exercice">L'exercice</param>
        /// <returns>L'exercice du contexte</returns>
        public static ExerciceContexte ConvertirEnExerciceContexte(Exercice exercice)
        {
            return new ExerciceContexte
            {
                Id = exercice.Id,
                DateFin = exercice.DtFin
            };
        }

        /// <summary>
        /// Donne les périodes de travail par rang : rang 0 pour la période P, -1 pour P-1, -2 pour P-2..., 1 pour P+1.
        /// Les périodes de travail sans dates ni période sont ignorées.
        /// </summary>
        /// <param name="listePeriodeTravail">Périodes de travail du dossier</param>
        /// <param name="listeExercice">Exercices du dossier</param>
        /// <param name="listePeriode">Périodes du dossier</param>
        /// <returns>Les périodes de travail par rang</returns>
        public static Dictionary<int, PeriodeContexte> ObtenirDicoPeriodeTravail(List<PeriodeTravail> listePeriodeTravail, List<Exercice> listeExercice, List<Periode> listePeriode)
        {
            Dictionary<int, PeriodeContexte> dicoPeriodeTravail = new Dictionary<int, PeriodeContexte>();
            if (listePeriodeTravail == null)
            {
                return dicoPeriodeTravail;
            }

            foreach (PeriodeTravail periodeTravail in listePeriodeTravail.Where(p => p != null))
            {
                int? rang = ObtenirRang(periodeTravail.TypePeriodeTravail);
                if (!rang.HasValue || dicoPeriodeTravail.ContainsKey(rang.Value))
                {
                    continue;
                }

                PeriodeContexte periodeContexte = ObtenirPeriodeContexte(periodeTravail, listeExercice, listePeriode);
                if (periodeContexte != null)
                {
                    dicoPeriodeTravail.Add(rang.Value, periodeContexte);
                }
            }

            return dicoPeriodeTravail;
        }

        /// <summary>
        /// Donne les dates d'une période de travail : ses propres dates, sinon celles de la période qu'elle référence
        /// (du début de son exercice à sa fin pour une situation, du lendemain de la période précédente de l'exercice sinon).
        /// Null sans période de travail, ou quand ses dates ne peuvent être déduites.
        /// </summary>
        /// <param name="periodeTravail">La période de travail</param>
        /// <param name="listeExercice">Exercices du dossier</param>
        /// <param name="listePeriode">Périodes du dossier</param>
        /// <returns>La période du contexte</returns>
        public static PeriodeContexte ObtenirPeriodeContexte(PeriodeTravail periodeTravail, List<Exercice> listeExercice, List<Periode> listePeriode)
        {
            if (periodeTravail == null)
            {
                return null;
            }

            Periode periode = periodeTravail.PeriodeId.HasValue && listePeriode != null
                ? listePeriode.FirstOrDefault(p => p != null && p.Id == periodeTravail.PeriodeId.Value)
                : null;

            DateTime? dateDebut = periodeTravail.DateDebut;
            DateTime? dateFin = periodeTravail.DateFin;
            if (periode != null)
            {
                Exercice exercice = listeExercice == null ? null : listeExercice.FirstOrDefault(e => e != null && e.Id == periode.ExerciceId);
                if (!dateFin.HasValue)
                {
                    dateFin = periode.DtFin;
                }

                if (!dateDebut.HasValue)
                {
                    Periode periodePrecedente = periode.EstSituation || listePeriode == null
                        ? null
                        : listePeriode.Where(p => p != null && p.ExerciceId == periode.ExerciceId && !p.EstSituation && p.DtFin < periode.DtFin)
                                      .OrderByDescending(p => p.DtFin)
                                      .FirstOrDefault();
                    if (periodePrecedente != null)
                    {
                        dateDebut = periodePrecedente.DtFin.Date.AddDays(1);
                    }
                    else if (exercice != null)
                    {
                        dateDebut = exercice.DtDeb;
                    }
                }
            }

            if (!dateDebut.HasValue || !dateFin.HasValue)
            {
                return null;
            }

            return new PeriodeContexte
            {
                DateDebut = dateDebut.Value,
                DateFin = dateFin.Value,
                PeriodeSituationId = periode != null && periode.EstSituation ? periode.Id : (Guid?)null
            };
        }

        /// <summary>
        /// Donne le code du type d'écriture d'une classe d'écritures (fi, ge, mi, ly).
        /// </summary>
        private static string ObtenirCodeTypeEcriture(ClasseEcriture classeEcriture)
        {
            switch (classeEcriture)
            {
                case ClasseEcriture.Gestion:
                    return "ge";
                case ClasseEcriture.Mixte:
                    return "mi";
                case ClasseEcriture.Analytique:
                    return "ly";
                default:
                    return _typeEcritureFiscale;
            }
        }

        /// <summary>
        /// Donne le rang d'une période de travail : 0 pour P, -n pour P-n, 1 pour P+1 ; null pour les autres types.
        /// </summary>
        private static int? ObtenirRang(TypePeriodeTravail typePeriodeTravail)
        {
            switch (typePeriodeTravail)
            {
                case TypePeriodeTravail.P:
                    return 0;
                case TypePeriodeTravail.PMoins1:
                    return -1;
                case TypePeriodeTravail.PMoins2:
                    return -2;
                case TypePeriodeTravail.PMoins3:
                    return -3;
                case TypePeriodeTravail.PMoins4:
                    return -4;
                case TypePeriodeTravail.PMoins5:
                    return -5;
                case TypePeriodeTravail.PPlus1:
                    return 1;
                default:
                    return null;
            }
        }

        #endregion
    }
}
