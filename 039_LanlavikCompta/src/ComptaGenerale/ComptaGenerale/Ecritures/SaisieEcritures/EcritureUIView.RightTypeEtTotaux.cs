using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;
using System;
using System.Globalization;
using System.Windows.Media;
using ComptesEnumerations = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Vue sur les données d'une écriture
    /// </summary>
    public partial class EcritureUIView : EntityViewBase<EcritureUI>
    {
        #region Methodes

        /// <summary>
        /// retourne le mouvementUI précedent l'index donné
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public MouvementUI RecupererMouvementPrecedent(int index)
        {
            MouvementUI precedent = null;
            // Index 0, or a negative index such as -1 from IndexOf when the view is not in the
            // list, has no previous line and returns null.
            if (index > 0 && ListeMouvement != null)
            {
                // Items of ListeMouvement are expected to be EditableAdapterBase<MouvementUI>.
                // Another item type makes the as-cast null, and .Entity then throws.
                precedent = (ListeMouvement[index - 1] as EditableAdapterBase<MouvementUI>).Entity;
            }
            return precedent;
        }

        public Int32? DonnerJourMvtPrecedent(MouvementUIView mouvementUIView)
        {
            // A view not found in the list gives index -1, which leads to null here and no
            // previous day.
            MouvementUI precedent = RecupererMouvementPrecedent((ListeMouvement as ListViewBase<MouvementUIView>).IndexOf(mouvementUIView));
            Int32? jourMvtPrecedent = null;
            if (precedent != null)
            {
                jourMvtPrecedent = precedent.Jour;
            }
            return jourMvtPrecedent;
        }
        #endregion Methodes

        #region ClassBindingMaster
        [DependOn("ListeMouvement.Count")]
        public MouvementUIView MouvementReleve
        {
            get
            {
                // Only a single-line entry is treated as a bank statement line. With zero or
                // several lines this is null.
                if (ListeMouvement != null && ListeMouvement.Count == 1)
                {
                    return ListeMouvement[0];
                }
                return null;
            }
        }

        public Guid? ModeleLieId
        {
            get { return GetValue<Guid?>(ModeleLieIdProperty); }
            set { SetValue(ModeleLieIdProperty, value); }
        }

        public bool EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTaux
        {
            get { return GetValue<bool>(EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTauxProperty); }
            set { SetValue(EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTauxProperty, value); }
        }

        public bool SupprimerColMtTVA
        {
            get { return GetValue<bool>(SupprimerColMtTVAProperty); }
            set { SetValue(SupprimerColMtTVAProperty, value); }
        }

        public Enumerations.SensMontant? SensContrepartie
        {
            get { return GetValue<Enumerations.SensMontant?>(SensContrepartieProperty); }
            set { SetValue(SensContrepartieProperty, value); }
        }

        #endregion ClassBindingMaster

        #region RightType

        [DependOn("ListeMouvement.CurrentPosition")]
        public RightType EcheanceMouvementRightType
        {
            get
            {
                // The due-date right is recomputed when the current line changes.
                // CheckBusinessResult is called before Value is read, so a failed result is not
                // used as a right.
                BusinessResult<RightType> droits = EcritureStrategieBase.DonnerDroitAffichageEcheanceMvt(EcritureStrategieBase.DonnerEtatEcriture(this), this.UpdatingEntity);
                CheckBusinessResult(droits);
                return droits.Value;
            }
        }

        /// <summary>
        /// Gets/sets le rightType de la colonne 'montant TVA'
        /// </summary>
        [DependOn("SupprimerColMtTVA")]
        public RightType MontantTVAMvtColonneRightType
        {
            get
            {
                RightType retour = RightType.Hidden;
                // Without a module, or with a module that is not ISaisieEcrituresModule, the VAT
                // amount column stays Denied.
                if (Module != null)
                {
                    ISaisieEcrituresModule module = Module as ISaisieEcrituresModule;
                    if (module != null)
                    {
                        // on s'apprete à saisir donc on doit evaluer les droits
                        // on passe en paramètre le fait qu'on doive cacher ou non la colonne montant TVA
                        retour = module.DonneRightTypeMvtTVA(EcritureStrategieBase.DonnerEtatEcriture(this), SupprimerColMtTVA);
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Droit total des dates d'imputation en tête de colonne
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        [DependOn("ListeMouvement.CurrentItem.Date1")]
        public RightType Date1MouvementRightType
        {
            get
            {
                return DeterminerTypeAutreDonneeRightType(ComptesEnumerations.TypeAutreDonneeCpt.Date1);
            }
        }

        /// <summary>
        /// Droit total des dates d'imputation en tête de colonne
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        [DependOn("ListeMouvement.CurrentItem.Date2")]
        public RightType Date2MouvementRightType
        {
            get
            {
                return DeterminerTypeAutreDonneeRightType(ComptesEnumerations.TypeAutreDonneeCpt.Date2);
            }
        }

        /// <summary>
        ///Droit total des quantités première en tête de colonne
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        [DependOn("ListeMouvement.CurrentItem.Quantite1")]
        public RightType Qte1MouvementRightType
        {
            get
            {
                return DeterminerTypeAutreDonneeRightType(ComptesEnumerations.TypeAutreDonneeCpt.Quantite1);
            }
        }

        /// <summary>
        ///Droit total des quantités deuxième en tête de colonne
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        [DependOn("ListeMouvement.CurrentItem.Quantite2")]
        public RightType Qte2MouvementRightType
        {
            get
            {
                return DeterminerTypeAutreDonneeRightType(ComptesEnumerations.TypeAutreDonneeCpt.Quantite2);
            }
        }

        // IW 49061 : L'affichage de la colonne du n° de pièce est conditionné par le paramétrage comptable
        /// <summary>
        ///Droit total du n° de pièce en tête de colonne
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        [DependOn("ListeMouvement.CurrentItem.Numero")]
        public RightType NumeroMouvementRightType
        {
            get
            {
                return DeterminerTypeAutreDonneeRightType(ComptesEnumerations.TypeAutreDonneeCpt.Numero);
            }
        }


        [DependOn("InfosReleveBancaire.EstVentilee")]
        public RightType MouvementReleveBancaireRightType
        {
            // EstVentilee is read with .Value, so InfosReleveBancaire and its EstVentilee value
            // must be set whenever this is bound.
            get { return InfosReleveBancaire.EstVentilee.Value.VisibilityToRightType(); }
        }

        /// <summary>
        /// Gets le rightType d'une colonne extracompta
        /// Le booléen (pas le rightType pour le moment) est mis en session afin d'éviter de se retaper tous les détails d'un mouvement.
        /// La session est "nettoyée" à chaque fois que l'on fait un AddNew, cf. la méthode Init
        /// Si l'un des paramètres dont dépend la méthode DonnerDroitsColonneExtraCompta changent alors la session doit être "nettoyée"
        /// </summary>
        /// <param name="donnee">le type de colonne dont on recherche le droit</param>
        /// <returns>le rightType de la colonne</returns>
        private RightType DeterminerTypeAutreDonneeRightType(ComptesEnumerations.TypeAutreDonneeCpt donnee)
        {
            // on initialise la valeur par défaut
            RightType retour = RightType.Hidden;
            // Without a module no right is computed and nothing is cached, so the column is
            // Denied.
            if (Module != null)
            {
                // on test si la valeur n'est pas déjà en mémoire sinon on calcul
                if (affichageColonneExtraCompta.ContainsKey(donnee))
                {
                    retour = RightType.Update;
                }
                else
                {
                    // on doit calculer le rightType
                    Guid? compteId = null;
                    String numero = String.Empty;

                    // on récupère le guid si c'est possible
                    if (ListeMouvement != null && ListeMouvement.CurrentItem != null)
                    {
                        compteId = ListeMouvement.CurrentItem.CompteId;
                        numero = ListeMouvement.CurrentItem.Numero;
                    }

                    // The right depends on the entry state plus the current line's account and
                    // piece number. With no current line, compteId stays null and numero stays
                    // empty.
                    BusinessResult<RightType> droits = EcritureStrategieBase.DonnerDroitsColonneExtraCompta(UpdatingEntity, donnee,
                        EcritureStrategieBase.DonnerEtatEcriture(this), compteId, numero);
                    CheckBusinessResult(droits);
                    retour = droits.Value;
                    // Caching only on Granted means one line whose account enables the column
                    // keeps it visible for the whole entry. Other lines' accounts are not
                    // consulted again.
                    if (retour == RightType.Update)
                    {
                        // Date1, Date2, NumeroPiece, Quantite1 and Quantite2 are cached. Any other
                        // TypeAutreDonneeCpt value falls through the switch uncached and is
                        // evaluated on each read.
                        switch (donnee)
                        {
                            // tous les cas sauf CodeTVA
                            case ComptesEnumerations.TypeAutreDonneeCpt.Date1:
                                affichageColonneExtraCompta.Add(donnee, true);
                                break;
                            case ComptesEnumerations.TypeAutreDonneeCpt.Date2:
                                affichageColonneExtraCompta.Add(donnee, true);
                                break;
                            case ComptesEnumerations.TypeAutreDonneeCpt.Numero:
                                affichageColonneExtraCompta.Add(donnee, true);
                                break;
                            case ComptesEnumerations.TypeAutreDonneeCpt.Quantite1:
                                affichageColonneExtraCompta.Add(donnee, true);
                                break;
                            case ComptesEnumerations.TypeAutreDonneeCpt.Quantite2:
                                affichageColonneExtraCompta.Add(donnee, true);
                                break;
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Gets le rightType de la colonne CodeTVA
        /// </summary>
        [DependOn("JournalId")]
        [DependOn("ListeMouvement.Count")]
        public RightType CodeTVARightType
        {
            get
            {
                return DonneDroitTypeCodeTVA();
            }
        }

        /// <summary>
        /// Donne le type du droit applicable sur la colonne code TVA pour l'écriture courante
        /// </summary>
        /// <returns></returns>
        private RightType DonneDroitTypeCodeTVA()
        {
            RightType retour = RightType.Hidden;
            if (Module != null)
            {
                ISaisieEcrituresModule module = Module as ISaisieEcrituresModule;
                if (module != null)
                {
                    // The module decides from the whole view, which is why this depends on the
                    // journal and the line count.
                    retour = module.DonneRightTypeCodeTVA(this);
                }
            }
            return retour;
        }

        /// <summary>
        /// Gets le rightType de la colonne Taux TVA
        /// <remarks>Le droit sur cette colonne est indépendante de celle du sens TVA/HT</remarks>
        /// </summary>
        [DependOn("CodeTVARightType")]
        public RightType TauxTVARightType
        {
            get
            {
                // par défaut
                RightType retour = CodeTVARightType;
                return retour;
            }
        }

        #endregion RightType

        #region Titre Colonne

        /// <summary>
        /// Nom (libellé) du dernier journal utilisé
        /// </summary>
        [DependOn("JournalId")]
        public string JournalLibelle
        {
            get
            {
                // With no journal the strategy is not called and the heading is blank.
                if (JournalId.IsNullOrEmpty())
                {
                    return string.Empty;
                }
                BusinessResult<string> libelle = EcritureStrategieBase.MajLibelleJournal(DossierId, ExerciceId, JournalId);
                CheckBusinessResult(libelle);
                return libelle.Value;
            }
        }

        /// <summary>
        /// Libelle de la date 1 du compte sur lequel on travail
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        public string MouvementLibelleDate1
        {
            get
            {
                string publicUIMouvementDate1 = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.Date1", CultureInfo.CurrentUICulture);
                // The localised default heading is kept unless dossier, exercice and the current
                // line's account are all known and the account provides a non-empty label.
                if (!DossierId.IsNullOrEmpty() && !ExerciceId.IsNullOrEmpty() && ListeMouvement != null && ListeMouvement.CurrentItem != null && !ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty())
                {
                    BusinessResult<string> resultat = MouvementStrategieBase.ChargerLibelleDate(DossierId, ExerciceId, ListeMouvement.CurrentItem.CompteId, ComptesEnumerations.TypeAutreDonneeCpt.Date1);
                    CheckBusinessResult(resultat);
                    // An empty label from the account settings falls back to the default heading
                    // instead of blanking the column title.
                    if (!resultat.Value.IsNullOrEmpty())
                    {
                        publicUIMouvementDate1 = resultat.Value;
                    }
                }

                return publicUIMouvementDate1;
            }
        }

        /// <summary>
        /// Libelle de la date 2 du compte sur lequel on travail
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        public string MouvementLibelleDate2
        {
            get
            {
                string publicUIMouvementDate2 = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.Date2", CultureInfo.CurrentUICulture);
                if (!DossierId.IsNullOrEmpty() && !ExerciceId.IsNullOrEmpty() && ListeMouvement != null && ListeMouvement.CurrentItem != null && !ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty())
                {
                    BusinessResult<string> resultat = MouvementStrategieBase.ChargerLibelleDate(DossierId, ExerciceId, ListeMouvement.CurrentItem.CompteId, ComptesEnumerations.TypeAutreDonneeCpt.Date2);
                    CheckBusinessResult(resultat);
                    if (!resultat.Value.IsNullOrEmpty())
                    {
                        publicUIMouvementDate2 = resultat.Value;
                    }
                }

                return publicUIMouvementDate2;
            }
        }

        /// <summary>
        /// Libelle de la quantite 1 du compte sur lequel on travail
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        public string MouvementQuantite1
        {
            get
            {
                string mouvQuantite1 = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.Qte1", CultureInfo.CurrentUICulture);
                if (!DossierId.IsNullOrEmpty() && !ExerciceId.IsNullOrEmpty() && ListeMouvement != null && ListeMouvement.CurrentItem != null && !ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty())
                {
                    // Same fallback rule as the date headings, using the quantity label of the
                    // account.
                    BusinessResult<string> resultat = MouvementStrategieBase.ChargerLibelleQuantite(DossierId, ExerciceId, ListeMouvement.CurrentItem.CompteId, ComptesEnumerations.TypeAutreDonneeCpt.Quantite1); ;
                    CheckBusinessResult(resultat);
                    if (!resultat.Value.IsNullOrEmpty())
                    {
                        mouvQuantite1 = resultat.Value;
                    }
                }

                return mouvQuantite1;
            }
        }

        /// <summary>
        /// Libelle de la quantite 2 du compte sur lequel on travail
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        public string MouvementQuantite2
        {
            get
            {
                string libelleQte2 = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.Qte2", CultureInfo.CurrentUICulture);
                if (!DossierId.IsNullOrEmpty() && !ExerciceId.IsNullOrEmpty() && ListeMouvement != null && ListeMouvement.CurrentItem != null && !ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty())
                {
                    BusinessResult<string> resultat = MouvementStrategieBase.ChargerLibelleQuantite(DossierId, ExerciceId, ListeMouvement.CurrentItem.CompteId, ComptesEnumerations.TypeAutreDonneeCpt.Quantite2);
                    CheckBusinessResult(resultat);
                    if (!resultat.Value.IsNullOrEmpty())
                    {
                        libelleQte2 = resultat.Value;
                    }
                }

                return libelleQte2;
            }
        }

        /// <summary>
        /// Libelle du numero du compte sur lequel on travail
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        public string MouvementNumero
        {
            get
            {
                string nPiece = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.Numero", CultureInfo.CurrentUICulture);
                if (!DossierId.IsNullOrEmpty() && !ExerciceId.IsNullOrEmpty() && ListeMouvement != null && ListeMouvement.CurrentItem != null && !ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty())
                {
                    // The piece number label comes from the account alone, with no
                    // TypeAutreDonneeCpt argument.
                    BusinessResult<string> resultat = MouvementStrategieBase.ChargerLibelleNumero(DossierId, ExerciceId, ListeMouvement.CurrentItem.CompteId);
                    CheckBusinessResult(resultat);
                    if (!resultat.Value.IsNullOrEmpty())
                    {
                        nPiece = resultat.Value;
                    }
                }

                return nPiece;
            }
        }

        public RightType MouvementLibelleRightType
        {
            get { return GetValue<RightType>(MouvementLibelleRightTypeProperty); }
            set { SetValue(MouvementLibelleRightTypeProperty, value); }
        }

        [DependOn("JournalId")]
        public SolidColorBrush JournalCouleur
        {
            get
            {
                if (Module != null)
                {
                    // The journal colour is fetched even when JournalId is empty. The strategy
                    // result decides the colour.
                    BusinessResult<SolidColorBrush> couleur = EcritureStrategieBase.DonnerCouleurCodeJournal(DossierId, ExerciceId, JournalId);
                    CheckBusinessResult(couleur);
                    return couleur.Value;
                }
                else
                {
                    // si pas trouvé on renvoi une brush noire classique
                    var brush = ExtendedColors.Black;
                    // The colour is forced to black explicitly on the ExtendedColors.Black
                    // instance before it is returned.
                    brush.Color = Colors.Black;
                    return brush;
                }
            }
        }

        #endregion Titre Colonne

        #region Totaux
        /// <summary>
        /// Vérifier si les données sont prêtes pour le calcule les totaux de Ecriture récapitulative TVA
        /// </summary>
        private bool VerifierDataTotalRecapTVA
        {
            get
            {
                // IsNotNullOrEmpty is checked first, so DataTotal is never read on a null or empty
                // recap list.
                return ListeEcritureRecapTVA.IsNotNullOrEmpty() && ListeEcritureRecapTVA.HasDataTotal && ListeEcritureRecapTVA.DataTotal.IsInitialized;
            }
        }

        /// <summary>
        /// Vérifier si les données sont prêtes pour le calcule les totaux
        /// </summary>
        private bool VerifierDataTotal
        {
            get
            {
                // The recap VAT list may be absent or empty. Otherwise its totals must be
                // initialised as well, so the debit total never mixes a ready movement total with
                // an unready recap total.
                return ListeMouvement.HasDataTotal && ListeMouvement.DataTotal.IsInitialized &&
                    (ListeEcritureRecapTVA.IsNullOrEmpty() ||
                    (ListeEcritureRecapTVA.HasDataTotal && ListeEcritureRecapTVA.DataTotal.IsInitialized));
            }
        }

        /// <summary>
        /// Total Débit des montants Mouvements (Comptabilité générale + Comptabilité fiscale)
        /// </summary>
        [DependOn("ListeMouvement.DataTotal.MontantDebit")]
        [DependOn("ListeMouvement.DataTotal.MontantTVADebit")]
        [DependOn("ListeEcritureRecapTVA.DataTotal.MvtUI")]
        public decimal? TotalDebit
        {
            get
            {                
                // Vérifier si les données sont prêtes pour le calcule les totaux
                if (!VerifierDataTotal)
                {
                    return null;
                }

                decimal? total = null;

                // ne pas sommer ce qui provient d'une écriture mixte FG+MG
                if (!EstEcritureMelangeFiscalMixteGestion)
                {
                    // Totaliser le montant de Débit et les Montant de TVA Débit de Mouvements
                    total = ListeMouvement.DataTotal.GetTotal(MouvementUIView.MontantDebitProperty.Name)
                        .Add(ListeMouvement.DataTotal.GetTotal(MouvementUIView.MontantTVADebitProperty.Name));

                    // SI DataTotal de la liste des Ecriture récapitulatives TVA est prêt
                    if (VerifierDataTotalRecapTVA)
                    {
                        // Totaliser le montant de Débit des Mouvements de Ecriture récapitulative TVA
                        total = total.Add(ListeEcritureRecapTVA.DataTotal.GetTotal(EcritureRecapTVAView.MvtUIProperty.Name + "." + MouvementUIView.MontantDebitProperty.Name));
                    }
                }
                else
                {
                    // TotalDebitFiscal sums MontantDebit only, with no MontantTVADebit and no
                    // recap VAT. It is null when no fiscal line has a debit, and the rounding
                    // below then keeps it null.
                    total = TotalDebitFiscal;
                }                              

                // arrondir le montant                
                total = total.ArrondirMontant(PrecisionDevise);
                return EcritureStrategieBase.EvaluationComplementaireTotalDebit(total, this.UpdatingEntity);
            }
        }

        /// <summary>
        /// True as soon as both a Principale and an Alternative line have been seen, and the loop
        /// stops there. Internes lines count toward neither flag, and an empty or null list gives
        /// false.
        /// </summary>
        private bool EstEcritureMelangeFiscalMixteGestion
        {
            get
            {
                bool contientBrouillardFiscaleSaisie = false;
                bool contientBrouillardGestionSaisie = false;
                if (ListeMouvement.IsNotNullOrEmpty())
                {
                    foreach (MouvementUIView mvt in ListeMouvement)
                    {
                        if (mvt.ClasseEcriture == Enumerations.ClasseEcriture.Principale)
                        {
                            contientBrouillardFiscaleSaisie = true;
                        }
                        else if (mvt.ClasseEcriture == Enumerations.ClasseEcriture.Alternative)
                        {
                            contientBrouillardGestionSaisie = true;
                        }
                        if (contientBrouillardFiscaleSaisie && contientBrouillardGestionSaisie)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        private decimal? TotalDebitFiscal
        {
            get
            {
                decimal totalDebitFiscal = 0M;
                bool contientBrouillardFiscaleSaisie = false;
                if (ListeMouvement.IsNotNullOrEmpty())
                {
                    foreach (MouvementUIView mvt in ListeMouvement)
                    {
                        // Internes lines belong to both ledgers, so they are added here and again
                        // in the Gestion totals. For example, Principale 100 plus Internes 50
                        // gives a fiscal debit of 150, and Alternative 30 plus the same Internes
                        // 50 gives a management debit of 80.
                        if (mvt.ClasseEcriture == Enumerations.ClasseEcriture.Principale
                            || mvt.ClasseEcriture == Enumerations.ClasseEcriture.Internes)
                        {
                            // Lines with no debit amount are skipped and do not set the flag. A
                            // ledger with only credit lines therefore yields null here, not 0.
                            if (mvt.MontantDebit.HasValue)
                            {
                                contientBrouillardFiscaleSaisie = true;
                                totalDebitFiscal += mvt.MontantDebit.Value;
                            }
                        }
                    }
                }

                // Null rather than 0 tells "no line in this ledger" apart from a real zero total.
                if (contientBrouillardFiscaleSaisie)
                {
                    return totalDebitFiscal;
                }
                else
                {
                    return null;
                }
            }
        }

        private decimal? TotalDebitGestion
        {
            get
            {
                decimal totalDebitGestion = 0M;
                bool contientBrouillardGestionSaisie = false;
                if (ListeMouvement.IsNotNullOrEmpty())
                {
                    foreach (MouvementUIView mvt in ListeMouvement)
                    {
                        // Alternative plus Internes lines make up the management ledger, mirroring
                        // the fiscal rule.
                        if (mvt.ClasseEcriture == Enumerations.ClasseEcriture.Alternative
                            || mvt.ClasseEcriture == Enumerations.ClasseEcriture.Internes)
                        {
                            if (mvt.MontantDebit.HasValue)
                            {
                                contientBrouillardGestionSaisie = true;
                                totalDebitGestion += mvt.MontantDebit.Value;
                            }
                        }
                    }
                }

                if (contientBrouillardGestionSaisie)
                {
                    return totalDebitGestion;
                }
                else
                {
                    return null;
                }
            }
        }

        private decimal? TotalCreditFiscal
        {
            get
            {
                decimal totalCreditFiscal = 0M;
                bool contientBrouillardFiscaleSaisie = false;
                if (ListeMouvement.IsNotNullOrEmpty())
                {
                    foreach (MouvementUIView mvt in ListeMouvement)
                    {
                        // Credit counterpart of the fiscal debit total, with the same classes and
                        // the same null-when-none rule.
                        if (mvt.ClasseEcriture == Enumerations.ClasseEcriture.Principale
                            || mvt.ClasseEcriture == Enumerations.ClasseEcriture.Internes)
                        {
                            if (mvt.MontantCredit.HasValue)
                            {
                                contientBrouillardFiscaleSaisie = true;
                                totalCreditFiscal += mvt.MontantCredit.Value;
                            }
                        }
                    }
                }

                if (contientBrouillardFiscaleSaisie)
                {
                    return totalCreditFiscal;
                }
                else
                {
                    return null;
                }
            }
        }

        private decimal? TotalCreditGestion
        {
            get
            {
                decimal totalCreditGestion = 0M;
                bool contientBrouillardGestionSaisie = false;
                if (ListeMouvement.IsNotNullOrEmpty())
                {
                    foreach (MouvementUIView mvt in ListeMouvement)
                    {
                        // Credit counterpart of the management debit total, with the same classes
                        // and the same null-when-none rule.
                        if (mvt.ClasseEcriture == Enumerations.ClasseEcriture.Alternative
                            || mvt.ClasseEcriture == Enumerations.ClasseEcriture.Internes)
                        {
                            if (mvt.MontantCredit.HasValue)
                            {
                                contientBrouillardGestionSaisie = true;
                                totalCreditGestion += mvt.MontantCredit.Value;
                            }
                        }
                    }
                }

                if (contientBrouillardGestionSaisie)
                {
                    return totalCreditGestion;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Total "Montant" de la colonne récapitulative des taux TVA
        /// </summary>
        [DependOn("ListeEcritureRecapTVA.DataTotal.MvtUI")]
        [DependOn("PrecisionDevise")]
        [DependOn("SensContrepartie")]
        public string TotalRecapTVA
        {
            get
            {
                // Si le "sensContrePartie" n'est pas null et DataTotal de Ecriture récapitulaive TVA est prêt
                if (SensContrepartie != null && VerifierDataTotalRecapTVA)
                {
                    // Totaliser le montant de Débit, Crédit de liste des Ecriture récapitulaive TVA
                    decimal? totalDebit = ListeEcritureRecapTVA.DataTotal.GetTotal(EcritureRecapTVAView.MvtUIProperty.Name + "." + MouvementUIView.MontantDebitProperty.Name);
                    decimal? totalCredit = ListeEcritureRecapTVA.DataTotal.GetTotal(EcritureRecapTVAView.MvtUIProperty.Name + "." + MouvementUIView.MontantCreditProperty.Name);

                    // Si le sens est Avoir
                    decimal? total;

                    // The sign follows the counterpart direction. With Avoir, debit 20 and credit
                    // 120 give 100; in the other direction the same figures give -80.
                    if (SensContrepartie.Value == Enumerations.SensMontant.Credit)
                    {
                        // Rendre le total = TotalCredit - TotalDebit
                        total = totalCredit.Subtract(totalDebit);
                    }
                    else
                    {
                        // Rendre le total = TotalDebit - TotalCredit
                        total = totalDebit.Subtract(totalCredit);
                    }

                    // si le total != null, l'arrondir la somme et le convertir en string sous la forme de chaine attendue
                    // sinon la valeur par défaut en string sous la forme de chaine attendue.
                    if(total != null)
                    {
                        return total.Value.ArrondirMontant(this.PrecisionDevise).ToStringMontantFormate(this.PrecisionDevise);
                    }
                    else
                    {
                        return ValeurParDefautMontant;
                    }
                    
                }
                else
                {
                    // Sinon, la valeur par défaut en string sous la forme de chaine attendue
                    return ValeurParDefautMontant;
                }
            }
        }

        /// <summary>
        /// Valeur par défaut pour la contrôle des Totaux
        /// <remark>
        /// IW 57705 : ajout de propriété
        ///</remark>
        /// </summary>
        private string ValeurParDefautMontant
        {
            get
            {
                // Zero formatted with the currency precision, so the default matches the width and
                // decimals of real totals.
                string valeur = 0M.ToStringMontantFormate(this.PrecisionDevise);
                return valeur;
            }
        }

        #endregion Totaux
    }
}
