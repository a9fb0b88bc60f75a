using System;
using System.Collections.Generic;
using System.Windows.Media;
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Rights;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    /// <summary>
    /// Base de toutes les stratégies sur un mouvement
    /// </summary>
    public partial class MouvementStrategieBase : StrategieBase
    {
        /// <summary>
        /// Each strategy owns one RepresentationMvtUI that is reused by every method taking a
        /// MouvementUI. Calls on the same instance must therefore not overlap.
        /// </summary>
        public MouvementStrategieBase()
        {
            // This is created once and never replaced, so RepresentationMvtUI is never null. Its
            // content only reflects the last line passed to InitialiserRepresentationMvtUI.
            _representationMvtUI = new RepresentationMvtUI();
        }

        /// <summary>
        /// Description de la MouvementStrategieBase
        /// </summary>
        public static StrategieDescription<MouvementStrategieBase> StrategieBaseDescription
        {
            get { return _strategieBaseDescription; }
        }

        /// <summary>
        /// This is static, so one description is shared by every MouvementStrategieBase and every
        /// derived strategy.
        /// </summary>
        private static StrategieDescription<MouvementStrategieBase> _strategieBaseDescription = new StrategieDescription<MouvementStrategieBase>();

        /// <summary>
        /// This is resolved through InstanceFor on every access and is not cached here. Several
        /// methods cast it to IFournisseurDonneesSaisieEcriture, which throws InvalidCastException
        /// if the provider does not implement that interface.
        /// </summary>
        protected FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get { return this.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription); }
        }

        /// <summary>
        /// This is the shared working copy of the current line. Callers must call
        /// InitialiserRepresentationMvtUI before passing it to the rules, or the rules see the
        /// previous line's data.
        /// </summary>
        protected RepresentationMvtUI RepresentationMvtUI
        {
            get { return _representationMvtUI; }
        }

        private RepresentationMvtUI _representationMvtUI;

        /// <summary>
        /// This is created lazily on first access and then cached for the life of the strategy. If
        /// DonnerInstanceSaisieEcrituresMvtUIRulesBase returns null, nothing is cached and the
        /// factory runs again on the next access.
        /// </summary>
        public SaisieEcrituresMvtUIRulesBase SaisieEcrituresMvtUIRulesBase
        {
            get
            {
                // Only a non-null instance counts as cached.
                if (_saisieEcrituresMvtUIRulesBase != null)
                {
                    return _saisieEcrituresMvtUIRulesBase;
                }
                _saisieEcrituresMvtUIRulesBase = this.DonnerInstanceSaisieEcrituresMvtUIRulesBase();
                return _saisieEcrituresMvtUIRulesBase;
            }
        }
        private SaisieEcrituresMvtUIRulesBase _saisieEcrituresMvtUIRulesBase;

        /// <summary>
        /// This uses the same lazy caching as SaisieEcrituresMvtUIRulesBase. Several methods cast
        /// the result to MouvementRules, so the factory must return that type or a subtype for them
        /// to work.
        /// </summary>
        public SaisieEcrituresMvtRulesBase SaisieEcrituresMvtRulesBase
        {
            get
            {
                if (_saisieEcrituresMvtRulesBase != null)
                {
                    return _saisieEcrituresMvtRulesBase;
                }
                _saisieEcrituresMvtRulesBase = this.DonnerInstanceSaisieEcrituresMvtRulesBase();
                return _saisieEcrituresMvtRulesBase;
            }
        }
        /// <summary>
        /// This is filled only by the getter above and never reset.
        /// </summary>
        private SaisieEcrituresMvtRulesBase _saisieEcrituresMvtRulesBase;

        /// <summary>
        /// Fournit l'instance des règles d'interface des mouvements propre à la stratégie (aucune pour la stratégie de base)
        /// </summary>
        protected virtual SaisieEcrituresMvtUIRulesBase DonnerInstanceSaisieEcrituresMvtUIRulesBase()
        {
            return null;
        }

        /// <summary>
        /// Fournit l'instance des règles des mouvements propre à la stratégie (aucune pour la stratégie de base)
        /// </summary>
        protected virtual SaisieEcrituresMvtRulesBase DonnerInstanceSaisieEcrituresMvtRulesBase()
        {
            return null;
        }

        public BusinessResult<RightType> DonnerDroitsCompteLibelle()
        {
            return this.SaisieEcrituresMvtUIRulesBase.DonnerDroitCompteLibelle(this.FournisseurDonneesEcriture);
        }

        public BusinessResult<RightType> DonnerDroitsQualifiant()
        {
            return this.SaisieEcrituresMvtUIRulesBase.DonnerDroitsAffichageQualifiant(this.FournisseurDonneesEcriture);
        }

        public BusinessResult<RightType> DonnerDroitsAffichageMontantsTVACellule(Guid dossierId, Guid? tvaId, TypeMouvementTVA? type)
        {
            return this.SaisieEcrituresMvtUIRulesBase.DonnerDroitsAffichageMontantsTVACellule(dossierId, tvaId, type, this.FournisseurDonneesEcriture);
        }

        public BusinessResult<RightType> DonnerDroitsAffichageCodeTVA(Guid dossierId, Guid exerciceId, Guid compteId, ClasseEcriture classe)
        {
            return this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageCodeTVA(dossierId, exerciceId, compteId, classe, this.FournisseurDonneesEcriture);
        }

        public RightType DonnerDroitsAffichageTauxTVA(Guid? codeTVA)
        {
            return this.SaisieEcrituresMvtUIRulesBase.DonnerDroitsAffichageTauxTVA(codeTVA);
        }

        public RightType CelluleAutreQueCompteRightType(Guid? compteId)
        {
            return this.SaisieEcrituresMvtUIRulesBase.CelluleAutreQueCompteRightType(compteId);
        }

        /// <summary>
        /// Donner le droits d'affichage des données de type autre que compte
        /// </summary>
        /// <param name="estDroitDonneeMvtColonne">Pour la création des écritures automatiques les autres données sont issues de parent donc certain droit ne sont pas exploités</param>
        public BusinessResult<RightType> DonnerDroitsAffichageDate(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId, TypeAutreDonneeCpt dateMvt, DateTime? date)
        {
            // The provider is cast explicitly because the rules method takes
            // IFournisseurDonneesSaisieEcriture rather than the concrete provider type.
            return this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(estDroitDonneeMvtColonne, dossierId, exerciceId, compteId, dateMvt, date, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner le droits d'affichage des données de type autre que compte
        /// </summary>
        /// <param name="estDroitDonneeMvtColonne">Pour la création des écritures automatiques les autres données sont issues de parent donc certain droit ne sont pas exploités</param>
        public BusinessResult<RightType> DonnerDroitsAffichageQte(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId, TypeAutreDonneeCpt qteMvt, decimal? qte)
        {
            return this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(estDroitDonneeMvtColonne, dossierId, exerciceId, compteId, qteMvt, qte, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner le droits d'affichage des données de type autre que compte
        /// </summary>
        /// <param name="estDroitDonneeMvtColonne">Pour la création des écritures automatiques les autres données sont issues de parent donc certain droit ne sont pas exploités</param>
        public BusinessResult<RightType> DonnerDroitsAffichageNumero(bool estDroitDonneeMvtColonne, Guid dossierId, Guid exerciceId, Guid? compteId, string numero)
        {
            return this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageNumero(estDroitDonneeMvtColonne, dossierId, exerciceId, compteId, numero, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner les droits sur le bouton de saisie des emprunts
        /// </summary>
        public BusinessResult<bool> DonnerDroitsBoutonSaisieEmprunt(Guid dossierId, Guid exerciceId, Guid compteId, string numero, decimal? montantCredit, string deviseIdEcriture)
        {
            // The result defaults to false, so the button stays disabled unless the contract check
            // below grants edit rights.
            var retour = new BusinessResult<bool>();
            // This stays false when the number check fails or grants only a right below
            // EditGranted.
            retour.Value = false;

            //On vérifie les droits sur le contrat
            var resD = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageNumero(false, dossierId, exerciceId, compteId, numero, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
            // Merging keeps the number check's errors and messages, so a failure here returns
            // false along with the reason.
            retour.Merge(resD);
            // The contract lists are checked only when the user may edit the number cell. With any
            // other right, the loan button is refused without querying the lists.
            if (retour.IsSuccess && resD.Value == RightType.Update)
            {
                //On vérifie les listes pour emprunt et remboursement
                retour = this.SaisieEcrituresMvtUIRulesBase.DonnerDroitsBoutonEmpruntContrat(dossierId, exerciceId, compteId, montantCredit, deviseIdEcriture, this.FournisseurDonneesEcriture);
            }
            // On the EditGranted path, retour was replaced by the contract-list result. Messages
            // merged from the number check are not carried into it.
            return retour;
        }

        /// <summary>
        /// Donner les droits d'affichage en saisie analytique
        /// </summary>
        public BusinessResult<RightType> DonnerDroitsCelluleActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId)
        {
            return this.SaisieEcrituresMvtUIRulesBase.DonnerDroitsCelluleActiviteAnalytique(dossierId, exerciceId, compteId, axeId, this.FournisseurDonneesEcriture);
        }

        public BusinessResult<RightType> DonnerDroitCptCommentaire(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            // The strategy passes itself to the rules method, so that method can call back into
            // this strategy.
            return this.SaisieEcrituresMvtUIRulesBase.DonnerDroitCptCommentaire(dossierId, exerciceId, compteId, this.FournisseurDonneesEcriture, this);
        }

        public BusinessResult ControlerDate2SuperieureDate1(Guid dossierId, Guid exerciceId, Guid compteId, DateTime? date1, DateTime? date2, string libelleDate1, string libelleDate2)
        {
            return this.SaisieEcrituresMvtRulesBase.ControlerDate2SuperieureDate1(dossierId, exerciceId, compteId, date1, date2, libelleDate1, libelleDate2, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Charger le libellé d'une autre donnée date
        /// </summary>
        public BusinessResult<string> ChargerLibelleDate(Guid dossierId, Guid exerciceId, Guid compteId, TypeAutreDonneeCpt dateMvt)
        {
            return this.SaisieEcrituresMvtUIRulesBase.ChargerLibelleDate(dossierId, exerciceId, compteId, dateMvt, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Charger le libellé d'une autre donnée numérique
        /// </summary>
        public BusinessResult<string> ChargerLibelleQuantite(Guid dossierId, Guid exerciceId, Guid compteId, TypeAutreDonneeCpt qteMvt)
        {
            return this.SaisieEcrituresMvtUIRulesBase.ChargerLibelleQuantite(dossierId, exerciceId, compteId, qteMvt, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Charger le libellé d'une autre donnée alphanumérique
        /// </summary>
        public BusinessResult<string> ChargerLibelleNumero(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return this.SaisieEcrituresMvtUIRulesBase.ChargerLibelleNumero(dossierId, exerciceId, compteId, this.FournisseurDonneesEcriture);
        }

        public void InitialiserMouvement(MouvementUI mouvementUI)
        {
            // The shared representation must be loaded first, because the rules initialise the
            // movement from it rather than from mouvementUI.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            ((MouvementRules)this.SaisieEcrituresMvtRulesBase).InitialiserMouvement(this.RepresentationMvtUI);
        }

        public BusinessResult ControlerCodeTVAId(MouvementUI mouvementUI, DateTime? datePiece, DateTime? dateFacture, Guid? tvaIdPropose)
        {
            // The representation is reloaded from mouvementUI on every call, so the check always
            // uses the line given here, not one left over from an earlier call.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return this.SaisieEcrituresMvtRulesBase.ControlerCodeTVAId(this.RepresentationMvtUI, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture, datePiece, dateFacture, tvaIdPropose);
        }

        public bool EstMouvementHT(MouvementUI mouvementUI)
        {
            // The representation is refreshed before the HT test so that it reflects this line.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return this.SaisieEcrituresMvtRulesBase.EstMouvementHT(this.RepresentationMvtUI);
        }

        public BusinessResult<bool> EstMontantEclatable(MouvementUI mouvementUI, MouvementUI mouvementPrecedentUI, decimal? montantContrepartieEntete)
        {
            // The current line goes into the shared representation.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            // The previous line needs its own instance. Loading it into the shared representation
            // would overwrite the current line before the comparison.
            var mouvementPrecedentRepetition = new RepresentationMvtUI();
            mouvementPrecedentRepetition.InitialiserRepresentationMvtUI(mouvementPrecedentUI);
            return this.SaisieEcrituresMvtRulesBase.EstMontantEclatable(this.RepresentationMvtUI, mouvementPrecedentRepetition, montantContrepartieEntete, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Mettre à jour le libellé du compte
        /// </summary>
        public BusinessResult<string> MaJLibelleCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return this.SaisieEcrituresMvtRulesBase.MaJLibelleCompte(dossierId, exerciceId, compteId, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Retourne le libellé du compte à partir de son Id
        /// </summary>
        public BusinessResult<string> DonnerLibelleCpt(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return this.SaisieEcrituresMvtRulesBase.DonnerLibelleCpt(this.FournisseurDonneesEcriture, dossierId, exerciceId, compteId);
        }

        /// <summary>
        /// Retourne le numéro du compte à partir de son Id
        /// </summary>
        public virtual BusinessResult<string> DonnerNumeroCpt(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return this.SaisieEcrituresMvtRulesBase.DonnerNumeroCpt(this.FournisseurDonneesEcriture, dossierId, exerciceId, compteId);
        }

        /// <summary>
        /// This is virtual so derived strategies can replace the account-presence check. The base
        /// version requires the rules to be a MouvementRules.
        /// </summary>
        public virtual BusinessResult ControlerCompte(Guid cptExoId, int nbMvt)
        {
            return ((MouvementRules)this.SaisieEcrituresMvtRulesBase).ControlerComptePresent(cptExoId, nbMvt);
        }

        /// <summary>
        /// Mettre à jour les colonnes TVA lorsque un montant de colonne est mis à jour
        /// </summary>
        public void MajChangementMontantTVA(MouvementUI mouvementUI, TypeMontant typeMontant)
        {
            // mouvementUI is passed directly, without loading the shared representation. The rules
            // update the TVA columns on the UI object itself.
            this.SaisieEcrituresMvtUIRulesBase.MajChangementMontantTVA(mouvementUI, typeMontant);
        }

        public BusinessResult ControlerCoherenceMontantTVAMontantHT(decimal? montantTVA, decimal? montantHT)
        {
#pragma warning disable S3242 // Method parameters should be declared with base types
            return this.SaisieEcrituresMvtUIRulesBase.ControlerCoherenceMontantTVAMontantHT(montantTVA, montantHT);
#pragma warning restore S3242 // Method parameters should be declared with base types
        }

        public BusinessResult ControlerCoherenceMontantTVAMontantHT(decimal? montantDebit, decimal? montantCredit, decimal? tauxTVA, decimal? montantTVAPropose)
        {
#pragma warning disable S3242 // Method parameters should be declared with base types
            return this.SaisieEcrituresMvtUIRulesBase.ControlerCoherenceMontantTVAMontantHT(montantDebit, montantCredit, tauxTVA, montantTVAPropose);
#pragma warning restore S3242 // Method parameters should be declared with base types
        }

        public void RecopieMtDebitCredit(MouvementUI mouvement, MouvementUI mouvementPrecedent, TypeMontant colonneAMettreAJour)
        {
            // The current line is loaded into the shared representation, which the rules update
            // according to colonneAMettreAJour.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvement);
            // The previous line gets its own representation for the same reason as in
            // EstMontantEclatable. Reusing the shared one would lose the target line.
            RepresentationMvtUI mouvementPrecedentRepetition = new RepresentationMvtUI();
            mouvementPrecedentRepetition.InitialiserRepresentationMvtUI(mouvementPrecedent);
            this.SaisieEcrituresMvtRulesBase.RecopieMtDebitCredit(this.RepresentationMvtUI, mouvementPrecedentRepetition, colonneAMettreAJour);
        }

        public BusinessResult ControlerMouvement(MouvementUI mouvementUI)
        {
            // Every control reloads the shared representation, so a control always checks the line
            // it was given.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return this.SaisieEcrituresMvtRulesBase.ControlerMouvementDepuisSaisie(this.RepresentationMvtUI, this.FournisseurDonneesEcriture);
        }

        public BusinessResult ControlerMouvementAnalytique(MouvementUI mouvementUI)
        {
            // The analytic allocation is checked against this line's freshly loaded
            // representation.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return this.SaisieEcrituresMvtRulesBase.ControlerAffectationAnalytique(this.RepresentationMvtUI, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// This is virtual so derived strategies can choose a different brush for each TVA movement
        /// type.
        /// </summary>
        public virtual SolidColorBrush DonnerCouleurTVAId(TypeMouvementTVA? type)
        {
            return this.SaisieEcrituresMvtUIRulesBase.DonnerCouleurTVAId(type);
        }

        /// <summary>
        /// Retourne le numéro depuis son id
        /// </summary>
        public BusinessResult<string> DonnerNumeroCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return SaisieEcrituresMvtRulesBase.DonnerNumeroCompte(dossierId, exerciceId, compteId, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Indique si un échéancier est autorisé
        /// </summary>
        public BusinessResult<bool> EstSaisieEcheancePossible(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return this.SaisieEcrituresMvtRulesBase.EstSaisieEcheancePossible(dossierId, exerciceId, compteId, this.FournisseurDonneesEcriture);
        }

        public BusinessResult EstMontantNegatifOuNul(decimal? montantDebit, decimal? montantCredit)
        {
            return this.SaisieEcrituresMvtRulesBase.EstMontantNegatifOuNul(montantDebit, montantCredit);
        }

        /// <summary>
        /// Indique si la colonne échéance du mouvement a été renseignée
        /// </summary>
        public bool EstColEcheanceMvtRenseignee(MouvementUI mouvementUI)
        {
            // The representation is refreshed so the due-date test reads this line and not the
            // last line handled.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresMvtUIRulesBase.EstColEcheanceMvtRenseignee(this.RepresentationMvtUI);
        }

        /// <summary>
        /// Indique le lettrage est cohérent
        /// </summary>
        public bool EstLettrageCoherent(List<MvtInfosLettrage> listeMvtInfosLettrage, MouvementUI mouvement)
        {
            // Lettering coherence is evaluated for this movement against the supplied list. The
            // representation must hold this movement first.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvement);
            return this.SaisieEcrituresMvtRulesBase.EstLettrageCoherent(listeMvtInfosLettrage, this.RepresentationMvtUI);
        }

        /// <summary>
        /// Vérifie les créations d'emprunts en cascade possibles
        /// </summary>
        public BusinessResult<bool> EstCreationEmpruntPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit, string deviseIdEcriture)
        {
            return SaisieEcrituresMvtUIRulesBase.EstCreationEmpruntPossible(dossierId, exerciceId, compteId, montantCredit, deviseIdEcriture, this.FournisseurDonneesEcriture);
        }


        /// <summary>
        /// Vérifie les remboursements d'emprunts en cascade possibles
        /// </summary>
        public BusinessResult<bool> EstRemboursementEmpruntPossible(Guid dossierId, Guid exerciceId, Guid compteId, short codeIntervalle, decimal? montantCredit, string deviseIdEcriture)
        {
            return SaisieEcrituresMvtUIRulesBase.EstRemboursementEmpruntPossible(dossierId, exerciceId, compteId, codeIntervalle, montantCredit, deviseIdEcriture, this.FournisseurDonneesEcriture);
        }


        /// <summary>
        /// Vérifie les remboursements de contrats en cascade possibles
        /// </summary>
        public BusinessResult<bool> EstRemboursementContratPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit, string deviseIdEcriture)
        {
            return SaisieEcrituresMvtUIRulesBase.EstRemboursementContratPossible(dossierId, exerciceId, compteId, montantCredit, deviseIdEcriture, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Initialisation du param du lettrage pour le règlement
        /// </summary>
        public BusinessResult<ParamRgltLettrage> InitialiserParamRgltLettrage(MouvementUI mouvementUI, List<MvtInfosLettrage> listeMvtInfosLettrage)
        {
            // The shared representation is refreshed before building the settlement lettering
            // parameters.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresMvtUIRulesBase.InitialiserParamRgltLettrage(this.RepresentationMvtUI, listeMvtInfosLettrage, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Vérifie si la gestion de liste pour le libellé compte est activé 
        /// </summary>
        internal virtual BusinessResult<bool> EstGestionListeLibelleCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            // This is internal and virtual so that only this assembly can override the list check.
            // The cast requires the rules to be a MouvementRules.
            return ((MouvementRules)this.SaisieEcrituresMvtRulesBase).EstGestionListeLibelleCompte(dossierId, exerciceId, compteId, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Retourne le libellé de l'activité si elle existe
        /// </summary>
        public BusinessResult<string> DonnerLibelleActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId)
        {
            return this.SaisieEcrituresMvtRulesBase.DonnerLibelleActiviteAnalytique(dossierId, exerciceId, axeId, activiteId, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Permet de remplacer l'axe de l'affectation analytique de l'exercice prédécesseur par celui de l'exercice courant
        /// </summary>
        public BusinessResult<Guid> MettreAJourAxeAnalytiqueId(Guid dossierId, Guid exercicePrecedentId, Guid exerciceCourantId, Guid axePrecedentId)
        {
            return SaisieEcrituresMvtUIRulesBase.MettreAJourAxeAnalytiqueId(dossierId, exercicePrecedentId, exerciceCourantId, axePrecedentId, this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Initialiser l'affectation analytique des comptes budgétaires ou non en fonction du paramétrage
        /// </summary>
        public BusinessResult<List<Analytiques.AffectationAnalytiqueMvtUI>> InitialiserAffectationAnalytiqueMvt(Guid dossierId, Guid exerciceId)
        {
            return this.SaisieEcrituresMvtUIRulesBase.InitialiserAffectationAnalytiqueMvt(dossierId, exerciceId, this.FournisseurDonneesEcriture);
        }
    }
}
