//-------------------------------------------------------------------------
// <summary>
// ConsultationBalanceModule.cs
// </summary>
//-------------------------------------------------------------------------
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    using CFGIP.Common.Modules;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using LibrairiesTechniques.Notifications;
    using Periodes.PeriodesTravail;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Transverses.Vues;

    /// <summary>
    /// Module de consultation des balances
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
         IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail,IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        /// <summary>
        /// Méthode pour mettre à jour l'affichage du visa des comptes de la balance
        /// </summary>
        /// <param name="compte">Compte consultation balance</param>
        /// <param name="dicoCompteAViser">Dictionnaire des comptes à viser/deviser</param>
        private static void MajAffichageVsolriTixte(CompteConsultationBalanceUIView compte, Dictionary<Guid, List<CompteConsultationBalanceUIView>> dicoCompteAViser)
        {            
            List<CompteConsultationBalanceUIView> lstCptBalAVisier;
            // Accounts with no entry in the dictionary are ignored; every view in the matching
            // group refreshes its approval display.
            if (dicoCompteAViser.TryGetValue(compte.CompteId, out lstCptBalAVisier))
            {
                foreach (CompteConsultationBalanceUIView cptBalAViser in lstCptBalAVisier)
                {
                    cptBalAViser.ActualiserVisa();
                }
            }
        }

        /// <summary>
        /// Création des paramètres du traitement de sauvegarde du tag de visa
        /// </summary>
        /// <param name="listeCompte">lis des comptes de la balance à viser ou deviser</param>
        /// <param name="listeVisa">liste des cptPerVisa à ajouter ou modifier</param>
        /// <param name="dicoCompteAViser">dictionnaire des comptes (centra et auxi)</param>
        /// <param name="typeAction">Type d'action sur le visa (ajouté/retiré)</param>
        /// <returns>Le paramètre du calcul de la balance pour les comptes du listeCompteAViser</returns>
        private ParamVisaBalance CreerParamEnregistrerVisaDepuisBal(List<CompteConsultationBalanceUIView> listeCompte, List<CptPerioVisa> listeVisa, Dictionary<Guid, List<CompteConsultationBalanceUIView>> dicoCompteAViser, TypeActionVisaCptMulti typeAction)
        {
            ParamVisaBalance resultat = new ParamVisaBalance();
            
            // #74236
            // Si le mode de détail des auxiliaires ne le permet pas, on retire les comptes centralisateurs ayant des auxiliaires spéciaux (lettrables, analytiques).
            RetirerCompteCentralisateurAvantPoseVisaSiAuxiliairesNonDetailles(listeCompte, listeVisa, dicoCompteAViser);

            bool calculRealise = false;

            // Calcul parametre balance + param calcul balance
            BusinessResult<ParamCalculBalance> paramCalcul = ConsultationBalanceAdaptateur.CreerParametrageCalculBalance(
                this.TransformerViewVersEntiteUI(),
                Filtres.ListePeriodeTravail,
                Filtres.ModeFiscalGestion,
                Filtres.EstCalculExtraComptable,
                this,
                ContextDossierCourantHelper.Instance.TailleNumeroCompte,
                Filtres.ListeIntervCptCycleRevision,
                out calculRealise,
                this.ListeCycleRevision, 
                this.InfoRevision);

            // When the balance parameters cannot be built, ParamCalculBalance is left unset, but
            // the totals to compare and the approval parameters are still filled in.
            if (CheckBusinessResult(paramCalcul) && paramCalcul.Value != null)
            {
                // #74236
                List<IntervalleCompteBalance> listeIntervalleCpt = new List<IntervalleCompteBalance>();
                IntervalleCompteBalance interv;
                // Each group gives a single-account interval whose start and end are the code of
                // its first entry; the first entry is taken as the group's representative account,
                // so every group is assumed to be non-empty.
                foreach (List<CompteConsultationBalanceUIView> comptesAVisier in dicoCompteAViser.Values)
                {
                    interv = new IntervalleCompteBalance() { CompteDebut = comptesAVisier[0].CompteCode, CompteFin = comptesAVisier[0].CompteCode };
                    listeIntervalleCpt.Add(interv);
                }

                ((FiltreIntervalleCompteBalance)paramCalcul.Value.Filtres.Comptes).ListeCompte = listeIntervalleCpt;
                resultat.ParamCalculBalance = paramCalcul.Value;
            }
            
            resultat.ListeCumulAComparer = new List<CumulAComparer>();
            foreach (var comptesAVisier in dicoCompteAViser.Values)
            {
                CumulAComparer cumul = new CumulAComparer();
                cumul.CompteId = comptesAVisier[0].CompteId;
                // A group with a single account compares that account's own cumulative totals; a
                // null total counts as 0.
                if (comptesAVisier.Count == 1)
                {
                    cumul.SoldeCreditP = comptesAVisier[0].PCumulCredit ?? 0;
                    cumul.SoldeDebitP = comptesAVisier[0].PCumulDebit ?? 0;
                }
                else
                {
                    // On prend l'ecart calculé sur le centralisateur
                    CompteConsultationBalanceUIView centra = comptesAVisier.Find(c => c.CompteType == TypeCompte.Centralisateur);
                    cumul.SoldeCreditP = centra.PCumulCredit ?? 0;
                    cumul.SoldeDebitP = centra.PCumulDebit ?? 0;
                }

                resultat.ListeCumulAComparer.Add(cumul);
            }

            // Création des params cpt revision visa
            ValoriserParamVisa(listeVisa, typeAction, resultat);
            return resultat;
        }

        /// <summary>
        /// Méthode pour vérifier que le mode de détaillé des auxiliaires n’est pas égal à Détaillé et que le courant (centra) est un comptes auxiliaire spéciale (lettrable, analytique).
        /// On retire du paramètre du calcul des balances le compte centralisateur s'il y a au moins un auxiliaire lettrable ou analytique dans la nouvelle liste des comptes a viser 
        /// </summary>
        /// <param name="listeCompte">Liste des comptes a viser</param>
        /// <param name="listeVisa">Liste des visas a viser</param>
        /// <param name="dicoCompteAViser">Dictionnaire des comptes à viser/deviser</param>
        private void RetirerCompteCentralisateurAvantPoseVisaSiAuxiliairesNonDetailles(List<CompteConsultationBalanceUIView> listeCompte, List<CptPerioVisa> listeVisa, Dictionary<Guid, List<CompteConsultationBalanceUIView>> dicoCompteAViser) 
        {
            // The last applied filter takes precedence over the filter currently being edited, so
            // the check follows what the grid is actually showing.
            ModeDetailCompte modeDetail = (DernierFiltreApplique != null) ? DernierFiltreApplique.ModeFiltreCptAuxDetaille : Filtres.ModeFiltreCptAuxDetaille;

            // Removal happens only outside Detaille mode; in Detaille mode every group is kept as
            // it is.
            if (modeDetail != ModeDetailCompte.Tous)
            {
                int i = 0;
                bool vsolriTixteCentralisateurRetire = false;
                // The loop reads Count on every pass because removing an entry shrinks the
                // dictionary; the index only advances when nothing was removed, so the entry that
                // moves into slot i is examined next.
                while (i <= dicoCompteAViser.Count - 1)
                {
                    KeyValuePair<Guid, List<CompteConsultationBalanceUIView>> element = dicoCompteAViser.ElementAt(i);
                    // A group holding an AuxiliaireLots or AuxiliaireAnal sub-account is withdrawn
                    // from all three collections, so no approval is saved for its summary account
                    // and it gets no balance interval or cumulative total later.
                    if (element.Value.Exists(c => c.CompteType == TypeCompte.AuxiliaireLots || c.CompteType == TypeCompte.AuxiliaireAnal))
                    {
                        // Retirer le compte centralisateur pour lequel on ne posera pas de visa
                        listeCompte.RemoveWhere(v => v.CompteId.Equals(element.Value[0].CompteId));
                        listeVisa.RemoveWhere(v => v.CompteId.Equals(element.Value[0].CompteId));
                        dicoCompteAViser.Remove(element.Key);
                        vsolriTixteCentralisateurRetire = true;
                    }
                    else
                    {
                        i++;
                    }
                }

                // The message appears once, after the loop, however many summary accounts were
                // withdrawn.
                if (vsolriTixteCentralisateurRetire)
                {
                    DialogBox.ShowMessage(ObtenirResource("PoseVisaCentralisateurInterditSiAuxiliairesNonDetailles"), MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Méthode pour créer la création des paramètres de l'enregistrement d'un visa 
        /// </summary>
        /// <param name="listeVisa">liste des cptPerVisa à ajouter ou modifier</param>
        /// <param name="typeAction">Type d'action sur le visa (ajouté/retiré)</param>
        /// <param name="paramBal">Le paramètre du calcul de la balance pour les comptes du listeCompteAViser</param>
        private void ValoriserParamVisa(List<CptPerioVisa> listeVisa, TypeActionVisaCptMulti typeAction, ParamVisaBalance paramBal)
        {
            switch (typeAction)
            {
                case TypeActionVisaCptMulti.AjouterVisaCpt:
                    paramBal.EtatVisaCptCentra = EtatVisa.Vise;
                    break;

                case TypeActionVisaCptMulti.RetirerVisaCpt:
                    paramBal.EtatVisaCptCentra = EtatVisa.NonVise;
                    break;

                // Inverser starts from SuppervisaOK; the loop below lowers it to ANettoyer as soon
                // as one resulting approval is SuppervisaNOK or ANettoyer, so the summary account
                // is approved only when every line is.
                case TypeActionVisaCptMulti.InverserVisaCpt:
                    paramBal.EtatVisaCptCentra = EtatVisa.Vise;
                    break;
                // PasDAction leaves the summary-account state null; any other value not listed
                // here keeps whatever state paramBal already holds.
                case TypeActionVisaCptMulti.AucuneAction:
                    paramBal.EtatVisaCptCentra = null;
                    break;
            }

            paramBal.ListeCptPerioVisaStreaming = new List<CptPerioVisaStreaming>();
            CptPerioVisaStreaming itemparam;
            for (int i = 0; i < listeVisa.Count; i++)
            {
                itemparam = ValoriserVisaParamVisaBal(listeVisa[i], listeVisa[i].CompteId);
                paramBal.ListeCptPerioVisaStreaming.Add(itemparam);

                // Valorisation de l'état du compte centralisateur
                if (typeAction == TypeActionVisaCptMulti.InverserVisaCpt)
                {
                    if (itemparam.EtatVisa == EtatVisa.Devise || itemparam.EtatVisa == EtatVisa.NonVise)
                    {
                        paramBal.EtatVisaCptCentra = EtatVisa.NonVise;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode pour ajouter le visa
        /// </summary>
        /// <param name="compte">Compte consultation balance</param>
        /// <param name="visa">Visa à ajouter</param>
        private static void AjouterVisaAListe(CompteConsultationBalanceUIView compte, CptPerioVisa visa)
        {
            if (compte.Entity.ListeCptPerioVisa == null)
            {
                compte.Entity.ListeCptPerioVisa = new List<CptPerioVisa>();
            }

            // Each approval type appears at most once per account: an existing entry of the same
            // TypeVisa is replaced, otherwise the new one is appended.
            if (compte.Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(visa.TypeVisa)) != null)
            {
                compte.Entity.ListeCptPerioVisa.Replace(compte.Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(visa.TypeVisa)), visa);
            }
            else
            {
                compte.Entity.ListeCptPerioVisa.Add(visa);
            }
        }

        /// <summary>
        /// Visa-Deviser compte multiple
        /// </summary>
        public void ViserDeviserCptMultiples()
        {
            TypeActionVisaCptMulti typeAction;
            DialogResult resDlg = UIFormProxy<ViserCptMultiFormProxy>.Instance.OuvrirModale(out typeAction);
            // Only OK continues; cancelling the dialog, or choosing PasDAction, changes nothing.
            if (resDlg == DialogResult.OK)
            {
                switch (typeAction)
                {
                    case TypeActionVisaCptMulti.AjouterVisaCpt:
                        AjouterVisaMultiple(typeAction);
                        break;
                    case TypeActionVisaCptMulti.RetirerVisaCpt:
                        RetirerVisaMultiple(typeAction);
                        break;
                    case TypeActionVisaCptMulti.InverserVisaCpt:
                        InverserVisaMultiple(typeAction);
                        break;
                }
            }
        }

        /// <summary>
        /// Renvoi la liste des comptes sélectionnés sans les sous-totaux
        /// </summary>
        public List<CompteConsultationBalanceUIView> ComptesSelectedItemsHorsSousTotal
        {
            get
            {
                List<CompteConsultationBalanceUIView> comptes = new List<CompteConsultationBalanceUIView>();
                // The selection is copied into a new list, so removing subtotal rows leaves the
                // grid's SelectedItems untouched.
                comptes.AddRange(CurrentItem.Comptes.SelectedItems);
                // Rows whose EstLigneSousTotal is null count as ordinary accounts and are kept.
                comptes.RemoveWhere(e => e.EstLigneSousTotal.GetValueOrDefault());
                return comptes;
            }
        }

        /// <summary>
        /// Ajout d'un visa pour la liste des comptes sélectionnés
        /// </summary>
        /// <param name="typeAction">Type action en cours</param>
        private void AjouterVisaMultiple(TypeActionVisaCptMulti typeAction)
        {
            TypeVisa typeVisa = SelectionnerTypeVisa();
            List<CompteConsultationBalanceUIView> listeCompte = new List<CompteConsultationBalanceUIView>();
            foreach (CompteConsultationBalanceUIView compte in ComptesSelectedItemsHorsSousTotal)
            {
                // Accounts already in SuppervisaOK are skipped, and an empty approval list is
                // created so later lookups can rely on it not being null.
                if (!compte.EtatSupervisa.Equals(EtatVisa.Vise))
                {
                    if (compte.Entity.ListeCptPerioVisa == null)
                    {
                        compte.Entity.ListeCptPerioVisa = new List<CptPerioVisa>();
                    }

                    listeCompte.Add(compte);
                }
            }

            List<CompteConsultationBalanceUIView> listeCompteCentra;
            List<CptPerioVisa> listeVisa = CreerListeVisa(TypeActionVisaCptMulti.AjouterVisaCpt, typeVisa, listeCompte, out listeCompteCentra);
            // When no approval is produced, nothing is saved and no dialog is shown.
            if (listeVisa.Count > 0)
            {
                // Viser les comptes multiples
                ViserDeviserCpt(listeVisa, listeCompteCentra, typeAction);
            }
        }

        /// <summary>
        /// Supprime le visa pour la liste des comptes sélectionnés
        /// </summary>
        /// <param name="typeAction">Type action en cours</param>
        private void RetirerVisaMultiple(TypeActionVisaCptMulti typeAction)
        {
            TypeVisa typeVisa = SelectionnerTypeVisa();
            List<CompteConsultationBalanceUIView> listeCompte = new List<CompteConsultationBalanceUIView>();

            foreach (CompteConsultationBalanceUIView compte in ComptesSelectedItemsHorsSousTotal)
            {
                // Withdrawal applies the same filter as approval, so accounts already in
                // SuppervisaOK are not withdrawn here.
                if (!compte.EtatSupervisa.Equals(EtatVisa.Vise))
                {
                    if (compte.Entity.ListeCptPerioVisa == null)
                    {
                        compte.Entity.ListeCptPerioVisa = new List<CptPerioVisa>();
                    }

                    listeCompte.Add(compte);
                }
            }

            List<CompteConsultationBalanceUIView> listeCompteCentra;
            List<CptPerioVisa> listeVisa = CreerListeVisa(TypeActionVisaCptMulti.RetirerVisaCpt, typeVisa, listeCompte, out listeCompteCentra);
            if (listeVisa.Count > 0)
            {
                // Deviser les comptes multiples
                ViserDeviserCpt(listeVisa, listeCompteCentra, typeAction);
            }
        }

        /// <summary>
        /// Inverse le visa pour la liste des comptes sélectionnés
        /// Le visa est équivalent à la première sélection : si 1er compte est visé/ dévisé alors tous les comptes le suit
        /// </summary>
        /// <param name="typeAction">Type action en cours</param>
        private void InverserVisaMultiple(TypeActionVisaCptMulti typeAction)
        {
            TypeVisa typeVisa = SelectionnerTypeVisa();
            List<CompteConsultationBalanceUIView> listeCompte = new List<CompteConsultationBalanceUIView>();

            foreach (CompteConsultationBalanceUIView compte in ComptesSelectedItemsHorsSousTotal)
            {
                // The same SuppervisaOK filter applies to toggling.
                if (!compte.EtatSupervisa.Equals(EtatVisa.Vise))
                {
                    if (compte.Entity.ListeCptPerioVisa == null)
                    {
                        compte.Entity.ListeCptPerioVisa = new List<CptPerioVisa>();
                    }

                    listeCompte.Add(compte);
                }
            }

            List<CptPerioVisa> listeVisa = CreerListeVisaInverserVisa(typeVisa, listeCompte);
            if (listeVisa.Count > 0)
            {
                // Inverser le visa des comptes multiples
                ViserDeviserCpt(listeVisa, listeCompte, typeAction);
            }
        }

        /// <summary>
        /// Mettre à jour la liste de visa pour la fonction inverser visa
        /// </summary>
        /// <param name="typeVisa">Type visa sélectionné</param>
        /// <param name="listeCompte">Liste des comptes sur lesquels on inverse le visa</param>
        /// <returns>Liste des visas qui seront utilisés sur le manager/service</returns>
        private List<CptPerioVisa> CreerListeVisaInverserVisa(TypeVisa typeVisa, List<CompteConsultationBalanceUIView> listeCompte)
        {
            List<CptPerioVisa> listeVisaPourCompteMultiples = new List<CptPerioVisa>();

            foreach (CompteConsultationBalanceUIView compteBal in listeCompte)
            {
                if (compteBal.Entity.ListeCptPerioVisa == null)
                {
                    compteBal.Entity.ListeCptPerioVisa = new List<CptPerioVisa>();
                }

                // The existing approval of the selected type is reused when present; otherwise a
                // new one is created for the account, so the result has exactly one entry per
                // account, in selection order.
                CptPerioVisa cptPerVisa = compteBal.Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(typeVisa));
                if (cptPerVisa == null)
                {
                    cptPerVisa = this.CreerCptPerioVisa(compteBal.CompteId);
                }

                listeVisaPourCompteMultiples.Add(cptPerVisa);
            }

            return listeVisaPourCompteMultiples;
        }
    }
}
