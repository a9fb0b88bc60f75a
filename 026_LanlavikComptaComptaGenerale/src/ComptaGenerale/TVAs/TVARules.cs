namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;

    /// <summary>
    /// Règles sur le TVA code.
    /// </summary>
    public static class TVARules
    {
        /// <summary>
        /// Longueur maximale du code.
        /// </summary>
        public static readonly int CodeLongueurMaximale = 2;

        /// <summary>
        /// Taux maximal en valeur absolue.
        /// </summary>
        private const decimal tauxMaxEnValeurAbsolue = 999.99m;

        /// <summary>
        /// Retour du contrôle lorsque le paramétrage du dossier est à mettre à jour.
        /// </summary>
        private const short RetourCtrlTvaParamDossierManquant = 5;

        /// <summary>
        /// Rechercher code TVA étalon.
        /// </summary>
        /// <param name="codeRecherche">Le code recherche.</param>
        /// <param name="listeTVA">Liste TVA.</param>
        /// <returns>TVA étalon.</returns>
        public static TVAEtalon RechercherTVAEtalon(string codeRecherche, IEnumerable<TVAEtalon> listeTVA)
        {
            // Codes are matched without regard to case, ordinal comparison; the first match is
            // returned.
            return listeTVA.FirstOrDefault(c => string.Compare(c.Code, codeRecherche, StringComparison.OrdinalIgnoreCase) == 0);
        }
        
        /// <summary>
        /// Rechercher le TVA exo.
        /// </summary>
        /// <param name="tva">Le code TVA en cours utilisation.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>TVA exo.</returns>
        public static TVAExo RechercherTVAExo(TVA tva, Guid exerciceId)
        {
            if (tva.ListeTvaExo == null || tva.ListeTvaExo.Count == 0)
            {
                return null;
            }

            return tva.ListeTvaExo.FirstOrDefault(tvaExo => tvaExo.ExerciceId.IsEqual(exerciceId));
        }

        /// <summary>
        /// Donner compte TVA Id.
        /// </summary>
        /// <param name="tva">Le code TVA en cours utilisation.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>Guid compte TVA.</returns>
        public static Guid DonnerCompteTVAId(TVA tva, Guid exerciceId)
        {
            if (tva != null)
            {
                return DonnerCompteTVAId(tva.ListeTvaExo, exerciceId);
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Donner compte TVA Id.
        /// </summary>
        /// <param name="liste">Liste des exercices.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>Guid du copte TVA.</returns>
        public static Guid DonnerCompteTVAId(IEnumerable<TVAExo> liste, Guid exerciceId)
        {
            var compteTVAId = Guid.Empty;

            if (liste != null)
            {
                var compteTVAExo = liste.FirstOrDefault(t => t.ExerciceId.IsEqual(exerciceId));
                if (compteTVAExo != null)
                {
                    compteTVAId = compteTVAExo.CompteId;
                }
            }

            return compteTVAId;
        }

        /// <summary>
        /// Conversion d'une chaine de caractères en un taux de TVA.
        /// </summary>
        /// <param name="texte">la chaine de caractères a transformer en taux de TVA.</param>
        /// <returns>Le resultat contenant le résultat de l'opération avec une éventuelle erreur (format incorrect ou taux qui dépasse le maximum).
        /// Dans le cas ou le texte fourni est vide ou nul, il n'y a pas de valeur dans le résultat.</returns>
        public static BusinessResult<decimal?> TexteVersTauxTVA(string texte)
        {
            BusinessResult<decimal?> resultat = new BusinessResult<decimal?>();

            // Null or empty text gives a result with no value and no error, so callers cannot tell
            // it from a cleared field only by checking errors.
            if (!texte.IsNullOrEmpty())
            {
                decimal taux;
                // Current culture is tried first, then the invariant culture, so both "5,5" and
                // "5.5" can parse depending on the user's culture; NumberStyles.Float accepts a
                // sign and an exponent.
                bool succes = decimal.TryParse(texte, NumberStyles.Float, CultureInfo.CurrentCulture, out taux) ||
                    decimal.TryParse(texte, NumberStyles.Float, CultureInfo.InvariantCulture, out taux);

                if (succes)
                {
                    // The bound is on the absolute value, so negative rates down to -999.99 pass
                    // here; the 0 to 100 range is checked separately in VerifierTaux.
                    if (System.Math.Abs(taux) > tauxMaxEnValeurAbsolue)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.TVA.TauxTVADansIntervalle, TVAErrorsCodes.TauxTVADansIntervalle, -tauxMaxEnValeurAbsolue, tauxMaxEnValeurAbsolue);
                    }
                    else
                    {
                        resultat.Value = taux;
                    }
                }
                else
                {
                    resultat.AddError(BusinessErrorKindsCompta.TVA.TauxTVAFormatIncorrect, TVAErrorsCodes.TauxTVAFormatIncorrect);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie si un taux est bien compris entre 0 et 100.
        /// </summary>
        /// <param name="taux">le taux à vérifier.</param>
        /// <returns>le résultat contenant le résultat de l'opération avec une éventuelle erreur si le taux n'est pas bien compris.</returns>
        public static BusinessResult VerifierTaux(decimal taux)
        {
            var resultat = new BusinessResult();

            if (taux < 0m || taux > 100m)
            {
                resultat.AddError(BusinessErrorKindsCompta.TVA.TauxIncorrect, TVAErrorsCodes.TauxIncorrect);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie si la TVA concernée est de type RATACHE.
        /// </summary>
        /// <param name="tva">La TVA qui est concerné.</param>
        /// <returns>True si la TVA est de type RATACHE.</returns>
        public static bool EstTVARatacheAutoLiquidation(TVA tva)
        {
            return !tva.TVAAutoLiquidationId.IsNullOrEmpty();
        }

        /// <summary>
        /// Méthode permettant de savoir si le code TVA est de type Auto-liquidation : un code TVA de la liste y est rattaché.
        /// </summary>
        /// <param name="listeTVA">La liste des codes TVA du dossier.</param>
        /// <param name="tvaId">l'identifiant du code TVA recherché.</param>
        /// <returns>Retourne true si le code TVA est de type Auto-liquidation.</returns>
        public static bool estTVAAutoLiquidation(List<TVA> listeTVA, Guid tvaId)
        {
                // True when another code in the list points to tvaId as its auto-liquidation code,
                // not when tvaId itself points to one.
                var tva = listeTVA.FirstOrDefault(p => p.TVAAutoLiquidationId.IsEqual(tvaId));

            if (tva != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Récupérer le <see cref="ValeurTauxTVA"/> d'un code TVA.
        /// </summary>
        /// <param name="tva">Fiche code TVA.</param>
        /// <param name="exerciceId">Identifiant exercice.</param>
        /// <param name="date">Date.</param>
        /// <returns>Le taux de TVA.</returns>
        public static decimal? ObtenirTauxTVA(TVA tva, Guid? exerciceId, DateTime date)
        {
            if (exerciceId.HasValue)
            {
                // A free rate on the exercise takes priority over the rate type; with no exercise
                // given only the rate type is used.
                var exo = tva.ListeTvaExo.FirstOrDefault(t => t.ExerciceId.IsEqual(exerciceId));
                if (exo != null && exo.TauxLibre.HasValue)
                {
                    return exo.TauxLibre;
                }
            }

            if (tva.TypeTauxTVA != null)
            {
                // Values with no start or end date count as open on that side; the date is
                // inclusive at both ends.
                var liste = tva.TypeTauxTVA.ListeValeurTauxTVA.Where(v => (!v.DateDebutOfficielle.HasValue || v.DateDebutOfficielle.IsLessThanOrEqualTo(date))
                                                 && (!v.DateFinOfficielle.HasValue || v.DateFinOfficielle.IsGreaterThanOrEqualTo(date)))
                                                 .ToList();

                if (liste.IsNullOrEmpty())
                {
                    return null;
                }

                // When several values cover the date, the first in list order is returned; the
                // list is not sorted here.
                return liste[0].Taux;
            }

            return null;
        }
    
        /// <summary>
        /// Donné valeur taux actif TVA.
        /// </summary>
        /// <param name="dateFiltreTauxActif">Date du filtre du taux actif.</param>
        /// <param name="dtDebValiditeTVA">Date debut de la validité du code TVA.</param>
        /// <param name="DtFinValiditeTVA">Date fin de la validité du code TVA.</param>
        /// <param name="listeValeurTauxTVA">La liste des valeurs taux TVA à traiter.</param>
        /// <returns>La valeur du taux actif TVA.</returns>
        public static decimal? DonneValeurTauxActifTVA(DateTime? dateFiltreTauxActif, DateTime? dtDebValiditeTVA, DateTime? DtFinValiditeTVA, List<ValeurTauxTVA> listeValeurTauxTVA)
        {
            if (!listeValeurTauxTVA.IsNullOrEmpty())
            {
                DateTime? dateFiltreTauxTVAActif = null;
                // The filter date is clamped into the code's validity window: before the start it
                // moves to the start, after the end it moves to the end.
                if (dtDebValiditeTVA.HasValue && dtDebValiditeTVA.IsGreaterThan(dateFiltreTauxActif))
                {
                    dateFiltreTauxTVAActif = dtDebValiditeTVA;
                }
                else if (DtFinValiditeTVA.HasValue && DtFinValiditeTVA.IsLessThan(dateFiltreTauxActif))
                {
                    dateFiltreTauxTVAActif = DtFinValiditeTVA;
                }
                else
                {
                    dateFiltreTauxTVAActif = dateFiltreTauxActif;
                }

                // The first value whose period contains the filter date wins, in list order.
                foreach (ValeurTauxTVA var in listeValeurTauxTVA)
                {
                    if (dateFiltreTauxTVAActif.IsBetweenDateNullable(var.DateDebutOfficielle, var.DateFinOfficielle))
                    {
                        return var.Taux;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Filtrer la liste des TVAs pour un exercice donné.
        /// </summary>
        /// <param name="listeTva">La liste des TVA.</param>
        /// <param name="exerciceId">L'exercice en cours.</param>
        /// <returns>La liste de TVA filtré.</returns>
        public static IEnumerable<TVA> FiltrerListeTva(IEnumerable<TVA> listeTva, Guid exerciceId)
        {
            if (!listeTva.IsNullOrEmpty())
            {
                foreach (TVA tva in listeTva)
                {
                    // A code is yielded once even when several TVAExo rows match the exercise,
                    // thanks to the break.
                    foreach (TVAExo tvaExo in tva.ListeTvaExo)
                    {
                        if(tvaExo.ExerciceId.IsEqual(exerciceId))
                        {
                            yield return tva;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dupliquer la fiche TVA source en une nouvelle fiche.
        /// </summary>
        /// <param name="tvaSource">La fiche TVA source à dupliquer.</param>
        /// <param name="nouvelleTvaId">Identifiant de la nouvelle fiche TVA à créer.</param>
        /// <param name="dossierId">Identifiant du dossier sur lequel la fiche TVA va être créée.</param>
        /// <param name="nouveauCode">Nouveau code qui va être attribué à la fiche TVA créée.</param>
        /// <returns>La fiche TVA créée.</returns>
        public static TVA Dupliquer(TVA tvaSource, Guid nouvelleTvaId, Guid dossierId, string nouveauCode)
        {
            List<TVAExo> tvaExoSourceNouveau = new List<TVAExo>();
            foreach (TVAExo tvaExo in tvaSource.ListeTvaExo)
            {
                // Each TVAExo row is copied with the new code Id, so the copy does not share rows
                // with the source; TypeTauxTVA is shared by reference.
                TVAExo tvaExoNouveau = new TVAExo() {CompteId = tvaExo.CompteId, ExerciceId = tvaExo.ExerciceId, TauxLibre = tvaExo.TauxLibre, TVAId = nouvelleTvaId };
                tvaExoSourceNouveau.Add(tvaExoNouveau);
            }

            TVA tvaNouveau = new TVA()
            {
                Id = nouvelleTvaId,
                DossierId = dossierId,
                Code = nouveauCode.IsNullOrEmpty() ? tvaSource.Code : nouveauCode,
                Libelle = tvaSource.Libelle,
                ClasseTVA = tvaSource.ClasseTVA,
                DateDebut = tvaSource.DateDebut,
                DateFin = tvaSource.DateFin,
                EstProrata = tvaSource.EstProrata,
                FaitGenerateurTVA = tvaSource.FaitGenerateurTVA,
                TVAAutoLiquidationId = tvaSource.TVAAutoLiquidationId,
                TypeCodeTVA = tvaSource.TypeCodeTVA,
                TypeOperationTVA = tvaSource.TypeOperationTVA,
                TypeTauxTVA = tvaSource.TypeTauxTVA,
                ListeTvaExo = tvaExoSourceNouveau                
            };

            return tvaNouveau;
        }
        
        /// <summary>
        /// Filtrer la liste des codes TVA qui sont non exclus de la déclaration.
        /// </summary>
        /// <param name="listeTVA">Liste des codes TVA saisis.</param>
        /// <returns>Retourne la liste des codes TVA non exclu de la déclaration.</returns>
        public static List<TVA> FiltrerTVANonExcluDeclaration(List<TVA> listeTVA)
        {
            // Codes with no operation type are dropped along with those excluded from the
            // declaration.
            return listeTVA.Where(tva => tva.TypeOperationTVA != null && tva.TypeOperationTVA.EstExcluDeclaration == false).ToList();
        }

        /// <summary>
        /// Obtient la liste des TvaExo à partir d'un exercice.
        /// </summary>
        /// <param name="listeTVA">La liste des TVA contexte.</param>
        /// <param name="exerciceId">L'exo parent.</param>
        /// <returns>La liste de TvaExo.</returns>
        public static List<TVAExo> ObtenirListeTVAExo(List<TVA> listeTVA, Guid exerciceId)
        {
            List<TVAExo> listeTvaExo = new List<TVAExo>();
            foreach (TVA tvaCourant in listeTVA)
            {
                // Only the first row per code for the exercise is taken; codes without one add
                // nothing.
                TVAExo tvaExoCourant = tvaCourant.ListeTvaExo.FirstOrDefault(t => t.ExerciceId.IsEqual(exerciceId));
                if (tvaExoCourant != null)
                {
                    listeTvaExo.Add(tvaExoCourant);
                }
            }

            return listeTvaExo;
        }

        /// <summary>
        /// Donner l'historique des valeurs des taux de TVA.
        /// </summary>
        /// <param name="listeTVA">La liste des TVA du dossier.</param>
        /// <param name="listeExercice">La liste des exercices du dossier.</param>
        /// <returns>La liste des taux avec la date de validité.</returns>
        public static List<CodeValeurTauxTVA> DonnerHistoriqueValeurTaux(List<TVA> listeTVA, List<Exercice> listeExercice)
        {
            List<CodeValeurTauxTVA> listeHistoriqueTaux = new List<CodeValeurTauxTVA>();
            CodeValeurTauxTVA taux = null;
            foreach (TVA tva in listeTVA)
            {
                taux = new CodeValeurTauxTVA();
                // A new entry is built per code, so the result always holds exactly one entry per
                // code in listeTVA, even when no exercise adds a rate to it.
                taux.Code = tva.Code;
                taux.ListeValeurTauxTVA = new List<ValeurTauxTVA>();

                // boucler sur tous les exercices
                foreach (Exercice exercice in listeExercice)
                {
                    // Exercises with no TVAExo row for this code still fall through to the
                    // rate-type values below; only exercises where the code has neither a free
                    // rate nor any rate-type values are left out of the history.
                    TVAExo codeTVAExo = tva.ListeTvaExo.Find(tvaExo => tvaExo.ExerciceId.IsEqual(exercice.Id));
                    
                    // le taux le plus récent pour cet exercice : on parcourt les taux du code TVA
                    // si un taux libre est saisie sur un exercice :le considérer pour cette date la. 
                    if (codeTVAExo != null && codeTVAExo.TauxLibre != null)
                    {
                        taux.ListeValeurTauxTVA.Add(new ValeurTauxTVA() { DateDebutOfficielle = exercice.DtDeb, DateFinOfficielle = exercice.DtFin, Taux = codeTVAExo.TauxLibre.Value });
                    }
                    else if (tva.TypeTauxTVA != null && !tva.TypeTauxTVA.ListeValeurTauxTVA.IsNullOrEmpty())
                    {
                        // ObtenirTauxTVA returns the exercise free rate first, so both calls here
                        // only see rate-type values; this branch is reached only when no free rate
                        // exists for the exercise.
                        decimal? tauxDebutExercice = ObtenirTauxTVA(tva, exercice.Id, exercice.DtDeb);
                        decimal? tauxFinExercice =  ObtenirTauxTVA(tva, exercice.Id, exercice.DtFin);

                        // When the same rate applies on the first and last day, one entry spans
                        // the whole exercise; a rate that changes mid-year and changes back is
                        // still collapsed into one entry.
                        if (tauxDebutExercice != null && tauxDebutExercice == tauxFinExercice)
                        {
                            taux.ListeValeurTauxTVA.Add(new ValeurTauxTVA() { DateDebutOfficielle = exercice.DtDeb, DateFinOfficielle = exercice.DtFin, Taux = tauxDebutExercice });
                        } 
                        else
                        {
                            // liste des valeurs taux TVA reliés à l'exercice
                            List<ValeurTauxTVA> listeValeurTauxTVARelieExercice =
                                    tva.TypeTauxTVA.ListeValeurTauxTVA
                                    .Where(
                                        v =>
                                                           (!v.DateDebutOfficielle.HasValue || v.DateDebutOfficielle.IsLessThanOrEqualTo(exercice.DtFin))
                                                           && (!v.DateFinOfficielle.HasValue || v.DateFinOfficielle.IsGreaterThanOrEqualTo(exercice.DtDeb))).OrderBy(v => v.DateDebutOfficielle).ToList();

                            if (listeValeurTauxTVARelieExercice.Count>0)
                            {
                                // dateDebut moves forward as each slice is closed, so consecutive
                                // slices do not overlap: a value ending on 30 June makes the next
                                // slice start on 1 July.
                                DateTime dateDebut = exercice.DtDeb;
                                for (int i = 0; i <= listeValeurTauxTVARelieExercice.Count - 1; i++)
                                {
                                    // The last overlapping value always runs to the end of the
                                    // exercise, whatever its own official end date.
                                    if (i == listeValeurTauxTVARelieExercice.Count - 1)
                                    {
                                        taux.ListeValeurTauxTVA.Add(new ValeurTauxTVA() { DateDebutOfficielle = dateDebut, DateFinOfficielle = exercice.DtFin, Taux = listeValeurTauxTVARelieExercice[i].Taux });
                                    }
                                    else if (listeValeurTauxTVARelieExercice[i].DateFinOfficielle != null)
                                    {
                                        taux.ListeValeurTauxTVA.Add(new ValeurTauxTVA() { DateDebutOfficielle = dateDebut, DateFinOfficielle = listeValeurTauxTVARelieExercice[i].DateFinOfficielle, Taux = listeValeurTauxTVARelieExercice[i].Taux });
                                        dateDebut = listeValeurTauxTVARelieExercice[i].DateFinOfficielle.Value.AddDays(1);
                                    }
                                }
                            }
                            else
                            {
                                // Rate-type values exist but none overlaps the exercise: a null
                                // rate over the whole exercise is recorded instead of leaving the
                                // period out.
                                taux.ListeValeurTauxTVA.Add(new ValeurTauxTVA() { DateDebutOfficielle = exercice.DtDeb, DateFinOfficielle = exercice.DtFin, Taux = null });
                            }
                        }
                    }                    
                }
                listeHistoriqueTaux.Add(taux);
            }

            return listeHistoriqueTaux;
        }

        /// <summary>
        /// Vérifier si la classe TVA pote une de classe de ceux parcourues.
        /// </summary>
        /// <param name="classeTva">L'ENUM ClasseTVA.</param>
        /// <param name="classeParam">chaine de lettre "r","e","in" saisie dans les paramètres matched.</param>
        /// <returns> True si il y a une correspondance, false sinon.</returns>
        public static bool EstClasseOK(ClasseTVA classeTva, string classeParam)
        {
            // "in" accepts any class before conversion is tried.
            if (!string.IsNullOrEmpty(classeParam) && classeParam.Equals("in", StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            ClasseTVA? classe = TransformerClasse(classeParam);

            if (!classe.HasValue)
            {
                return false;
            }
            else
            {
                return classeTva.Equals(classe.Value);
            }
        }

        /// <summary>
        /// Transformer la classe en string en type ClasseTVA.
        /// </summary>
        /// <param name="classe">Un string.</param>
        /// <returns>Une classe TVA.</returns>
        public static ClasseTVA? TransformerClasse(string classe)
        {
            // An empty class parameter maps to ClasseTVA.Toute, so EstClasseOK then only matches
            // codes whose class is Toute.
            if (classe.IsNullOrEmpty())
            {
                return ClasseTVA.Toute;
            }

            if (classe.Equals("r", StringComparison.CurrentCultureIgnoreCase))
            {
                return ClasseTVA.Recettes;
            }

            if (classe.Equals("e", StringComparison.CurrentCultureIgnoreCase))
            {
                return ClasseTVA.Depenses;
            }

            // Any other text gives null, which EstClasseOK treats as no match.
            return null;
        }
        
        /// <summary>
        /// Votre propre implémentation de la méthode RetourWCtrlTVA d'EMWC.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier sur lequel la mise à jour va être réalisée, la fiche TVA étalon est chargée en fonction de l'identifiant dossier fourni.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="codeTva">Code TVA à contrôler et à créer éventuellement.</param>
        /// <param name="classe">La classe associé au comtrôle du code TVA.</param>
        /// <param name="modeCreationCodeTVA">Le mode de création du code TVA.</param>
        /// <param name="retourCtrlTVABase">Valeur renvoyée par le contrôle de base du code TVA.</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte pour la création de TVA.</param>
        /// <param name="tvaDossier">Fiche TVA du dossier.</param>
        /// <param name="tvaEtalon">Fiche TVA étalon.</param>
        /// <param name="fournisseurCreationEtalon">Le fournisseur de création à l'étalon.</param>
        /// <returns>Le retour de contrôle dans le wrapper du résultat.</returns>
        public static BusinessResult<RetourWCtrlTva> DonnerRetourControlerTva(
            Guid dossierId,
            Guid exerciceId,
            string codeTva,
            string classe,
            short modeCreationCodeTVA,
            short retourCtrlTVABase,
            short tailleNumeroCompte,
            TVA tvaDossier,
            TVA tvaEtalon,
            IFournisseurDonneesEcritureEtalons fournisseurCreationEtalon)
        {
            BusinessResult<RetourWCtrlTva> resultat = new BusinessResult<RetourWCtrlTva>();
            // Both fields start at zero; branches without an error leave NumeroMessage at zero.
            resultat.Value = new RetourWCtrlTva { RetourCtrlTva = 0, NumeroMessage = 0 };

            if (retourCtrlTVABase == TVABaseRetour.CtrlOkSurDossier)
            {
                if (!EstClasseOK(tvaDossier.ClasseTVA, classe))
                {
                    resultat.Value.NumeroMessage = Messages.MessErrClasseTVA;
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrClasseTVA;
                }
                else
                {
                    // controle OK sur dossier
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.CtrlOkSurDossier;
                }
            }
            else if (retourCtrlTVABase == TVABaseRetour.CtrlKoSurDossier)
            {
                resultat.Value.NumeroMessage = Messages.MessIdCodeTvaHs;
                resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrDependDossier;
            }
            else if (retourCtrlTVABase == TVABaseRetour.CtrlOkSurEtalon)
            {
                if (!EstClasseOK(tvaEtalon.ClasseTVA, classe))
                {
                    resultat.Value.NumeroMessage = Messages.MessErrClasseTVA;
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrClasseTVA;
                }
                else
                {
                    // controle OK sur étalon
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.CtrlOkSurEtalon;
                }
            }
            else if (retourCtrlTVABase == TVABaseRetour.CtrlKoSurEtalon)
            {
                resultat.Value.NumeroMessage = Messages.MessIdCodeTvaHe;
                resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrDependEtalon;
            }
            else if (modeCreationCodeTVA == ModeCreationCodeTVA.CreerCodeSurEtalon || (modeCreationCodeTVA == ModeCreationCodeTVA.CreerEventuellementCodeSurEtalon && retourCtrlTVABase != TVABaseRetour.DossierManquant))
            {
                if (retourCtrlTVABase == TVABaseRetour.DossierManquant)
                {
                    // cas pas de dossier
                    resultat.Value.NumeroMessage = Messages.MessMisAjourParamDossier;
                    resultat.Value.RetourCtrlTva = RetourCtrlTvaParamDossierManquant;
                }
                else if (retourCtrlTVABase == TVABaseRetour.EtalonManquant)
                {
                    // Cas étalon trouvé, pas de dossier.
                    if (tvaEtalon != null && !EstClasseOK(tvaEtalon.ClasseTVA, classe))
                    {
                        resultat.Value.NumeroMessage = Messages.MessErrClasseTVA;
                        resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrClasseTVA;
                    }
                    else if (tvaEtalon != null)
                    {
                        resultat.Value.NumeroMessage = Messages.MessCreationAutoCodeTVA;
                        // Creation errors are merged into the result, making it fail; the return
                        // code then reports that creation was impossible.
                        BusinessResult<ResultatCreation> resultatCreation = fournisseurCreationEtalon.CreerTVA(dossierId, exerciceId, codeTva, null, null, tailleNumeroCompte);
                        resultat.Merge(resultatCreation);

                        if (resultat.HasViolations())
                        {
                            resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrCreationCodeImpossible;
                        }
                        else
                        {
                            resultat.Value.RetourCtrlTva = RetourCtrlTVA.CreationOkSurEtalon;
                        }
                    }
                }
                else
                {
                    resultat.Value.NumeroMessage = Messages.MessErrCodeTvaManq;
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrCreationCodeImpossible;
                }
            }
            else if (retourCtrlTVABase == TVABaseRetour.CtrlOkSurEtalonSansDossier)
            {
                // cas pas de dossier
                if (!EstClasseOK(tvaEtalon.ClasseTVA, classe))
                {
                    resultat.Value.NumeroMessage = Messages.MessErrClasseTVA;
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.ErrClasseTVA;
                }
                else
                {
                    // controle OK sur étalon
                    resultat.Value.RetourCtrlTva = RetourCtrlTVA.CtrlOkSurEtalonSansDossier;
                }
            }
            else
            {
                resultat.Value.NumeroMessage = Messages.MessMisAjourParamDossier;
                resultat.Value.RetourCtrlTva = RetourCtrlTvaParamDossierManquant;
            }

            return resultat;
        }

        /// <summary>
        /// Donner le retour de la vérification des TVA de base.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="codeTva">Le code TVA.</param>
        /// <param name="ctrlAutoModif">Contrôle de type <see cref="CtrlTva"/>.</param>
        /// <param name="dossierEtalonTva">La fiche dossier étalon.</param>
        /// <param name="fournisseurParamGeneraux">Le fournisseur pour charger la fiche TVA.</param>
        /// <param name="tvaDossier">La fiche TVA du dossier.</param>
        /// <param name="tvaEtalon">La fiche TVA de l'étalon.</param>
        /// <returns>Le résultat du retour.</returns>
        public static BusinessResult<short> DonnerRetourControlerTvaBase(Guid dossierId, string codeTva, int ctrlAutoModif, DossierEtalon dossierEtalonTva, IFournisseurDonneesParametresGeneraux fournisseurParamGeneraux, out TVA tvaDossier, out TVA tvaEtalon)
        {
            BusinessResult<short> resultat = new BusinessResult<short>();
            tvaDossier = null;
            tvaEtalon = null;

            // A loading error is merged in and leaves tvaDossier null, so it is handled like a
            // missing code.
            BusinessResult<TVA> resultChargementTvaDossier = fournisseurParamGeneraux.ChargerTVA(dossierId, codeTva);
            resultat.Merge(resultChargementTvaDossier);
            if (resultat.IsSuccess && resultChargementTvaDossier.Value != null)
            {
                tvaDossier = resultChargementTvaDossier.Value;
            }

            if (tvaDossier == null && dossierEtalonTva == null)
            {
                // CodeTVA non présent sur dossier + étalon
                resultat.Value = TVABaseRetour.DossierEtalonManquants;
            }
            else if (tvaDossier != null && dossierEtalonTva == null && ctrlAutoModif == CtrlTva.SansActualisation)
            {
                // CodeTVA dossier, sans actualisation
                resultat.Value = TVABaseRetour.CtrlOkSurDossier;
            }
            else
            {
                if (dossierEtalonTva != null)
                {
                    BusinessResult<TVA> resultatChargementTvaEtalon = fournisseurParamGeneraux.ChargerTVAEtalon(dossierEtalonTva.DomaineId, dossierEtalonTva.Id, codeTva);
                    resultat.Merge(resultatChargementTvaEtalon);
                    if (resultat.IsSuccess && resultatChargementTvaEtalon.Value != null)
                    {
                        tvaEtalon = resultatChargementTvaEtalon.Value;
                    }
                }

                if (tvaEtalon == null && tvaDossier != null)
                {
                    // Refresh is refused only when the reference set forbids changing codes.
                    if (ctrlAutoModif == CtrlTva.AvecActualisation && dossierEtalonTva != null && !dossierEtalonTva.Proprietes.AutoriseModifCodeTva)
                    {
                        // Pas d'actualisation autorisé
                        resultat.Value = TVABaseRetour.DossierSansActuAutorise;
                    }
                    else
                    {
                        // Code trouvé pas étalon
                        resultat.Value = TVABaseRetour.CtrlOkSurDossier;
                    }
                }
                else if (tvaEtalon == null && tvaDossier == null)
                {
                    //Code inexistant sur dossier et étalon.
                    if (dossierEtalonTva != null && !dossierEtalonTva.Proprietes.AutoriseCreationCodeTva)
                    {
                        resultat.Value = TVABaseRetour.DossierCreationInterdite;
                    }
                    else
                    {
                        resultat.Value = TVABaseRetour.DossierManquant;
                    }
                }
                else if (tvaDossier != null && dossierEtalonTva != null && tvaEtalon != null)
                {
                    // cas dossier + étalon     
                    resultat.Value = TVABaseRetour.EtalonSansDossierAutorise;
                }
                else
                {
                    //Cas code trouvé sur l'étalon mais pas sur le dossier.
                    resultat.Value = TVABaseRetour.EtalonManquant;
                }
            }
            return resultat;
        }
    }
}
