namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
#region Using directives

    using System;
    using System.Collections.Generic;
    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Data;
    using Lanlavik.Windows;

#endregion Using directives

    /// <summary>
    /// Classe des Regles d'UI ccontenant les regles concernants l'UI des écrans lettrage.
    /// </summary>
    public static class LettrageUIRules
    {
        /// <summary>
        /// Code de la zone gérant le filtre : "Ses anomalies de rapprochements (écarts d'écritures et mouvements non lettrés avec codes lettrages non en séquence)".
        /// </summary>
        private const string ZoneSvgRechercheAnomalieLettrage = "01RECHANOLETTR";

        /// <summary>
        /// Code de la zone gérant le filtre : "Situation des comptes".
        /// </summary>
        private const string ZoneSvgTypeSituationCompte = "02TYPSITUCPT";

        /// <summary>
        /// Code de la zone gérant le filtre : "Cycle".
        /// </summary>
        private const string ZoneSvgCycle = "03CYCLE";

        /// <summary>
        /// Code de la zone gérant l'option : "Gérer la reprise des codes de lettrages de chaque compte".
        /// </summary>
        private const string ZoneSvgGestionRepriseLettrageCompte = "04GESTREPRLETCPT";

        /// <summary>
        /// Code de la zone gérant l'option : "Code de lettrage de départ si aucune reprise de compte".
        /// </summary>
        private const string ZoneSvgCodeLettrageDebut = "05CODLETTRDEB";

        /// <summary>
        /// Code de la zone gérant l'option : "1er pass par montants en rapprochant au moins les mouvements".
        /// </summary>
        private const string ZoneSvgMethodeParMontant = "06METHMONT";

        /// <summary>
        /// Code de la zone gérant l'option : "Nombre de mouvements à rapprocher ensemble pour la recherche de montants identiques".
        /// </summary>
        private const string ZoneSvgNombreMouvementsARapprocher = "07NBMVTARAPP";

        /// <summary>
        /// Code de la zone gérant l'option : "2ème pass par solde à 0 au regard d'un montant max d'écart".
        /// </summary>
        private const string ZoneSvgMethodeParSolde = "08METHSOLD";

        /// <summary>
        /// Code de la zone gérant l'option : "3ème pass par numéro de facture identique".
        /// </summary>
        private const string ZoneSvgMethodeParNumero = "09METHNUM";

        /// <summary>
        /// Code de la zone gérant l'option : "Gérer les O.D d'écart de réglement".
        /// </summary>
        private const string ZoneSvgGestionODEcart = "10GESTODECART";

        /// <summary>
        /// Code de la zone gérant l'option : "4ème pass par affectation croisée facture/règlement".
        /// </summary>
        private const string ZoneSvgMethodeParAffectation = "11METHAFFECT";

        /// <summary>
        /// Code de la zone gérant l'option : "Gérer les confirmations lors du lettrage de chaque compte".
        /// </summary>
        private const string ZoneSvgGestionAvecConfirmation = "12GESTAVCONF";

        /// <summary>
        /// Code de la zone gérant l'option : "Gérer les temps d'attente limites maximums".
        /// </summary>
        private const string ZoneSvgGestionTempsMaxParCompte = "13GESTTPS";

        /// <summary>
        /// Code de la zone gérant l'option : "Durée d'attente".
        /// </summary>
        private const string ZoneSvgDureeMaxParCompte = "14DUREEMAX";

        /// <summary>
        /// Code de la zone gérant l'option : "Gérer les lettrages partiels".
        /// </summary>
        private const string ZoneSvgGestionLettragePartiel = "15GESTLETPART";

        /// <summary>
        /// Méthode d'instancier un lettrage auto ui.
        /// </summary>
        /// <param name="montantEcartReglement">Montant de l'écart de réglement.</param>
        /// <param name="estOrigineGcGi">Indicateur d'origine GC-GI.</param>
        /// <param name="estDossierGCGI">Indicateur de dossier GC-GI.</param>
        /// <returns>Lettrage auto.</returns>
        public static LettrageAutoUI InitialiserLettrageAutoUI(decimal montantEcartReglement, bool estOrigineGcGi, bool estDossierGCGI)
        {
            // These defaults are the same ones used as fallbacks when reading saved settings: a
            // 5-unit wait per account enabled, 2 movements to bring together, partial matching on,
            // and per-account code resumption on.
            var lettrageAuto = new LettrageAutoUI
            {
                Key = Guid.NewGuid(),
                EstDureeAttenteParCompteActif = true,
                DureeAttenteParCompte = 5,
                // Methode de Lettrage.
                MethodeLettrageSelectionnes = estOrigineGcGi || estDossierGCGI ? MethodeLettrage.ParAffectation : MethodeLettrage.ParMontant,
                PropositionLettrage = new List<MvtLettrageAuto>(),
                ListeCompteSelectionnes = new List<CompteLettrageUI>(),
                CriteresLettrage = new CritereLettrage
                {
                    EstGestionLettragePartiel = true,
                    EstRepriseLettrageCompte = true,
                    CodeLettrageDebut = CodeLettrageRules.PremierCodeLettrageAuto,
                    CriteresParMontant = new CritereLettrageParMontant
                    {
                        NombreMouvementsARappocher = 2,
                    },
                    CriteresParNumero = new CritereLettrageParNumero
                    {
                        EstGestionODEcart = false,
                        MontantMaxPourODEcart = montantEcartReglement,
                    },
                }
            };

            return lettrageAuto;
        }

        /// <summary>
        /// Méthode de vérification d'un lettrage auto ui.
        /// </summary>
        /// <param name="lettrageAutoUi">Lettrage auto ui.</param>
        /// <returns>Retourne un résultat.</returns>
        public static BusinessResult VerifierLettrageAutoUI(LettrageAutoUI lettrageAutoUi)
        {
            var result = new BusinessResult();

            // Aucun means no matching method is set. A reload with no stored method flags leaves
            // this value, so validation then fails here.
            if (lettrageAutoUi.MethodeLettrageSelectionnes == MethodeLettrage.Aucun)
            {
                result.AddError(() => lettrageAutoUi.MethodeLettrageSelectionnes, BusinessErrorKindsCompta.Lettrage.SelectionnerAlgorithme, LettrageErrorsCodes.SelectionnerAlgorithme);
            }

            // The check runs in every case, but its result only matters when the account's own
            // matching codes are not being resumed. Otherwise the starting code is not used.
            BusinessResult checkCodeLettrageAuto = CodeLettrageRules.VerifierCodeLettrageAutomatique(lettrageAutoUi.CriteresLettrage.CodeLettrageDebut);
            if (!lettrageAutoUi.CriteresLettrage.EstRepriseLettrageCompte && checkCodeLettrageAuto.HasViolations())
            {
                result.AddError(() => lettrageAutoUi.CriteresLettrage.CodeLettrageDebut, BusinessErrorKindsCompta.Lettrage.CodeLettrageDebutNonValide, LettrageErrorsCodes.CodeLettrageDebutNonValide);
                // The general "invalid starting code" error comes first, followed by each detailed
                // violation, all attached to the same field.
                foreach (var violation in checkCodeLettrageAuto.AllViolations())
                {
                    result.AddError(() => lettrageAutoUi.CriteresLettrage.CodeLettrageDebut, violation.ErrorKind, violation.Message);
                }
            }

            // A null list and an empty list are both reported as "no account selected".
            if (lettrageAutoUi.ListeCompteSelectionnes == null || lettrageAutoUi.ListeCompteSelectionnes.Count == 0)
            {
                result.AddError(() => lettrageAutoUi.ListeCompteSelectionnes, BusinessErrorKindsCompta.Lettrage.SelectionnerUnCompte, LettrageErrorsCodes.SelectionnerUnCompteLettrage);
            }

            return result;
        }

        /// <summary>
        /// Controler le lettrage avec écart de change possible.
        /// </summary>
        /// <param name="listeMvtALettrer">liste des mouvements a lettrer.</param>
        /// <param name="deviseIdBase">identifiant de la devise de base.</param>
        /// <returns>Le resultat du message.</returns>
        public static System.Windows.MessageBoxResult ControlerLettrageAvecEcartChangePossible(List<LigneConsultationMvtUIView> listeMvtALettrer, string deviseIdBase)
        {
            // An empty or null list, or a case that needs no confirmation, returns OK, so the
            // caller goes on with the matching.
            System.Windows.MessageBoxResult result = System.Windows.MessageBoxResult.OK;
            if (!EnumerableHelper.IsNullOrEmpty(listeMvtALettrer))
            {
                string devise = listeMvtALettrer[0].CodeDevise;
                bool isDeviseBase = DevisesRules.EstDeviseBase(deviseIdBase, devise);
                bool toutesDeviseIdentiques = true;
                bool mvtSaisiManuel = true;

                foreach (LigneConsultationMvtUIView mvt in listeMvtALettrer)
                {
                    if (mvt.Ecriture.ProvenanceEcriture != ProvenanceEcriture.Saisie)
                    {
                        mvtSaisiManuel = false;
                    }

                    // Once the flag is false it is never set back to true, so later lines are not
                    // compared.
                    if (toutesDeviseIdentiques && !string.Equals(mvt.CodeDevise, devise))
                    {
                        // A different currency code still counts as identical when both the first
                        // line's currency and this line's currency are the base currency. Only a
                        // real mix of currencies clears the flag.
                        if (!isDeviseBase || !DevisesRules.EstDeviseBase(deviseIdBase, mvt.CodeDevise))
                        {
                            toutesDeviseIdentiques = false;
                        }
                    }
                }

                // The user is asked only when at least one line did not come from manual entry. An
                // all-manual selection returns OK without any prompt.
                if (!mvtSaisiManuel)
                {
                    // With a single currency, only a base-currency selection asks for
                    // confirmation. A single foreign currency returns OK silently.
                    if (toutesDeviseIdentiques)
                    {
                        if (isDeviseBase)
                        {
                            result = DialogBox.Confirm(ConsultationGLUIRules.ObtenirResource("LettrageEcartChangeMvtsDansDeviseBaseConfirmation"));
                        }
                    }
                    else
                    {
                        result = DialogBox.Confirm(ConsultationGLUIRules.ObtenirResource("LettrageEcartChangeMvtsDansDeviseDifferenteConfirmation"));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Controler si on a besoin de générer la pièce d'écart de réglement avant de générer l'écart de change.
        /// </summary>
        /// <param name="listeMvtALettrer">liste des mouvements a lettrer.</param>
        /// <returns>Le resultat du message.</returns>
        public static System.Windows.MessageBoxResult EstNecessaireGenererEcartReglementAvantEcartChange(List<LigneConsultationMvtUIView> listeMvtALettrer)
        {
            // Cancel is the default answer. An empty list, or a case where no payment difference
            // is needed first, comes back as Cancel without any prompt.
            System.Windows.MessageBoxResult result = System.Windows.MessageBoxResult.Cancel;
            if (!EnumerableHelper.IsNullOrEmpty(listeMvtALettrer))
            {
                string devise = listeMvtALettrer[0].CodeDevise;
                // This flag starts true when the first line's currency is not the default currency
                // of the entry context. The loop below clears it as soon as another line has a
                // different code.
                bool isDeviseBase = !DevisesRules.EstDeviseBase(UIContextBase<EntreeComptaUIContext>.DefaultContext.DeviseParDefautId, devise);
                bool mvtSaisiManuel = true;

                foreach (LigneConsultationMvtUIView mvt in listeMvtALettrer)
                {
                    if (mvt.Ecriture.ProvenanceEcriture != ProvenanceEcriture.Saisie)
                    {
                        mvtSaisiManuel = false;
                    }

                    if (isDeviseBase && !string.Equals(mvt.CodeDevise, devise))
                    {
                        isDeviseBase = false;
                    }
                }

                // The prompt appears only when the foreign-currency amounts do not balance to
                // zero. The selection must also be either in one currency, as flagged above, or
                // made only of manual entries.
                if ((isDeviseBase || mvtSaisiManuel) && !EstLettrageEquilibreEnDevise(listeMvtALettrer))
                {
                    result = DialogBox.Confirm(ConsultationGLUIRules.ObtenirResource("EcartReglementAvantEcartChange"));
                }
            }

            return result;
        }

        /// <summary>
        /// Est ce que le lettrage est équilibré a 0.
        /// </summary>
        /// <param name="listeMvtALettrer">liste des mvts.</param>
        /// <returns>Est a 0 ou pas.</returns>
        private static bool EstLettrageEquilibreEnDevise(List<LigneConsultationMvtUIView> listeMvtALettrer)
        {
            bool mvtZero = true;
            if (!EnumerableHelper.IsNullOrEmpty(listeMvtALettrer))
            {
                decimal soldeRetour;
                decimal solde;
                soldeRetour = 0;
                foreach (LigneConsultationMvtUIView mvt in listeMvtALettrer)
                {
                    // Foreign-currency amounts are summed here, and a missing amount counts as
                    // zero. For example, a debit of 50 and credits of 30 and 20 balance to 0, so
                    // the result is true. An empty list is also treated as balanced.
                    solde = mvt.MontantDebitDevise.GetValueOrDefault() - mvt.MontantCreditDevise.GetValueOrDefault();
                    soldeRetour += solde;
                }

                if (soldeRetour != decimal.Zero)
                {
                    mvtZero = false;
                }
            }

            return mvtZero;
        }

        /// <summary>
        /// Est ce que le lettrage est équilibré a 0 avec l'ecriture de l'ecart.
        /// </summary>
        /// <param name="listeMvtALettrer">liste des mvts.</param>
        /// <param name="ecritureEcart">ecriture d'écart.</param>
        /// <returns>Est a 0 ou pas.</returns>
        public static bool EstLettrageEquilibreAvecEcritureEcartDansDeviseDeLaBase(List<LigneConsultationMvtUIView> listeMvtALettrer, Ecriture ecritureEcart)
        {
            bool mvtZero = true;
            if (!EnumerableHelper.IsNullOrEmpty(listeMvtALettrer))
            {
                decimal soldeRetour;
                decimal solde;
                soldeRetour = 0;
                foreach (LigneConsultationMvtUIView mvt in listeMvtALettrer)
                {
                    // Base-currency amounts are used here, not foreign-currency ones. An empty or
                    // null list returns true.
                    solde = mvt.MontantDebit.GetValueOrDefault() - mvt.MontantCredit.GetValueOrDefault();
                    soldeRetour += solde;
                }

                if (ecritureEcart != null && !EnumerableHelper.IsNullOrEmpty(ecritureEcart.ListeMouvement))
                {
                    // Only the difference entry's lines posted to the account of the first
                    // movement are added. Its counterpart lines on other accounts would otherwise
                    // cancel the total out.
                    Guid compteIdLettrage = listeMvtALettrer[0].CompteId;
                    foreach (Mouvement mvtEcart in ecritureEcart.ListeMouvement)
                    {
                        // For example, lines totalling a debit of 10 are balanced by a difference
                        // line crediting 10 on the same account.
                        if (GuidHelper.IsEqual(mvtEcart.MvtInfosBase.CompteId, compteIdLettrage))
                        {
                            soldeRetour += mvtEcart.MvtInfosBase.MontantDebit.GetValueOrDefault() - mvtEcart.MvtInfosBase.MontantCredit.GetValueOrDefault();
                        }
                    }
                }

                if (soldeRetour != decimal.Zero)
                {
                    mvtZero = false;
                }
            }

            return mvtZero;
        }

        /// <summary>
        /// Controler Si Il Est Details D Ecarts Necessaire.
        /// </summary>
        /// <param name="listeMvtALettrer">liste des mouvement a lettrer.</param>
        /// <param name="deviseIdBase">identifiant de la devise de base.</param>
        /// <param name="nbDecimalesDeviseBase">Nb decimales devise de base.</param>
        /// <returns>est ce qu'il y a un ecart au CFC1.</returns>
        public static bool DeterminerEcartChangePartielNecessaire(List<LigneConsultationMvtUIView> listeMvtALettrer, string deviseIdBase, int nbDecimalesDeviseBase)
        {
            bool result = false;
            if (!EnumerableHelper.IsNullOrEmpty(listeMvtALettrer))
            {
                string devise = listeMvtALettrer[0].CodeDevise;
                bool deviseNonBase = !DevisesRules.EstDeviseBase(deviseIdBase, devise);
                bool mvtSaisiManuel = true;

                foreach (LigneConsultationMvtUIView mvt in listeMvtALettrer)
                {
                    if (mvt.Ecriture.ProvenanceEcriture != ProvenanceEcriture.Saisie)
                    {
                        mvtSaisiManuel = false;
                    }

                    // Once a line's currency differs from the first line's, the set is treated as
                    // mixed and the non-base flag stays false for the rest of the loop.
                    if (deviseNonBase && !string.Equals(mvt.CodeDevise, devise))
                    {
                        deviseNonBase = false;
                    }
                }

                // The amounts are compared only when every line shares one non-base currency, or
                // when every line was entered manually. Otherwise the result stays false.
                if (deviseNonBase || mvtSaisiManuel)
                {
                    decimal sommeCredit = 0m;
                    decimal sommeDebit = 0m;
                    decimal sommeDebitDevise = 0m;
                    decimal sommeCreditDevise = 0m;
                    foreach (LigneConsultationMvtUIView mvt in listeMvtALettrer)
                    {
                        if (mvt.MontantCredit.HasValue)
                        {
                            sommeCredit += mvt.MontantCredit.Value;
                        }

                        if (mvt.MontantDebit.HasValue)
                        {
                            sommeDebit += mvt.MontantDebit.Value;
                        }

                        if (mvt.MontantDebitDevise.HasValue)
                        {
                            sommeDebitDevise += mvt.MontantDebitDevise.Value;
                        }

                        if (mvt.MontantCreditDevise.HasValue)
                        {
                            sommeCreditDevise += mvt.MontantCreditDevise.Value;
                        }
                    }

                    // The implied rate of the foreign-currency amounts (debit over credit) is
                    // applied to the base credit and compared with the base debit. For example,
                    // 100 foreign debit, 100 foreign credit, 110 base credit and 108 base debit
                    // give 100 / 100 * 110 - 108 = 2. That is not zero after rounding to the base
                    // decimals, so a partial exchange difference is needed. A zero base credit
                    // or a zero foreign credit is guarded here.
                    if ((sommeCredit != decimal.Zero) && (sommeCreditDevise != decimal.Zero) && ((sommeDebitDevise / sommeCreditDevise * sommeCredit) - sommeDebit).ArrondirMontant(nbDecimalesDeviseBase) != decimal.Zero)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Construire le contexte de saisie d'écriture d'écart.
        /// </summary>
        /// <param name="listeMvtALettrerView">liste des mouvements a lettrer.</param>
        /// <param name="typeEcart">type d'écart de lettrage.</param>
        /// <param name="compteId">Identifiant du compte.</param>
        /// <param name="soldeRetour">la valeur du solde.</param>
        /// <param name="estEcartReglementGenereDepuisEcartChange">Ecart réglement généré depuis ecart de change.</param>
        /// <param name="estEcartChangeGenereDepuisLettragePartiel">Ecart de change généré depuis le lettrage partiel.</param>
        /// <returns>retourne le contexte.</returns>
        public static ContexteSaisieEcartLettrageUI ConstruireContexteSaisieEcritureEcart(List<LigneConsultationMvtUIView> listeMvtALettrerView, TypeEcartLettrage typeEcart, Guid compteId, out decimal soldeRetour, bool? estEcartReglementGenereDepuisEcartChange, bool? estEcartChangeGenereDepuisLettragePartiel)
        {
            var contexte = new ContexteSaisieEcartLettrageUI()
            {
                Key = Guid.NewGuid(),
            };

            decimal solde;
            soldeRetour = 0;
            DateTime? dateDerniereEcrirure = null;
            string noFactureEcriture = null;
            bool toutMemeNumeroFacture = true;
            List<MvtLettrage> listeMvtLettrage = new List<MvtLettrage>();

            contexte.EstEcartRgltGenereDepuisEcartChange = estEcartReglementGenereDepuisEcartChange;
            contexte.EstEcartChangeGenereDepuisLettragePartiel = estEcartChangeGenereDepuisLettragePartiel;
            contexte.TypeEcartLettrage = typeEcart;
            foreach (LigneConsultationMvtUIView mvt in listeMvtALettrerView)
            {
                // Every line must have a date, because the Value call throws otherwise. The latest
                // date is kept.
                if (!dateDerniereEcrirure.HasValue || dateDerniereEcrirure.IsLessThan(mvt.Date.Value))
                {
                    dateDerniereEcrirure = mvt.Date.Value;
                }

                if (!EnumerableHelper.IsNullOrEmpty(mvt.Ecriture.NoFacture))
                {
                    if (string.IsNullOrEmpty(noFactureEcriture))
                    {
                        noFactureEcriture = mvt.Ecriture.NoFacture;
                    }

                    // Only lines that carry an invoice number are compared. Lines without one do
                    // not break the uniformity. If no line has a number, NoFacture stays null
                    // instead of being empty.
                    if (toutMemeNumeroFacture && !noFactureEcriture.Equals(mvt.Ecriture.NoFacture))
                    {
                        toutMemeNumeroFacture = false;
                    }
                }

                // The balance is base debit minus base credit, and missing amounts count as zero.
                // The total is returned through soldeRetour.
                solde = mvt.MontantDebit.GetValueOrDefault() - mvt.MontantCredit.GetValueOrDefault();
                soldeRetour += solde;

                var mvtLettrage = new MvtLettrage
                {
                    Id = mvt.Id,
                    DatePiece = mvt.Date.GetValueOrDefault(),
                    DateModification = mvt.DateLettrage.GetValueOrDefault(),
                    Solde = solde,
                    Credit = mvt.MontantCredit,
                    Debit = mvt.MontantDebit,
                    CreditDevise = mvt.MontantCreditDevise,
                    DebitDevise = mvt.MontantDebitDevise,
                    DeviseId = mvt.CodeDevise,
                    TauxChange = mvt.TauxChange,
                    DateCreationEcriture = mvt.Ecriture.DateCreation,
                };
                listeMvtLettrage.Add(mvtLettrage);
                // Each line overwrites this value, so the last line's matching code is the one
                // kept.
                contexte.CodeLettrage = mvt.CodeLettrage;
            }

            contexte.ListeMvtLettrage = listeMvtLettrage;
            // The list must not be empty, or no date has been set and this throws.
            contexte.DateDerniereEcriture = dateDerniereEcrirure.Value;
            contexte.CompteId = compteId;

            if (toutMemeNumeroFacture)
            {
                contexte.NoFacture = noFactureEcriture;
            }
            else
            {
                contexte.NoFacture = string.Empty;
            }

            // A positive balance (more debit) is offset by a credit of the same size. For example,
            // a debit of 120 and a credit of 100 give 20, so Credit is 20. A zero or negative
            // balance fills Debit, which is 0 when the lines already balance.
            if (soldeRetour > decimal.Zero)
            {
                contexte.Credit = System.Math.Abs(soldeRetour);
            }
            else
            {
                contexte.Debit = System.Math.Abs(soldeRetour);
            }

            return contexte;
        }

        /// <summary>
        /// Méthode de construction du Dicitionnaire pour la vue.
        /// </summary>
        /// <param name="moduleLettrage">ModuleLettrage.</param>
        /// <returns>Dictionnaire de Valeurs.</returns>
        public static BusinessResult<Dictionary<string, string>> ConstruireDicoVueModule(ConsultationLettrageModule moduleLettrage)
        {
            BusinessResult<Dictionary<string, string>> res = new BusinessResult<Dictionary<string, string>>();
            res.Value = new Dictionary<string, string>();

            // The keys are the zone codes declared above. Each one must be added only once, since
            // Dictionary.Add throws on a duplicate key.
            res.Value.Add(ZoneSvgGestionRepriseLettrageCompte, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.CriteresLettrage.EstRepriseLettrageCompte));
            res.Value.Add(ZoneSvgCodeLettrageDebut, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.CriteresLettrage.CodeLettrageDebut));
            res.Value.Add(ZoneSvgDureeMaxParCompte, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.DureeAttenteParCompte));
            res.Value.Add(ZoneSvgGestionAvecConfirmation, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.EstConfirmationLettrage));
            res.Value.Add(ZoneSvgGestionTempsMaxParCompte, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.EstDureeAttenteParCompteActif));
            res.Value.Add(ZoneSvgMethodeParAffectation, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.EstMethodeParAffectationSelectionnee));
            res.Value.Add(ZoneSvgMethodeParMontant, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.EstMethodeParMontantSelectionnee));
            res.Value.Add(ZoneSvgMethodeParNumero, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.EstMethodeParNumeroSelectionnee));
            res.Value.Add(ZoneSvgMethodeParSolde, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.EstMethodeParSoldeSelectionnee));
            res.Value.Add(ZoneSvgGestionODEcart, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.CriteresLettrage.CriteresParNumero.EstGestionODEcart));
            res.Value.Add(ZoneSvgNombreMouvementsARapprocher, VueHelper.Serialiser(moduleLettrage.LettrageAutoUI.CriteresLettrage.CriteresParMontant.NombreMouvementsARappocher));
            res.Value.Add(ZoneSvgCycle, VueHelper.Serialiser(moduleLettrage.Filtres.FiltreLettrage.Cycle));
            res.Value.Add(ZoneSvgRechercheAnomalieLettrage, VueHelper.Serialiser(moduleLettrage.Filtres.EstRechercheAnomaliesDemandee));
            // The account situation is stored as its numeric value. It must be read back with the
            // numeric enum reader used when loading, so both sides stay paired.
            res.Value.Add(ZoneSvgTypeSituationCompte, VueHelper.Serialiser(moduleLettrage.Filtres.FiltreLettrage.SituationCompte.GetNumericValue()));

            return res;
        }

        /// <summary>
        /// Lire le dictionnaire de valeurs de la vue.
        /// </summary>
        /// <param name="moduleLettrage">Module Lettrage.</param>
        /// <param name="dictionnaireDonnees">Dictionnaire des valeurs.</param>
        public static void LireDicoVueModule(ConsultationLettrageModule moduleLettrage, Dictionary<string, string> dictionnaireDonnees)
        {
            // Onglet Méthode
            moduleLettrage.Entity.LettrageAutoUI.CriteresLettrage.EstRepriseLettrageCompte = VueHelper.ValeurFiltre(ZoneSvgGestionRepriseLettrageCompte, dictionnaireDonnees, true);
            // The fallback values here are the same as the defaults set by
            // InitialiserLettrageAutoUI, so a missing zone behaves like a new screen. The
            // exception is the matching method, which has no fallback.
            moduleLettrage.Entity.LettrageAutoUI.CriteresLettrage.CodeLettrageDebut = VueHelper.ValeurFiltre(ZoneSvgCodeLettrageDebut, dictionnaireDonnees, CodeLettrageRules.PremierCodeLettrageAuto);
            moduleLettrage.Entity.LettrageAutoUI.DureeAttenteParCompte = VueHelper.ValeurFiltre(ZoneSvgDureeMaxParCompte, dictionnaireDonnees, 5);
            moduleLettrage.Entity.LettrageAutoUI.EstConfirmationLettrage = VueHelper.ValeurFiltre(ZoneSvgGestionAvecConfirmation, dictionnaireDonnees, false);
            moduleLettrage.Entity.LettrageAutoUI.EstDureeAttenteParCompteActif = VueHelper.ValeurFiltre(ZoneSvgGestionTempsMaxParCompte, dictionnaireDonnees, true);

            // The method is cleared before the stored flags are OR'ed in, so the saved selection
            // replaces the current one instead of adding to it. With no flag saved, the result is
            // Aucun.
            moduleLettrage.Entity.LettrageAutoUI.MethodeLettrageSelectionnes = MethodeLettrage.Aucun;
            if (VueHelper.ValeurFiltre(ZoneSvgMethodeParNumero, dictionnaireDonnees, false))
            {
                moduleLettrage.Entity.LettrageAutoUI.MethodeLettrageSelectionnes |= MethodeLettrage.ParNumero;
            }

            if (VueHelper.ValeurFiltre(ZoneSvgMethodeParAffectation, dictionnaireDonnees, false))
            {
                moduleLettrage.Entity.LettrageAutoUI.MethodeLettrageSelectionnes |= MethodeLettrage.ParAffectation;
            }

            if (VueHelper.ValeurFiltre(ZoneSvgMethodeParMontant, dictionnaireDonnees, false))
            {
                moduleLettrage.Entity.LettrageAutoUI.MethodeLettrageSelectionnes |= MethodeLettrage.ParMontant;
            }

            if (VueHelper.ValeurFiltre(ZoneSvgMethodeParSolde, dictionnaireDonnees, false))
            {
                moduleLettrage.Entity.LettrageAutoUI.MethodeLettrageSelectionnes |= MethodeLettrage.ParSolde;
            }

            moduleLettrage.Entity.LettrageAutoUI.CriteresLettrage.CriteresParNumero.EstGestionODEcart = VueHelper.ValeurFiltre(ZoneSvgGestionODEcart, dictionnaireDonnees, false);
            moduleLettrage.Entity.LettrageAutoUI.CriteresLettrage.CriteresParMontant.NombreMouvementsARappocher = VueHelper.ValeurFiltre(ZoneSvgNombreMouvementsARapprocher, dictionnaireDonnees, 2);

            // Onglet Paramètres
            moduleLettrage.Filtres.Entity.FiltreLettrage.Cycle = VueHelper.ValeurFiltre(ZoneSvgCycle, dictionnaireDonnees, string.Empty);
            // Anomaly search defaults to on, and the cycle defaults to empty when nothing was
            // saved.
            moduleLettrage.Filtres.Entity.EstRechercheAnomaliesDemandee = VueHelper.ValeurFiltre(ZoneSvgRechercheAnomalieLettrage, dictionnaireDonnees, true);
            // A missing or unreadable situation falls back to all accounts.
            moduleLettrage.Filtres.Entity.FiltreLettrage.SituationCompte = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgTypeSituationCompte, dictionnaireDonnees, TypeSituationCompte.TousLesComptes);
        }
    }
}
