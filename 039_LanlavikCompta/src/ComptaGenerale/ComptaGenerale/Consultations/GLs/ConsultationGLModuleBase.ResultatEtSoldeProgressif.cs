namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.Performances;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;

    /// <summary>Définit un module de consultation du grand-livre.</summary>
    public abstract partial class ConsultationGLModuleBase : ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGL.ConsultationGLUIView, FiltreConsultationMvt, FiltreConsultationMvtView>, IContexteInitialiseur<ContexteInformationGL>, ISelectionPeriodeTravail, ICtrlCommentaire
    {
        /// <summary>Returns filtre with Dossier and Dates
        /// reinitialized depending on selected period and active exercise.
        /// It calls too VueModule.DonnerFiltreParDefaut and CompleterFiltreConsultationDefaut to get
        /// the user parametred filters.</summary>
        /// <param name="filtres">Contains selected user filters.</param>
        /// <returns>Returns requested filter.</returns>
        protected FiltreConsultationMvt ObtenirFiltreConsultationDefaut(FiltreConsultationMvt filtres)
        {
            filtres.DossierId = this.DossierId;
            BusinessResult<List<PeriodeTravail>> resultatPeriodeTravail = this.PeriodeTravailDataProvider.ChargerListePeriodeTravail(this.DossierId);
            if (this.CheckBusinessResult(resultatPeriodeTravail))
            {
                if (resultatPeriodeTravail.Value != null && resultatPeriodeTravail.Value.HasElement())
                {
                    PeriodeTravail periodeCourante = resultatPeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P);
                    // An empty PeriodeId on the current working period means the whole exercise. A
                    // set one means a situation period within it.
                    if (periodeCourante.PeriodeId.IsNullOrEmpty())
                    {
                        // Exercice en cours
                        filtres.PeriodeSituationId = default;
                        // DateDebut and DateFin must both have values for an exercise-wide working
                        // period, or .Value throws.
                        filtres.DateDebut = periodeCourante.DateDebut.Value;
                        filtres.DateFin = periodeCourante.DateFin.Value;
                    }
                    else
                    {
                        // Période en cours
                        filtres.PeriodeSituationId = periodeCourante.PeriodeId;
                        BusinessResult<Periode> periodeCouranteRes = this.PeriodeDataProvider.ChargerPeriodeParId(this.DossierId, periodeCourante.PeriodeId.Value);
                        if (this.CheckBusinessResult(periodeCouranteRes) && periodeCouranteRes.Value != null)
                        {
                            // For a period, the range runs from the start of its exercise to the
                            // end of the period. If a load fails, the corresponding date stays as
                            // it was.
                            filtres.DateFin = periodeCouranteRes.Value.DtFin;

                            BusinessResult<Exercice> exerciceRes = this.ExerciceDataProvider.ChargerExercice(this.DossierId, periodeCouranteRes.Value.ExerciceId);
                            if (this.CheckBusinessResult(exerciceRes) && exerciceRes.Value != null)
                            {
                                filtres.DateDebut = exerciceRes.Value.DtDeb;
                            }
                        }
                    }
                }
                else
                {
                    // Exercice en cours par défaut
                    BusinessResult<PeriodeTravail> ptParDefaut = Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this, this.DossierId);
                    if (this.CheckBusinessResult(ptParDefaut) && ptParDefaut.Value != null)
                    {
                        filtres.DateDebut = ptParDefaut.Value.DateDebut.Value;
                        filtres.DateFin = ptParDefaut.Value.DateFin.Value;
                    }
                }
            }

            Dictionary<string, string> dicoFiltres = null;
            // Under remoting the saved user filters are skipped, and an empty dictionary is passed
            // instead.
            if (!ApplicationBase.IsRemoting)
            {
                dicoFiltres = this.VueModule.DonnerFiltreParDefaut();
            }

            if (dicoFiltres == null)
            {
                dicoFiltres = new Dictionary<string, string>();
            }

            // User defaults are applied after the dates, so they may override them. The header
            // label is built from the final filter.
            this.CompleterFiltreConsultationDefaut(filtres, dicoFiltres);
            this.LibelleEnteteFiltres = this.ObtenirLblEnteteFiltrePrincipal(filtres);
            return filtres;
        }

        /// <summary>Appel le service de consultation pour charger le résultat correspondant aux filtres.</summary>
        /// <param name="donneesGL">Le modèle d'affichage du grand-livre.</param>
        /// <param name="filtre">Les filtres saisies par l'utilisateur.</param>
        /// <param name="listePeriodeTravail">la liste des périodes de travail définies dans le dossier.</param>
        /// <param name="typeChargement">Déclenche le chargement des commentaires du compte si égal à CommentairesCurrentItem.</param>
        protected void ChargerResultatConsultation(ConsultationGLUI donneesGL, FiltreConsultationMvt filtre, List<PeriodeTravail> listePeriodeTravail, TypeChargementConsultationMvt typeChargement)
        {
            // Pending loads are cleared before the new filter is built, so results from an earlier
            // account do not mix in.
            this._resultatGLDataProvider.SupprimerTousLesChargement();
            FiltresConsultationResultatGL filtreConsultation = this.DonnerFiltreResultatConsultation(filtre, listePeriodeTravail);

            // No account selected: nothing is loaded, and the previous prior balance and comments
            // stay as they were.
            if (filtreConsultation == null)
            {
                return;
            }

            // This must run before ExerciceP is read, since the filter's ExerciceP is taken from
            // the provider just below.
            this._resultatGLDataProvider.DetectionRechargementExercice(filtreConsultation);
            this._resultatGLDataProvider.ChargerInfosCompteAsync(filtreConsultation);

            Stopwatch mesureConsultationGLWatch = null;

            if (Performance.Default.Modules.MesurerGL.Value)
            {
                mesureConsultationGLWatch = new Stopwatch();
                mesureConsultationGLWatch.Start();
            }

            IConsultationMvtStreamingService serviceConsultation = ServiceProviderHelper<IConsultationMvtStreamingService>.Instance;
            // ExerciceP is copied onto the filter before the service call that uses it.
            filtreConsultation.ExerciceP = this._resultatGLDataProvider.ExerciceP;
            // The complement owns the response stream, so the comments must be deserialized inside
            // this using block before disposal.
            using (ConsultationMvtGLComplement complementGL = serviceConsultation.ChargerConsultationComplementGL(filtreConsultation))
            {
                if (Performance.Default.Modules.MesurerGL.Value)
                {
                    // This check repeats the setting test because the stopwatch is null when
                    // measuring is off.
                    PerformanceHelper.StopperChronoEtDispatcherAffichageResultatMesure("ChargerConsultationComplementGL", mesureConsultationGLWatch);
                }

                if (this.CheckBusinessResult(complementGL.Br))
                {
                    // Affectation du solde antérieur.
                    this._soldeAnterieur = CloneableManager.DeepCopy(complementGL.SoldeAnterieur);
                    if (typeChargement == TypeChargementConsultationMvt.CommentairesCurrentItem)
                    {
                        // Affectation d'un commentaire
                        DataContractSerializer commentaireCompteSerializer = new DataContractSerializer(typeof(List<CompteCommentairePeriode>));
                        // The stream is read as a DataContract list of period comments. This
                        // happens only for the comment load type, otherwise the stream is left
                        // unread.
                        donneesGL.CommentairesCompte.ListeCommentaire = (List<CompteCommentairePeriode>)commentaireCompteSerializer.ReadObject(complementGL.Stream);
                        this._listeCommentaireCompte = donneesGL.CommentairesCompte.ListeCommentaire;
                    }
                }
            }
        }

        /// <summary>Sélectionne le mouvement disposant de l'identifiant passé en argument.</summary>
        /// <param name="idMouvement">L'identifiant unique du mouvement souhaité.</param>
        private void SelectionnerIdMouvement(Guid? idMouvement)
        {
            if (idMouvement.HasValue)
            {
                if (this.CurrentItem.ListeMvt != null && this.CurrentItem.ListeMvt.Count > 0)
                {
                    foreach (LigneConsultationMvtUIView ligneMvt in this.CurrentItem.ListeMvt)
                    {
                        // The first line with the matching id becomes current. An unknown id or an
                        // empty list leaves the selection unchanged.
                        if (ligneMvt.Id.Equals(idMouvement.Value))
                        {
                            this.CurrentItem.ListeMvt.MoveCurrentTo(ligneMvt);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Initialises the root entity for consultation results</summary>
        /// <returns>Returns result description.</returns>
        private static ConsultationGLUI InitialiserEntiteRacine()
        {
            return new ConsultationGLUI
            {
                Key = Guid.NewGuid(),
                ParamAffichage = ConsultationMvtUIRules.ObtenirParametrageVisuelParDefaut(),
                ListeMvt = new List<LigneConsultationMvtUI>(),
                CommentairesCompte = ConsultationGLUIRules.CreeCommentairesCompteUI(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise), ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
            };
        }

        private void InitialiserCommentaires()
        {
            // Charger les Commentaires
            this.CurrentItem.CommentairesCompte.EstModale = false;
            this.CurrentItem.CommentairesCompte.EstAffCmtClient = this._commentairesEstAffCmtClient;
            this.CurrentItem.CommentairesCompte.EstMultiSelection = false;
            this.CurrentItem.CommentairesCompte.EstMontantVisible = this._commentairesEstMontantVisible;
            // SetValueWithoutEdit assigns these values without starting an edit on the view.
            this.CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.CompteIdProperty, this.CompteId);
            this.CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.PeriodeIdProperty, this.PeriodeId);
            // A missing exercise id is stored as Guid.Empty.
            this.CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.ExerciceIdProperty, this.IdentifiantExerciceP ?? Guid.Empty);
            this.CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.ListeCommentaireProperty, this._listeCommentaireCompte);
        }

        /// <summary>Réinitialise l'entité CommentairesCompte.</summary>
        private void ReinitialiserEntiteCommentaireCompte()
        {
            if (this.CurrentEntity.CommentairesCompte == null)
            {
                return;
            }

            this.CurrentEntity.CommentairesCompte.ExerciceId = Guid.Empty;
            this.CurrentEntity.CommentairesCompte.CompteId = Guid.Empty;
            this.CurrentEntity.CommentairesCompte.EstAssocieIsarevise = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
            this.CurrentEntity.CommentairesCompte.EstModifiable = false;
            this.CurrentEntity.CommentairesCompte.EstPrest = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire;
            this.CurrentEntity.CommentairesCompte.EtatVisaSuperviseur = default;
            // The comments are copied aside before the list is cleared, so InitialiserCommentaires
            // can restore them. If the list is empty, the earlier saved list is kept.
            if (!this.CurrentEntity.CommentairesCompte.ListeCommentaire.IsNullOrEmpty())
            {
                this._listeCommentaireCompte = new List<CompteCommentairePeriode>();
                this._listeCommentaireCompte.AddRange(this.CurrentEntity.CommentairesCompte.ListeCommentaire);
                this.CurrentEntity.CommentairesCompte.ListeCommentaire.Clear();
            }

            this.CurrentEntity.CommentairesCompte.PeriodeId = Guid.Empty;
            this.CurrentEntity.CommentairesCompte.Solde = default;
        }

        /// <summary>Retourne la valeur du solde progréssif initiale pour la consultation des grands livres et comptes courants.</summary>
        /// <param name="estActifRepriseSoldeAnterieur">Booléen indiquant si le filtre de la reprise des soldes est actif..</param>
        /// <returns>Retourne la valeur du solde progréssif initiale.</returns>
        private decimal ValeurSoldeProgressifInitiale(bool estActifRepriseSoldeAnterieur)
        {
            if (estActifRepriseSoldeAnterieur && this._soldeAnterieur != null)
            {
                // A class other than fiscal or management leaves the base at zero, though the
                // analytic part may still be added.
                decimal soldeAnterieur = default;
                switch (this.SelectionClasseEcriture)
                {
                    case ClasseEcriture.Fiscale:
                        soldeAnterieur = this._soldeAnterieur.SoldeFiscal;
                        break;
                    case ClasseEcriture.Gestion:
                        soldeAnterieur = this._soldeAnterieur.SoldeGestion;
                        break;
                }

                if (this.InclusionAnalytique)
                {
                    // With analytic inclusion, the analytic balance is added on top. Example:
                    // fiscal 200 plus analytic 15 gives 215.
                    soldeAnterieur += this._soldeAnterieur.SoldeAnalytique;
                }

                return soldeAnterieur;
            }

            return decimal.Zero;
        }

        /// <summary>Retourne un booléen indiquant si le compte sélectionné est dans l'intervalle Bilan.</summary>
        /// <returns>Retourne un booléen indiquant si le compte sélectionné est dans l'intervalle Bilan.</returns>
        private bool EstDansIntervalleCompteBilan()
        {
            // Starts at true, so when the interval list fails to load or is empty the account is
            // treated as inside, and the prior balance is carried over.
            bool estDansIntervalle = true;
            List<short> listeTypeIntervalle = new List<short>();
            // Interval type codes 7 and 8 are the ones checked against the account.
            listeTypeIntervalle.Add(7);
            listeTypeIntervalle.Add(8);
            BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> listeIntevalle = this.IntervallesDataProvider.ListeCodeVersIntervalle(null, this.DossierId, listeTypeIntervalle);
            if (this.CheckBusinessResult(listeIntevalle) && listeIntevalle.Value != null)
            {
                for (int itvl = 0; itvl < listeIntevalle.Value.Count; itvl++)
                {
                    if (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleRules.EstDansIntervalle(this.Compte, listeIntevalle.Value[itvl]))
                    {
                        // Matching any interval of those types turns the result to false, which
                        // makes ValeurSoldeProgressifInitiale return zero.
                        estDansIntervalle = false;
                        break;
                    }
                }
            }

            return estDansIntervalle;
        }

        /// <summary>Calcul le solde progressif tamponné par colonne.</summary>
        private void RecalculerSoldeProgressif()
        {
            if (this.GereSoldeProgressif)
            {
                int nbLignes = this.ListeLigneConsultation.FilteredCount;
                if (nbLignes > 0)
                {
                    // Calcul du solde progressif
                    bool estDansIntervalleCompteBilan = false;
                    DateTime? dateDebutConsultation;
                    // Before any filter is applied, the screen filters are used, where
                    // RepriseSoldeAnterieur is nullable and .Value throws if it is null. After
                    // that, the last applied filter is used.
                    if (this.DernierFiltreApplique is null)
                    {
                        if (this.Filtres.FiltresGrandLivre.RepriseSoldeAnterieur.Value)
                        {
                            estDansIntervalleCompteBilan = this.EstDansIntervalleCompteBilan();
                        }

                        dateDebutConsultation = this.Filtres.DateDebut;
                    }
                    else
                    {
                        if (this.DernierFiltreApplique.FiltresGrandLivre.RepriseSoldeAnterieur)
                        {
                            estDansIntervalleCompteBilan = this.EstDansIntervalleCompteBilan();
                        }

                        dateDebutConsultation = this.DernierFiltreApplique.DateDebut;
                    }

                    // The opening value is the prior balance only when carry-over is on and the
                    // account matched none of the excluded intervals. Otherwise it is zero.
                    decimal soldeProgressif = this.ValeurSoldeProgressifInitiale(estDansIntervalleCompteBilan);
                    for (int i = 0; i < nbLignes; i++)
                    {
                        LigneConsultationMvtUIView ligneMvt = this.ListeLigneConsultation.GetItemView(i);
                        // A line counts toward the running balance only if it is on or after
                        // DateDebutConsultation and its journal loads. Imputation-journal lines
                        // count only when dated on the consultation start date.
                        if (this.EstMvtACalculerDansSoldeProgressif(ligneMvt, dateDebutConsultation))
                        {
                            // Debit raises and credit lowers the balance, with a missing amount
                            // counting as zero. Example: opening 100, debit 50, then credit 30
                            // gives 150 and then 120.
                            soldeProgressif += ligneMvt.MontantDebit.GetValueOrDefault() - ligneMvt.MontantCredit.GetValueOrDefault();
                            // Excluded lines keep whatever running-balance value they already had.
                            // Only the lines that count are written.
                            ligneMvt.SetValueWithoutEdit(LigneConsultationMvtUIView.SoldeProgressifProperty, soldeProgressif);
                        }
                    }

                    // The global balance is the value after the last counted line, or the opening
                    // value when no line counted.
                    this.SoldeProgressifGlobal = soldeProgressif;
                }
                else
                {
                    // With no visible rows the global balance is zero, even if a prior balance
                    // exists.
                    decimal soldeProgressif = 0;
                    this.SoldeProgressifGlobal = soldeProgressif;
                }
            }
        }

        /// <summary>Calcule les sort totaux de début et de fin.</summary>
        /// <param name="soldeAnterieur">Le solde antérieur à l'affichage (en cache ou de l'affichage précédent).</param>
        [SuppressMessage("Microsoft.Usage", "CA1801: Review unused parameters", Justification = "Attendu (Discriminants)")]
        protected override void CalculerSousTotauxSpecifiques(decimal soldeAnterieur = 0)
        {
            if (this.Compte != null)
            {
                bool estDansIntervalleCompteBilan = false;
                if (this.DernierFiltreApplique is null)
                {
                    if (this.Filtres.FiltresGrandLivre.RepriseSoldeAnterieur.Value)
                    {
                        estDansIntervalleCompteBilan = this.EstDansIntervalleCompteBilan();
                    }
                }
                else if (this.DernierFiltreApplique.FiltresGrandLivre.RepriseSoldeAnterieur)
                {
                    estDansIntervalleCompteBilan = this.EstDansIntervalleCompteBilan();
                }

                // The soldeAnterieur parameter is ignored. Subtotals always restart from the
                // opening value computed here, and nothing is computed when no account is
                // selected.
                base.CalculerSousTotauxSpecifiques(this.ValeurSoldeProgressifInitiale(estDansIntervalleCompteBilan));
            }
        }

        /// <summary>Retourne un booléen indiquant si le mouvement passé en paramètre doit être calculé dans le solde progressif.</summary>
        /// <param name="ligneMvt">Le mouvement à traiter.</param>
        /// <param name="dateDebutConsultation">La date de début de la consultation.</param>
        /// <returns>Retourne un booléen indiquant si le mouvement passé en paramètre doit être calculé dans le solde progressif.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502: Avoid excessive complexity", Justification = "Attendu (Discriminants)")]
        private bool EstMvtACalculerDansSoldeProgressif(LigneConsultationMvtUIView ligneMvt, DateTime? dateDebutConsultation)
        {
            // Lines dated before the property DateDebutConsultation are excluded here. The
            // dateDebutConsultation argument is used only for the imputation-journal test below.
            if (ligneMvt != null && DateHelper.IsLessThan(ligneMvt.Date, this.DateDebutConsultation, DateComparisonType.DateOnly))
            {
                return false;
            }

            if (ligneMvt != null && ligneMvt.Ecriture != null)
            {
                // recuperation du journal associé à la ligne
                BusinessResult<Journal> journalRes = this.JournalDataProvider.ChargerJournal(this.DossierId, ligneMvt.Ecriture.ExerciceId, ligneMvt.Journal);
                if (this.CheckBusinessResult(journalRes) && journalRes.Value != null)
                {
                    // Traitement specifique des mvts d'imputation
                    return journalRes.Value.TypeJournal != TypeJournal.Imputation || DateHelper.IsEqualTo(ligneMvt.Date, dateDebutConsultation, DateComparisonType.DateOnly);
                }
            }

            // A null line, a line without an entry, or a journal that fails to load is left out of
            // the running balance.
            return false;
        }

        /// <summary>Returns a filter for consultation detail.</summary>
        /// <param name="filtre">hols consultation filter parameters.</param>
        /// <param name="listePeriodeTravail">List of working period</param>
        /// <returns>Return a filter for consultation detail or null if required compte is null</returns>
        protected FiltresConsultationResultatGL DonnerFiltreResultatConsultation(FiltreConsultationMvt filtre, List<PeriodeTravail> listePeriodeTravail)
        {
            if (this.Compte == null)
            {
                return null;
            }

            // Mise en place du filtre de consultation dans le cast concret
            FiltresConsultationResultatGL filtreConsultation = new FiltresConsultationResultatGL
            {
                Compte = this.Compte.CompteInfosBase.Compte,
                DossierId = this.DossierId,
                TailleNumeroCompte = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                CalculerSoldeAnterieur = filtre.FiltresGrandLivre.RepriseSoldeAnterieur
            };

            // Dans filtreConsultation, on répercute les filtres de date et on rapporte les dates dans les filtres.
            filtreConsultation.DateDebutConsultation = filtre.DateDebut.Value;

            // Si l'utilisateur a choisi l'exercice courant (PeriodeId est Null)
            if (filtre.PeriodeSituationId.IsNullOrEmpty())
            {
                filtreConsultation.DateFinP = filtre.DateFin.Value;
            }
            else
            {
                filtreConsultation.PeriodeSituationIdP = filtre.PeriodeSituationId.Value;
            }

            // The previous working period is optional. When it is absent, no P-1 criteria are sent
            // and the P-1 balance is hidden.
            PeriodeTravail periodeTravailPMoins1 = listePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins1);
            if (periodeTravailPMoins1 != null)
            {
                if (periodeTravailPMoins1.PeriodeId.IsNullOrEmpty())
                {
                    filtreConsultation.DateFinPMoins1 = periodeTravailPMoins1.DateFin;
                }
                else
                {
                    filtreConsultation.PeriodeSituationIdPMoins1 = periodeTravailPMoins1.PeriodeId.Value;
                }

                // The P-1 end-date label is updated only when the period is active. Otherwise it
                // keeps its earlier text.
                if (periodeTravailPMoins1.EstActive)
                {
                    if (periodeTravailPMoins1.PeriodeId.IsNullOrEmpty())
                    {
                        this.DateFinPMoins1 = periodeTravailPMoins1.DateFin.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        BusinessResult<Periode> periodeRes = this.PeriodeDataProvider.ChargerPeriodeParId(this.DossierId, periodeTravailPMoins1.PeriodeId.Value);
                        if (this.CheckBusinessResult(periodeRes) && periodeRes.Value != null)
                        {
                            this.DateFinPMoins1 = periodeRes.Value.DtFin.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                        }
                    }
                }
            }

            this.SoldePMoins1Visibility = DonnerSoldePMoins1Visibility(listePeriodeTravail);
            if (this.EstPrestataire)
            {
                // Pas de commentaires exercices précedents et exercice verrouillé.
                filtreConsultation.TypeCommentaires = TypeCommentaireAttendu.CommentaireIsaprest;
            }
            else
            {
                // Avec commentaires exercices précedents.
                filtreConsultation.TypeCommentaires = TypeCommentaireAttendu.CommentaireTous;
            }

            return filtreConsultation;
        }

        /// <summary>Set value of the "Visibility" property, depending on the
        /// latest working period the user chose to display.</summary>
        /// <param name="listePeriodeTravail">List of working period</param>
        /// <returns>Returns a Visibility value given to "SoldePMoins1Visibility" property,
        /// which controls the "Visibility" property of elements on solde XAML page.</returns>
        private static Visibility DonnerSoldePMoins1Visibility(List<PeriodeTravail> listePeriodeTravail)
        {
            PeriodeTravail periodeTravailPMoins1 = listePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.PMoins1);
            // Visible only when a previous working period exists and is active.
            if (periodeTravailPMoins1 != null && periodeTravailPMoins1.EstActive)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        /// <summary> Actualisation des controles de la vue à l'aide des données chargées asynchrones pour le compte.</summary>
        /// <param name="resultat">Le résultat de consultation.</param>
        private void ActualiserVisuelResultatGLAsynch(ConsultationMvtGLResultat resultat)
        {
            this._soldeP = resultat.SoldeP;
            this._soldePMoins1 = resultat.SoldePMoins1;

            this.CurrentItem.SetValueWithoutEdit(ConsultationGL.ConsultationGLUIView.SoldePProperty, this.SoldePeriode(this._soldeP));
            this.CurrentItem.SetValueWithoutEdit(ConsultationGL.ConsultationGLUIView.SoldePMoins1Property, this.SoldePeriode(this._soldePMoins1));

            // The comment block gets the period balance with its sign reversed. Example: a period
            // balance of 120 is shown as -120.
            this.CurrentItem.CommentairesCompte.SetValueWithoutEdit(CommentairesCompteUIView.SoldeProperty, -this.SoldePeriode(this._soldeP));
            // EcartSolde depends on Solde, so it is refreshed after Solde is set.
            this.RaiseDependOn(this.CurrentItem.CommentairesCompte.EcartSolde);
        }

        /// <summary>
        /// Retourne le solde sur la classe d'écriture demandée.
        /// </summary>
        /// <param name="solde">Les informations de balance à utiliser.</param>
        /// <returns>Solde sur la classe d'écriture demandée.</returns>
        private decimal SoldePeriode(SoldeCompteGL solde)
        {
            if (solde != null)
            {
                // The same selection as the prior balance, but the class comes from
                // DefinirCLasseEcritureSolde. A null balance gives zero.
                decimal soldePeriodeFiltree = new decimal();

                switch (this.DefinirCLasseEcritureSolde())
                {
                    case ClasseEcriture.Fiscale:
                        soldePeriodeFiltree = solde.SoldeFiscal;
                        break;
                    case ClasseEcriture.Gestion:
                        soldePeriodeFiltree = solde.SoldeGestion;
                        break;
                    default:
                        break;
                }

                if (this.InclusionAnalytique)
                {
                    soldePeriodeFiltree += solde.SoldeAnalytique;
                }

                return soldePeriodeFiltree;
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Définir la classe d'écriture à utiliser en fonction du type de compte (à tort balance) et du choix de la situation.
        /// S'intéresser uniquement aux comptes de balance : passage en fiscale lorsque le compte sélectionné n'est pas en gestion.
        /// </summary>
        /// <returns>La classe d'écriture à utiliser.</returns>
        private ClasseEcriture DefinirCLasseEcritureSolde()
        {
            ClasseEcriture classeEcriture = this.SelectionClasseEcriture;
            // When the current file is not kept in management, a management selection falls back
            // to fiscal, so the management balance is never read there.
            if (!this.EstJnlEnGestion() && this.SelectionClasseEcriture == ClasseEcriture.Gestion)
            {
                classeEcriture = ClasseEcriture.Fiscale;
            }

            return classeEcriture;
        }

        /// <summary>Fonction déterminant si le journal de l'écriture est de type Gestion.</summary>
        /// <returns>Retourne le résultat de la fonction déterminant si le journal de l'écriture est de type Gestion.</returns>
        private bool EstJnlEnGestion()
        {
            return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEnGestion;
        }
    }
}
