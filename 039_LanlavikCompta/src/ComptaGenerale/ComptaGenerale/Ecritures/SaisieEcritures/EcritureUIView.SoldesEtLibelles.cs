namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows;

    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Resources;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;

    #endregion //using directives

    public partial class EcritureUIView
    {
        #region Propriétés
        #region public

        /// <summary>
        /// Total Crédit de l'écriture
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUITotalPropertyDescriptor.DataTotalPropertyName + "." +
            MouvementUI.MontantCreditPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUITotalPropertyDescriptor.DataTotalPropertyName + "." +
            MouvementUI.MontantTVACreditPropertyName)]
        [DependOn(EcritureUI.ListeEcritureRecapTVAPropertyName + "." + ListUITotalPropertyDescriptor.DataTotalPropertyName + "." +
           EcritureRecapTVA.MvtUIPropertyName)]
        public decimal? TotalCredit
        {
            get
            {
                decimal? rs;

                // Le code doit être exécuté que si la liste n'est pas vide
                if (!this.VerifierDataTotal)
                {
                    // With no data total available, the total is null rather than zero. The *Str
                    // properties then display zero, formatted to the currency precision.
                    rs = null;
                }

                else
                {
                    rs = null;

                    // In a mixed fiscal/management entry the credit total is taken from
                    // TotalCreditFiscal alone, so the movement and recap VAT sums below are not
                    // added on top of it.
                    if (!EstEcritureMelangeFiscalMixteGestion)
                    {
                        rs = this.ListeMouvement.DataTotal.GetTotal(MouvementUIView.MontantCreditProperty.Name);
                        rs = DecimalHelper.Add(rs, this.ListeMouvement.DataTotal.GetTotal(MouvementUIView.MontantTVACreditProperty.Name));
                        
                        // Add lines recap TVA
                        if (VerifierDataTotalRecapTVA)
                        {
                            // Recap VAT lines add only their credit amount here, read through the
                            // MvtUI path of the recap list's DataTotal.
                            rs = DecimalHelper.Add(rs, this.ListeEcritureRecapTVA.DataTotal.GetTotal(EcritureRecapTVAView.MvtUIProperty.Name + "." + MouvementUIView.MontantCreditProperty.Name));
                        }
                    }
                    else
                    {
                        // TotalCreditFiscal est toujours calculé en credit fiscal
                        rs = TotalCreditFiscal;                  
                    }

                    // On arrondit toujours le solde final en debit et credit
                    rs = rs.ArrondirMontant(this.PrecisionDevise);

                    //On active de rajouter des données complémentaire lors du total crédit en utilisant le pattern tempale method
                    rs = this.EcritureStrategieBase.EvaluationComplementaireTotalCredit(rs, this.UpdatingEntity);
                }

                return rs;
            }
        }

        /// <summary>
        /// Propriété correspondante à l'affichage du total Debit sur l'écriture
        /// </summary>
        [DependOn("TotalDebit")]
        [DependOn("PrecisionDevise")]
        public string TotalDebitStr
        {
            get
            {
                return this.TotalDebit.HasValue
                    ? this.TotalDebit.Value.ToStringMontantFormate(this.PrecisionDevise)
                    : decimal.Zero.ToStringMontantFormate(this.PrecisionDevise);
            }
        }

        /// <summary>
        /// Propriété correspondante à l'affichage du total Credit sur l'écriture
        /// </summary>
        [DependOn("TotalCredit")]
        [DependOn("PrecisionDevise")]
        public string TotalCreditStr
        {
            get
            {
                return this.TotalCredit.HasValue
                    ? this.TotalCredit.Value.ToStringMontantFormate(this.PrecisionDevise)
                    : decimal.Zero.ToStringMontantFormate(this.PrecisionDevise);
            }
        }

        /// <summary>
        /// Propriété correspondante à l'affichage du total crédit gestion sur l'écriture
        /// </summary>
        public string TotalCreditGestionStr
        {
            get
            {
                string rs = null;

                if (this.EstEcritureMelangeFiscalMixteGestion)
                {
                    rs =
                      this.TotalCreditGestion.HasValue
                      ? ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TotalCreditGestion", CultureInfo.CurrentUICulture, this.TotalCreditGestion.Value.ToStringMontantFormate(this.PrecisionDevise))
                      : ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TotalCreditGestion", CultureInfo.CurrentUICulture, decimal.Zero.ToStringMontantFormate(this.PrecisionDevise));
                }

                return rs;
            }
        }

        /// <summary>
        /// Propriété correspondante à l'affichage du total débit gestion sur l'écriture
        /// </summary>
        public string TotalDebitGestionStr
        {
            get
            {
                string rs = null;

                if (EstEcritureMelangeFiscalMixteGestion)
                {
                    rs =
                      this.TotalDebitGestion.HasValue
                      ? ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TotalDebitGestion", CultureInfo.CurrentUICulture, this.TotalDebitGestion.Value.ToStringMontantFormate(this.PrecisionDevise))
                      : ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TotalDebitGestion", CultureInfo.CurrentUICulture, decimal.Zero.ToStringMontantFormate(this.PrecisionDevise));
                }

                return rs;
            }
        }

        /// <summary>
        /// Solde de l'écriture sous forme de texte en valeur absolue (ne contient pas le signe)
        /// </summary>
        [DependOn("TotalCredit")]
        [DependOn("TotalDebit")]
        [DependOn("PrecisionDevise")]
        public string SoldeEcritureAffiche
        {
            get
            {
                return EcritureRules.DonnerSoldeMontant(TotalDebit, TotalCredit, PrecisionDevise);
            }
        }

        /// <summary>
        /// Total restant à saisir en valeur absolue. S'il y a une valeur, c'est que l'écriture est débitrice ou créditrice.
        /// ATTENTION : il faut prendre le soin de ne pas mettre cette propriété en dépendance avec le type du champs caché CompteContrepartie (sinon, en clôture par exemple, il n'y a pas d'ecart)
        /// </summary>
        [DependOn("SoldeEcritureAffiche")]
        [DependOn(EcritureUI.MontantDebitPropertyName)]
        [DependOn(EcritureUI.MontantCreditPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]
        [DependOn(EcritureUI.ListeEcritureRecapTVAPropertyName + "." + ListUITotalPropertyDescriptor.DataTotalPropertyName + "." +
            EcritureRecapTVA.MvtUIPropertyName)]
        public string TotalRestantASaisir
        {
            get
            {
                // With no counterpart account, an empty string is returned, which means nothing is
                // left to enter. This only covers counterpart-account entries.
                if (!GuidHelper.IsNullOrEmpty(this.CompteContrepartieId))
                {
                    decimal totalDebitEcritureHorsContrepartie;
                    decimal totalCreditEcritureHorsContrepartie;
                    this.CalculerTotauxEcritureExcluantMouvementCompteContrepartie(this.CompteContrepartieId, out totalDebitEcritureHorsContrepartie, out totalCreditEcritureHorsContrepartie);

                    // The totals exclude the counterpart lines, so the header MontantDebit and
                    // MontantCredit entered for the counterpart are compared with the other lines.
                    // For example, other lines with debit 120 and credit 0 leave 120 to balance.
                    return EcritureRules.DonnerTotalRestantASaisir(totalDebitEcritureHorsContrepartie, totalCreditEcritureHorsContrepartie, this.MontantDebit, this.MontantCredit, this.PrecisionDevise);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Represente le Solde de l'écriture, Solde Positif ou Négatif egal <TotalRestantASaisir> x (-1)
        /// cela permet de déterminer la provision.
        /// </summary>
        public decimal SoldeEcriture
        {
            get
            { 
                // In modification state the totals are rebuilt line by line from the movements,
                // not taken from the grid's DataTotal, so they reflect the current edits.
                // Otherwise the rounded TotalDebit and TotalCredit are used.
                if (this.EcritureStrategieBase.DonnerEtatEcriture(this) == Enumerations.EtatEcriture.EnModification)
                {
                    decimal totalDebitEcriture;
                    decimal totalCreditEcriture;
                    CalculerTotauxEcriture(out totalDebitEcriture, out totalCreditEcriture);

                    // This overload takes no precision, unlike the one used for
                    // SoldeEcritureAffiche.
                    return EcritureRules.DonnerSoldeMontant(totalDebitEcriture, totalCreditEcriture);
                } 

                return EcritureRules.DonnerSoldeMontant(this.TotalDebit, this.TotalCredit);   
            }
        }

        /// <summary>
        /// Retourne le type de solde (débiteur, créditeur) de l'écriture en cours.
        /// </summary>
        public Enumerations.TypeSolde TypeSoldeEcriture
        {
            get
            {
                // The same split between modification state and other states as in SoldeEcriture,
                // so the sign and the balance type come from the same totals.
                if (this.EcritureStrategieBase.DonnerEtatEcriture(this) == Enumerations.EtatEcriture.EnModification)
                {
                    decimal totalDebitEcriture;
                    decimal totalCreditEcriture;
                    CalculerTotauxEcriture(out totalDebitEcriture, out totalCreditEcriture);

                    return EcritureRules.DonnerTypeSolde(totalDebitEcriture, totalCreditEcriture);
                }

                return EcritureRules.DonnerTypeSolde(this.TotalDebit, this.TotalCredit);
            }
        }

        /// <summary>
        /// Calcul le total débit et total crédit de l'écriture en prenant en compte les mouvements TVA et les mouvements ecritures recapitulatives.
        /// </summary>
        /// <param name="totalDebit">Le total débit (sortie).</param>
        /// <param name="totalCredit">Le total crédit (sortie).</param>
        private void CalculerTotauxEcriture(out decimal totalDebit, out decimal totalCredit)
        {
            // The outputs start at zero, so an empty movement list gives a balanced zero result
            // and never a null one.
            totalDebit = (decimal) 0.0;
            totalCredit = (decimal) 0.0;

            //Calcul du total des mouvements
            foreach (MouvementUIView mvt in this.ListeMouvement)
            {
                AjouterMontantAuxTotaux(mvt, ref totalDebit, ref totalCredit);
            }

            //Calcul du total des ecritures recapitulatives
            if (!this.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                foreach (EcritureRecapTVAView ecritureRecap in this.ListeEcritureRecapTVA)
                {
                    AjouterMontantAuxTotaux(ecritureRecap.MvtUI, ref totalDebit, ref totalCredit);
                }
            }
        }


        /// <summary>
        /// Calcul le total débit et total crédit de l'écriture en prenant en compte les mouvements TVA, 
        /// les mouvements ecritures recapitulatives et en excluant les mouvements portant le compte de contrepartie (provision en saisie)
        /// </summary>
        /// <param name="totalDebit">total débit de l'écriture (sortie)</param>
        /// <param name="totalCredit">total crédit de l'écriture (sortie)</param>
        private void CalculerTotauxEcritureExcluantMouvementCompteContrepartie(Guid? compteContrepartieId, out decimal totalDebit, out decimal totalCredit)
        {
            // When the counterpart id is null or empty, both outputs stay zero and no line is read
            // at all.
            totalDebit = (decimal) 0.0;
            totalCredit = (decimal) 0.0;

            if (!GuidHelper.IsNullOrEmpty(compteContrepartieId))
            {
            //On calcul le total des mouvements 
            //en excluant les mouvements ayant le compte contrepartie.
            foreach (MouvementUIView mvt in this.ListeMouvement)
            {
                    // Movements booked on the counterpart account are left out, so the amount
                    // still to enter reflects only the other lines; recap VAT lines are always
                    // counted, whatever their account.
                    if (!Object.Equals(mvt.CompteId, compteContrepartieId))
                    {
                AjouterMontantAuxTotaux(mvt, ref totalDebit, ref totalCredit);
            }
                }

                //On calcul aussi le total des écritures récapitulatives (TVA ou provision).
                //Calcul du total des ecritures recapitulatives
                if (!this.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                foreach (EcritureRecapTVAView ecritureRecap in this.ListeEcritureRecapTVA)
                {
                        AjouterMontantAuxTotaux(ecritureRecap.MvtUI, ref totalDebit, ref totalCredit);
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute au total débit et au total crédit les montants du mouvement.
        /// </summary>
        /// <param name="mouvementUI">Le mouvement à traiter</param>
        /// <param name="totalDebit">le total débit en cours</param>
        /// <param name="totalCredit">le total crédit en cours</param>
        private static void AjouterMontantAuxTotaux(MouvementUIView mouvementUI, ref decimal totalDebit, ref decimal totalCredit)
        {
            // A null movement, such as a recap line with no MvtUI, adds nothing to either total.
            if (mouvementUI != null)
            {
                // A movement feeds only one side: when MontantDebit has a value, MontantCredit is
                // ignored even if it is also set. For example, debit 100 and credit 30 on one line
                // add 100 to the debit total and nothing to the credit total.
                if (mouvementUI.MontantDebit.HasValue)
                {
                    totalDebit += mouvementUI.MontantDebit.Value;
                }
                else if (mouvementUI.MontantCredit.HasValue)
                {
                    totalCredit += mouvementUI.MontantCredit.Value;
                }

                // The VAT amounts follow the same rule as the base amounts, independently of them,
                // so a line can add its base amount to debit and its VAT amount to credit.
                if (mouvementUI.MontantTVADebit.HasValue)
                {
                    totalDebit += mouvementUI.MontantTVADebit.Value;
                }
                else if (mouvementUI.MontantTVACredit.HasValue)
                {
                    totalCredit += mouvementUI.MontantTVACredit.Value;
                }
            }
        }


        /// <summary>
        /// Droits sur les valeurs de l'onglet Compte contrepartie.
        /// </summary>
        /// <remarks>Les droits donnés à l'utilisateur doivent prendre en compte les droits sur le compte contrepartie mais aussi sur le mois courant</remarks>
        [DependOn(EcritureUI.CompteContrepartieIdPropertyName)]
        [DependOn(EcritureUI.ProvenanceEcriturePropertyName)]
        [DependOn(EcritureUI.JournalIdPropertyName)]
        public Lanlavik.Rights.RightType InfosCompteContrepartieRightType
        {
            get
            {
                // When the rights result fails its check, the tab falls back to NoAccess and is
                // never left editable.
                BusinessResult<RightType> br = EcritureStrategieBase.DonnerDroitInfosCompteContrepartie(this.CompteContrepartieId,
                    this.ProvenanceEcriture, this.DossierId, this.ExerciceId, this.JournalId);
                if (CheckBusinessResult(br))
                {
                    return br.Value;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Droits sur les valeurs mensuelles de l'onglet compte contrepartie.
        /// </summary>
        /// <remarks>Les droits donnés à l'utilisateur doivent prendre en compte les droits sur le compte contrepartie mais aussi sur le mois courant</remarks>
        [DependOn(EcritureUI.CompteContrepartieIdPropertyName)]
        [DependOn(EcritureUI.ProvenanceEcriturePropertyName)]
        [DependOn(EcritureUI.JournalIdPropertyName)]
        public Lanlavik.Rights.RightType InfosCompteContrepartieMensuelRightType
        {
            get 
            {
                // Same fallback as the other counterpart rights: a failed result gives NoAccess.
                BusinessResult<RightType> br = EcritureStrategieBase.DonnerDroitInfosCompteContrepartieMensuel(this.CompteContrepartieId,
                    this.ProvenanceEcriture, this.DossierId, this.ExerciceId, this.JournalId);
                if (CheckBusinessResult(br))
                {
                    return br.Value;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Numero du compte de contrepartie dans le cas des écritures monocompte.
        /// </summary>
        [DependOn(EcritureUI.CompteContrepartieIdPropertyName)]
        public String NumeroCompteContrepartieInfos
        {
            get
            {
                // A failed lookup shows an empty account number, not an error text.
                BusinessResult<string> br = EcritureStrategieBase.DonnerNumeroCompteContrepartie(this.DossierId, this.ExerciceId, this.CompteContrepartieId);
                if (CheckBusinessResult(br))
                {
                    return br.Value;
                }
                return string.Empty;
            }
        }

        /// <summary>
        ///  Libellé du compte de contrepartie dans le cas des écritures monocompte.
        /// </summary>
        [DependOn(EcritureUI.CompteContrepartieIdPropertyName)]
        public string LibelleCompteContrepartieInfos
        {
            get
            {
                BusinessResult<string> br = EcritureStrategieBase.DonnerLibelleCompteContrepartie(this.DossierId, this.ExerciceId, this.CompteContrepartieId);
                if (CheckBusinessResult(br))
                {
                    return br.Value;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Droit associé à la case montant dans le cadre des écritures monocompte.
        /// </summary>
        [DependOn(EcritureUI.CompteContrepartieIdPropertyName)]
        [DependOn(EcritureUI.JournalIdPropertyName)]
        [DependOn(EcritureUI.ProvenanceEcriturePropertyName)]
        public RightType MontantContrepartieCelluleRightType
        {
            get
            {
                BusinessResult<RightType> br = EcritureStrategieBase.DonnerDroitsMontantContrepartieCellule(this.DossierId, this.ExerciceId,
                    this.JournalId, this.ProvenanceEcriture, this.CompteContrepartieId);
                // br.Value is returned whether or not the check passed.
                this.CheckBusinessResult(br);
                return br.Value;
            }
        }

        /// <summary>
        /// Droit sur la date de piece dans le cas ou elle n'est pas celle qui porte la saisie en cours.
        /// </summary>
        [DependOn(EcritureUI.JournalIdPropertyName)]
        [DependOn(EcritureUI.DatePiecePropertyName)]
        public RightType CelluleAutreQueJournalOuDatePieceRightType
        {
            get
            {
                RightType cellRightType = RightType.ReadOnly;

                // Other cells open only once both a journal and a piece date exist; each missing
                // value keeps them in NoUpdate.
                if (!GuidHelper.IsNullOrEmpty(this.JournalId))
                {
                    if (this.DatePiece.HasValue)
                    {
                        cellRightType = RightType.Update;
                    }
                }
                return cellRightType;
            }
        }

        /// <summary>
        /// Droit sur le champs date de pièce.
        /// </summary>
        [DependOn(EcritureUI.JournalIdPropertyName)]
        public RightType CelluleDatePieceRightType
        {
            get
            {
                RightType cellRightType = RightType.ReadOnly;

                // The piece date becomes editable as soon as a journal is chosen.
                if (!GuidHelper.IsNullOrEmpty(this.JournalId))
                {
                        cellRightType = RightType.Update;
                }
                return cellRightType;
            }
        }

        /// <summary>
        /// Indique si le second mouvement du releve bancaire est affecte sur le compte releve bancaire.
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]
        public RightType CelluleAutreQueCompteReleveBancaireRightType
        {
            get
            {
                RightType cellRightType = RightType.ReadOnly;
                
                // The other bank-statement cells unlock only once the first movement carries an
                // account.
                if (this.InfosReleveBancaire.PremierMouvement != null && !GuidHelper.IsNullOrEmpty(this.InfosReleveBancaire.PremierMouvement.CompteId))
                {
                        cellRightType = RightType.Update;
                }
                return cellRightType;
            }
        }
        #region surcharge du code généré pour gestion spécifique des infos releve bancaire

        /// <summary>
        /// Propriété permettant de gérer les droits d'accés au champs haut de page Montant HT.
        /// </summary>
        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn("CelluleAutreQueCompteReleveBancaireRightType")]
        public RightType MontantHTReleveBancaireRightType
        {
            get
            {
                // The stricter of the breakdown-based right and the first-movement account right
                // wins. A null InfosReleveBancaire forces NoAccess.
                return RightTypeHelper.GetMoreRestritive(
                    this.InfosReleveBancaire == null
                        ? RightType.Hidden
                        : this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(RightType.Update, RightType.Hidden),
                        this.CelluleAutreQueCompteReleveBancaireRightType);
        }
        }

        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "."+ ListUI.CurrentItemPropertyName
            + ".CodeTVARightType")]
        public RightType CodeTVAReleveBancaireRightType
        {
            get
            {
                var rightType = RightType.Hidden;

                // Without statement info or a first movement the VAT code field is NoAccess;
                // otherwise the first movement's own right is passed through the breakdown rule.
                if ((this.InfosReleveBancaire != null) &&
                    (this.InfosReleveBancaire.PremierMouvement != null))
                {
                    rightType = this.InfosReleveBancaire.PremierMouvement.CodeTVARightType;

                    return this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(rightType, RightType.Hidden);
                }

                return rightType;
            }
        }

        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "."+ ListUI.CurrentItemPropertyName
            + ".TauxTVARightType")]
        public RightType TauxTVAReleveBancaireRightType
        {
            get
            {
                var rightType = RightType.Hidden;

                if ((this.InfosReleveBancaire != null) &&
                    (this.InfosReleveBancaire.PremierMouvement != null))
                {
                    rightType = this.InfosReleveBancaire.PremierMouvement.TauxTVARightType;

                    return this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(rightType, RightType.Hidden);
        }

                return rightType;
            }
        }

        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "."+ ListUI.CurrentItemPropertyName
            + ".MontantsTVAMvtCelluleRightType")]
        public RightType MontantTVAReleveBancaireRightType
        {
            get
            {
                var rightType = RightType.Hidden;

                if ((this.InfosReleveBancaire != null) &&
                    (this.InfosReleveBancaire.PremierMouvement != null))
                {
                    rightType = this.InfosReleveBancaire.PremierMouvement.MontantsTVAMvtCelluleRightType;

                    return this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(rightType, RightType.Hidden);
                }

                return rightType;
            }
        }

        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "."+ ListUI.CurrentItemPropertyName
            + ".Date1MvtCelluleRightType")]
        public RightType Date1ReleveBancaireRightType
        {
            get
            {
                RightType rightType = RightType.Hidden;

                // The date and quantity rights come from the current grid row, not the first
                // movement, so they change with CurrentPosition. With no current row the starting
                // right is NoAccess.
                if ((this.ListeMouvement != null) && (this.ListeMouvement.CurrentItem != null))
                    rightType = this.ListeMouvement.CurrentItem.Date1MvtCelluleRightType;
                
                // InfosReleveBancaire is dereferenced here without the null check used by the VAT
                // rights above.
                return this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(rightType, RightType.Hidden);
            }
        }

        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "."+ ListUI.CurrentItemPropertyName
            + ".Date2MvtCelluleRightType")]
        public RightType Date2ReleveBancaireRightType
        {
            get
            {
                RightType rightType = RightType.Hidden;

                if ((this.ListeMouvement != null) && (this.ListeMouvement.CurrentItem != null))
                    rightType = this.ListeMouvement.CurrentItem.Date2MvtCelluleRightType;
                
                return this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(rightType, RightType.Hidden);
            }
        }

        [DependOn(EcritureUI.InfosReleveBancairePropertyName + "." + EcriUiInfosReleveBancairePropertyDescriptor.EstVentileePropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "."+ ListUI.CurrentItemPropertyName
            + ".Quantite1MvtCelluleRightType")]
        public RightType Quantite1ReleveBancaireRightType
        {
            get
            {
                RightType rightType = RightType.Hidden;

                if ((this.ListeMouvement != null) && (this.ListeMouvement.CurrentItem != null))
                    rightType = this.ListeMouvement.CurrentItem.Quantite1MvtCelluleRightType;
                
                return this.InfosReleveBancaire.DonnerRightTypeSuivantVentilation(rightType, RightType.Hidden);
            }
        }
        #endregion

        /// <summary>
        /// Libellé de la ligne du mouvement courant.        
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]        
        public string MouvementLibelleMontantCredit
        {
            get
            {
                string result = EcritureUIView.MvtLibelleMontantCreditDefaut;

                // Assisted labels replace the default only when the assisted-entry right is
                // NoUpdate. Otherwise, or when no parameter matches or its label is empty, the
                // default grid label stays.
                if (this.SaisieAssisteeRightType == RightType.ReadOnly)
                {
                    BusinessResult<AgregatParamCompte> br = DonnerAgregatParamCompteSuivantRacine();

                    if (CheckBusinessResult(br) && br.Value != null && !string.IsNullOrEmpty(br.Value.LibelleCredit))
                    {
                        return br.Value.LibelleCredit;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Libelle "Numero" par défaut de la grille
        /// </summary>
        public static string MvtLibelleNumeroDefaut
        {
            get
            {
                return _mvtLibelleNumeroDefaut;
            }
        }

        /// <summary>
        /// Libelle "Crédit" par défaut des lignes de mouvement en saisie assistée.
        /// </summary>
        public static string MvtLibelleMontantCreditDefaut
        {
            get
            {
                return _mvtLibelleMontantCreditDefaut;
            }
        }

        /// <summary>
        /// Renvoi le paramètre en cours résultant de la saisie assisté concernant le compte en cours de saisie au niveau des mouvements.
        /// </summary>
        /// <returns>Le paramètre sélectionné</returns>
        private BusinessResult<AgregatParamCompte> DonnerAgregatParamCompteSuivantRacine()
        {
            BusinessResult<AgregatParamCompte> br = new BusinessResult<AgregatParamCompte>();
            BusinessResult<List<AgregatParamCompte>> brListeAgregatParamCompte = this.ParamSaisieAssisteeDataProvider.ObtientListeAgregatParamCompte(this.DossierId);

            // Messages from the parameter fetch are merged even when no parameter is picked, so
            // callers see any failure through CheckBusinessResult.
            br.Merge(brListeAgregatParamCompte);
            // Vérification du résultat de la récupération de la saisie assistée
            if (brListeAgregatParamCompte.IsSuccess && brListeAgregatParamCompte.Value != null && brListeAgregatParamCompte.Value.Count > 0 &&
                !GuidHelper.IsNullOrEmpty(this.DossierId) && !GuidHelper.IsNullOrEmpty(this.ExerciceId) &&
                this.ListeMouvement != null && this.ListeMouvement.CurrentItem != null && !GuidHelper.IsNullOrEmpty(this.ListeMouvement.CurrentItem.CompteId))
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> brCompte = ((IObjectProvider)Module).InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description).ChargerCompteParId(this.DossierId, this.ExerciceId, this.ListeMouvement.CurrentItem.CompteId);
                br.Merge(brCompte);
                
                if (brCompte.IsSuccess && brCompte.Value != null && brCompte.Value.CompteInfosBase != null)
                {
                    // The list is scanned from the end, so among several roots matching the
                    // account number, the last one in the list wins. For example, with roots "4"
                    // then "401", account "401000" picks "401".
                    int iCpt = brListeAgregatParamCompte.Value.Count - 1;
                    while (iCpt >= 0)
                    {
                        // The prefix test ignores case and uses the current culture.
                        if (brCompte.Value.CompteInfosBase.Compte.StartsWith(brListeAgregatParamCompte.Value[iCpt].RacineCompte, StringComparison.CurrentCultureIgnoreCase))
                        {
                            br.Value = brListeAgregatParamCompte.Value[iCpt];
                            return br;
                        }
                        iCpt--;
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Libellé de la ligne du mouvement courant.
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]
        public string MouvementLibelleMontantDebit
        {
            get
            {
                string result = EcritureUIView.MvtLibelleMontantDebitDefaut;

                if (this.SaisieAssisteeRightType == RightType.ReadOnly)
                {
                    BusinessResult<AgregatParamCompte> br = DonnerAgregatParamCompteSuivantRacine();

                    if (CheckBusinessResult(br) && br.Value != null && !string.IsNullOrEmpty(br.Value.LibelleDebit))
                    {
                        return br.Value.LibelleDebit;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Libelle "Debit" par défaut de la grille
        /// </summary>
        public static string MvtLibelleMontantDebitDefaut
        {
            get
            {
                return _mvtLibelleMontantDebitDefaut;
            }
        }

        /// <summary>
        /// Libellé de la ligne du mouvement TVA courant.        
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]

        public string MouvementLibelleMontantTVADebit
        {
            get
            {
                string result = EcritureUIView.MvtLibelleMontantTVADebitDefaut;

                if (this.SaisieAssisteeRightType == RightType.ReadOnly)
                {
                    // In assisted mode the VAT label wraps the assisted debit label in the
                    // TVAAssistee resource, so it follows whichever parameter matched for the
                    // current account.
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TVAAssistee", CultureInfo.CurrentUICulture, this.MouvementLibelleMontantDebit);
                }

                return result;
            }
        }

        /// <summary>
        /// Libelle "TVA Débit" par défaut de la grille
        /// </summary>
        public static string MvtLibelleMontantTVADebitDefaut
        {
            get
            {
                return _mvtLibelleMontantDebitTVADefaut;
            }
        }        
        /// <summary>
        /// Libellé de la ligne du mouvement courant.        
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]
        public string MouvementLibelleMontantTVACredit
        {
            get
            {
                string result = EcritureUIView.MvtLibelleMontantTVACreditDefaut;

                if (this.SaisieAssisteeRightType == RightType.ReadOnly)
                {
                    // Mirrors the VAT debit label, built on the assisted credit label.
                    return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TVAAssistee", CultureInfo.CurrentUICulture, this.MouvementLibelleMontantCredit);
                }

                return result;
            }
        }

        /// <summary>
        /// Libelle "TVA Crédit" par défaut de la grille
        /// </summary>
        public static string MvtLibelleMontantTVACreditDefaut
        {
            get
            {
                return _mvtLibelleMontantCreditTVADefaut;
            }
        }

        /// <summary>
        /// Commentaire de la saisie assistée
        /// </summary>
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentPositionPropertyName)]
        [DependOn(EcritureUI.ListeMouvementPropertyName + "." + ListUI.CurrentItemPropertyName + "." + MouvementUI.CompteIdPropertyName)]
        public string CommentaireSaisieAssistee
        {
            get
            {
                // Without assisted entry, or when no comment is configured, the comment area is
                // empty.
                if (this.SaisieAssisteeRightType == RightType.ReadOnly)
                {
                    BusinessResult<AgregatParamCompte> br = DonnerAgregatParamCompteSuivantRacine();

                    if (CheckBusinessResult(br) && br.Value != null && !string.IsNullOrEmpty(br.Value.CommentaireBasEcran))
                    {
                        return br.Value.CommentaireBasEcran;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Droit sur la saisie assistée.
        /// </summary>
        public RightType SaisieAssisteeRightType
        {
            get
            {
                // br.Value is returned even when the check fails.
                BusinessResult<RightType> br = EcritureStrategieBase.DonnerDroitSaisieAssiste();
                CheckBusinessResult(br);
                return br.Value;
            }
        }

        /// <summary>
        /// Indique si la validation de ligne devrait enchaîner sur la ligne suivante en cas de saisie automatique de la contrepartie.
        /// </summary>
        public bool ValidationAutoDesactivee 
        {
             get { return GetValue(ValidationAutoDesactiveeProperty); } 
             set { SetValue(ValidationAutoDesactiveeProperty, value); }
        }

        /// <summary>
        /// Référence vers la strategie de l'écriture en cours
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.EcritureStrategieBase EcritureStrategieBase
        {
            get
            {
                // The strategy is resolved from the module on every access, not cached, so each
                // read gets whatever instance the module provides at that moment.
                return ((IObjectProvider)Module).InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.EcritureStrategieBase>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.EcritureStrategieBase.StrategieBaseDescription);
            }
        }

        /// <summary>
        /// Référence vers la strategie du mouvement en cours
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.MouvementStrategieBase MouvementStrategieBase
        {
            get
            {
                return ((IObjectProvider)Module).InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.MouvementStrategieBase>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.MouvementStrategieBase.StrategieBaseDescription);
            }
        }

        /// <summary>
        /// Référence vers la strategie des focus en cours
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.FocusStrategieBase FocusStrategieBase
        {
            get
            {
                return ((IObjectProvider)Module).InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.FocusStrategieBase>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.FocusStrategieBase.StrategieBaseDescription);
            }
        }

        /// <summary>
        /// lien vers le dataprovider du paramètre de saisie assisté
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider ParamSaisieAssisteeDataProvider
        {
            get
            {
                return ((IObjectProvider)Module).InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider.Description);
            }
        }
        #endregion
        #endregion //Propriétés
    }
}
