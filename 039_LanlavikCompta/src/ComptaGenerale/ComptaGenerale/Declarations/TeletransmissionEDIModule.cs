using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.Net;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.ApplicationParametree;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Module d'affichage de la grille de transmission EDI
    /// </summary>
    public class TeletransmissionEDIModule : UIListModule<DemandeGenerationEDIUI, TeletransmissionEDI.DemandeGenerationEDIUIView>, IModuleContexteParametre
    {
        #region Variables privées

        private UtiliserValeursBase _utiliserValeurs;
        private List<string> listeFormulesEFPlus;

        #endregion Variables privées

        #region Propriétés

        /// <summary>
        /// Déclarations affichées
        /// </summary>
        public List<Declaration> Declarations { get; } = new List<Declaration>();

        /// <summary>
        /// Dictionnaire contenant toutes les déclarations avec les formules EF+ associées
        /// </summary>
        public Dictionary<Declaration, string> CritereDeclaration { get; } = new Dictionary<Declaration, string>();

        /// <summary>
        /// Resultat comptable de l'exercice
        /// </summary>
        public decimal ResultatComptable { get; set; }

        /// <summary>
        /// Resultat fiscal de l'exercice
        /// </summary>
        public decimal ResultatFiscal { get; set; }

        /// <summary>
        /// Texte de description de la période
        /// </summary>
        public string Periode { get; set; }

        /// <summary>
        /// Liste des destinataires des liasses
        /// </summary>
        public string DestinatairesTDFC { get; set; }

        /// <summary>
        /// Indique si le contrôle EDI est valide pour générer la liasse
        /// </summary>
        public bool EstControleGenerationEDIValide { get; set; }

        /// <summary>
        /// Année civile de l'exercice
        /// </summary>
        public string Millesime { get; set; }

        /// <summary>
        /// Code de la dernière liasse sélectionnée
        /// </summary>
        public string LiasseSelectionne { get; set; }

        /// <summary>
        /// Periode courante, pour la [Période de l’exercice clos] – utilisation interne du module
        /// </summary>
        internal Periode PeriodeCourante { get; set; }

        /// <summary>
        /// Exercice courant dans le contexte de calcul
        /// </summary>
        public Exercice ExerciceCourant
        {
            get
            {
                // récupération de L'exercice courant dans le contexte de calcul
                BusinessResult<Exercice> result = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(UIContext.DefaultContext.DossierId, this._utiliserValeurs.Contexte.DateFinPeriode);
                CheckBusinessResult(result);
                return result.Value;
            }
        }

        /// <summary>
        /// Détermine la visibilité des paramètres de test de géneration des liasses fiscales
        /// </summary>
        public static bool EstTestParametrageVisible => ApplicationHelper.TryIsEmployeeMachine();
        
        /// <summary>
        /// Test du paramétrage de modèle de la liasse
        /// </summary>
        public bool TestParametrageModeleDeLiasse { get; set; }

        /// <summary>
        /// Environnement EDI cible (TDFC ou emtech)
        /// </summary>
        public EnvironnementCibleEDI TestParametrageEnvironnementCible { get; set; }

        #endregion Propriétés

        #region Formule EF+
        /// <summary>
        /// Formule EF+ récupérant le résultat fiscal utilisé
        /// </summary>
        private readonly string _formuleResultatFiscal = "STD-RFImputResRFImpOuDefic.RFImp";

        /// <summary>
        /// Formule EF+ récupérant le résultat comptable
        /// </summary>
        private readonly string _formuleResultatComptable = "STD-CptaResCptbl.MtResCptbl";

        /// <summary>
        /// Formule EF+ récupérant le millésime utilisé
        /// </summary>
        private readonly string _formuleMillesimeUtilise = "STD-PrefImpr.ChoixMill";

        /// <summary>
        /// Formule EF+ récupérant le contrôle EDI
        /// </summary>
        private readonly string _formuleControleGenerationEDI = "STD-ControleEDI.FlCtrlEdi";

        #endregion

        /// <summary>
        /// Constructeur de TeletransmissionEDIModule
        /// </summary>
        public TeletransmissionEDIModule()
        {
            CurrentItemsProperty.CurrentItemChange += this.CurrentItemsProperty_CurrentItemChange;
        }

        #region Méthodes

        #region Méthodes publiques

        /// <summary>
        /// Initialiser le contexte de parametrage du module
        /// </summary>
        /// <param name="contexteParametre">Contexte d’entrée de la fonction EcranParametrer.</param>
        public void InitialiserContexteParametre(ContexteParametre contexteParametre)
        {
            // The other initialisation steps dereference _utiliserValeurs, so it must be assigned
            // first; a null UtiliserValeurs makes every later step throw.
            this._utiliserValeurs = contexteParametre.UtiliserValeurs;
            this.listeFormulesEFPlus = new List<string>
            {
                this._formuleResultatFiscal,
                this._formuleResultatComptable,
                this._formuleMillesimeUtilise,
                this._formuleControleGenerationEDI
            };

            // Récupération des Codes états
            this.RecupererCodeEtatsEtInitialiserListe(contexteParametre);
            // On recherche la [période courant]
            this.ChargerPeriodeCourante();
            // On recherche les résultats pour AffichageEtat et AffichageTDFC
            BusinessResult<Dictionary<string, object>> dictionaryResult = this.RecupererValeursAvecEFPlus();
            this.CheckBusinessResult(dictionaryResult);
            // On Alimente les visuels
            this.AlimenterVisuelResultats(dictionaryResult.Value);
            this.RecupererMillesime(dictionaryResult.Value);
            this.RafraichirInformationsDeclarations(dictionaryResult.Value);
            this.AlimenterResultatControleGenerationEDI(dictionaryResult.Value);
            this.AlimenterVisuelPeriode();
            this.AlimenterDestinataires();
        }

        /// <summary>
        /// Charge la période courante
        /// </summary>
        private void ChargerPeriodeCourante()
        {
            // Looks up the period whose end date equals the context end date. On a failed or empty
            // result PeriodeCourante stays as it was, and ChargerDemandesDeGeneration then reads
            // PeriodeCourante.Id.
            BusinessResult<Periode> result = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParDtFin(UIContext.DefaultContext.DossierId, this._utiliserValeurs.Contexte.DateFinPeriode);
            if (this.CheckBusinessResult(result) && result.Value != null)
            {
                this.PeriodeCourante = result.Value;
            }
        }

        /// <summary>
        /// Récupérer le millésime via les preférences dans la source de données dont EFplus se sert
        /// </summary>
        /// <param name="dictionnaireValeurs">Dictionnaire contenant les données utile via EFplus</param>
        private void RecupererMillesime(Dictionary<string, object> dictionnaireValeurs)
        {
            // The indexer throws KeyNotFoundException if the key is missing, so this only
            // tolerates a key that is present with a null value. On null, Millesime keeps its
            // previous value.
            if (dictionnaireValeurs[this._formuleMillesimeUtilise] != null)
            {
                this.Millesime = Convert.ToString(dictionnaireValeurs[this._formuleMillesimeUtilise]);
                // Each reserved formula key is removed once it is consumed, so that
                // RafraichirInformationsDeclarations only sees the per-declaration criterion
                // formulas. That is why it runs after this method, AlimenterVisuelResultats and...
                // the order here matters.
                dictionnaireValeurs.Remove(this._formuleMillesimeUtilise);
            }
        }

        /// <summary>
        /// Récupérer la valeur des codeEtat
        /// </summary>
        /// <param name="contexteParametre">Contexte d'entrée de la fonction EcranParametrer.</param>
        private void RecupererCodeEtatsEtInitialiserListe(ContexteParametre contexteParametre)
        {
            string paramValeurListe = ChaineParametresRules.ObtenirValeurParametre(contexteParametre.ZoneParametrage, ChaineParametresRules.CleParametreCodeEtat);
            // Distinct removes duplicate state codes, so a code listed twice in the parameter zone
            // yields only one declaration.
            List<string> codesEtat = ChaineParametresRules.DecouperValeurEnListe(paramValeurListe).Distinct().ToList();
            
            // On recherche les déclarations en concernant
            BusinessResult<List<Declaration>> result = ServiceProviderHelper<IDeclarationService>.Instance.ObtenirListeDeclaration(UIContext.DefaultContext.DossierId, 
                this._utiliserValeurs.Contexte.DateDebutPeriode, this._utiliserValeurs.Contexte.DateFinPeriode, NiveauContenuDeclaration.Resume);
            if (this.CheckBusinessResult(result))
            {
                List<Declaration> declConcernees = result.Value.Where(decl => codesEtat.Contains(decl.Code)).ToList();
                List<string> decltsNonTrouve = DemandeGenerationEDIUIRules.ObtenirCodesEtatManquant(codesEtat, declConcernees);

                // Codes with no existing declaration for the period still get a declaration from
                // the service, so every requested code can appear in the grid. A null list from
                // the service makes ToList throw.
                declConcernees.AddRange(CreerDeclarationsPourCodeEtatSans(decltsNonTrouve).ToList());

                if (declConcernees.HasElement())
                {
                    // Récupération des déclarations et des codesEtat concernés
                    List<string> codesParams = declConcernees.Select(decl => decl.DeclarationCritereGenerationCode).Distinct().ToList();
                    // On recherche le(s) formule(s) EF+ éventuel associé à la ou aux codes états
                    BusinessResult<Dictionary<string, string>> dictionaryResult = ServiceProviderHelper<IDeclarationService>.Instance.ObtenirDeclCritereGeneration(codesParams, this._utiliserValeurs.Contexte.DateFinPeriode);
                    if(this.CheckBusinessResult(dictionaryResult))
                    {
                        // Recherche et  association
                        foreach (Declaration declaration in declConcernees)
                        {
                            // A declaration whose criterion code has no entry in the service
                            // dictionary is left out of CritereDeclaration and never shown.
                            // CritereDeclaration.Add throws if the same declaration is added
                            // twice, for example if this runs a second time without clearing.
                            if (dictionaryResult.Value.ContainsKey(declaration.DeclarationCritereGenerationCode))
                            {
                                // On associe la déclaration à la formule EF+ concernée pouvant être "null" s'il n'y en a pas
                                this.CritereDeclaration.Add(declaration, dictionaryResult.Value[declaration.DeclarationCritereGenerationCode]);
                            }
                        }
                        // Ajout des formules EF+
                        listeFormulesEFPlus.AddRange(dictionaryResult.Value.Values);
                    }
                }
            }
        }

        /// <summary>
        /// Permet de recuperer la liste des destinataires de la liasse
        /// </summary>
        private void AlimenterDestinataires()
        {
            this.AlimenterDestinatairesTDFC();
        }

        /// <summary>
        /// Permet de recuperer la liste des destinataires de transmission de la liasse aux TDFC
        /// </summary>
        private void AlimenterDestinatairesTDFC()
        {
            this.DestinatairesTDFC = string.Empty;

            // Récupère les conventions sociétés
            BusinessResult<List<Convention>> resultConventions = ServiceProviderHelper<IPartenaireService>.Instance.ChargerListeConvention(UIContext.DefaultContext.DossierId, TypeFlux.ReceptionEDI, FormatEDI.EncoursSoldeDebitClient);
            if (this.CheckBusinessResult(resultConventions))
            {
                List<TypePartenaire> typePartenaires = this.AlimenterListeTypesDestinatairesTDFC(resultConventions.Value);
                this.DestinatairesTDFC = ComptaGenerale.Declarations.UIRules.TeletransmissionEDIUIRules.DonneDestinatairesDepuisListeTypePartenaires(typePartenaires);
            }
        }

        /// <summary>
        /// Permet d'alimenter la liste de destinataires de transmission de la liasse aux TDFC
        /// </summary>
        /// <param name="conventions">Liste des conventions de la société</param>
        /// <returns>Liste des destinataires de transmission de la liasse aux TDFC</returns>
        private List<TypePartenaire> AlimenterListeTypesDestinatairesTDFC(List<Convention> conventions)
        {
            List<TypePartenaire> listeTypePartenairesDestinationTDFC = new List<TypePartenaire>();

            foreach (Convention convention in conventions)
            {
                // A missing DateDebut counts as DateTime.MaxValue, so a convention with no start
                // date only matches a period ending at MaxValue. A missing DateFin means it has no
                // end. Example: a period ending 31/12 and a convention running 01/01 to null is
                // kept.
                if (this._utiliserValeurs.Contexte.DateFinPeriode >= convention.DateDebut.GetValueOrDefault(DateTime.MaxValue) &&
                    this._utiliserValeurs.Contexte.DateFinPeriode <= convention.DateFin.GetValueOrDefault(DateTime.MaxValue))
                {
                    BusinessResult<PartenaireCFGIP> businessResultPartenaire = ServiceProviderHelper<IPartenaireService>.Instance.LirePartenaire(convention.PartenaireEntrepriseTiersId);
                    if (!this.CheckBusinessResult(businessResultPartenaire))
                    {
                        // The first partner that fails to load stops the loop. The types already
                        // collected are still returned and used as the recipients.
                        break;
                    }
                    else
                    {
                        // Each partner type is recorded only once, however many conventions point
                        // at it.
                        if (businessResultPartenaire.Value.TypePartenaire != null && !listeTypePartenairesDestinationTDFC.Contains(businessResultPartenaire.Value.TypePartenaire.Value))
                        {
                            listeTypePartenairesDestinationTDFC.Add(businessResultPartenaire.Value.TypePartenaire.Value);
                        }
                    }
                }
            }

            return listeTypePartenairesDestinationTDFC;
        }

        /// <summary>
        /// Permet de créer une déclaration pour chaque code etat sans
        /// </summary>
        /// <param name="codeDeclManquant">Liste des codes etat sans</param>
        /// <returns>Liste des declarations pour les codes état sans</returns>
        private List<Declaration> CreerDeclarationsPourCodeEtatSans(List<string> codeDeclManquant)
        {
            BusinessResult<List<Declaration>> result = ServiceProviderHelper<IDeclarationService>.Instance.ObtenirCodesParamEtCriterePourListeCodeEtat(codeDeclManquant, UIContext.DefaultContext.DossierId);
            // The returned value is used even when the check fails, so callers may receive null.
            this.CheckBusinessResult(result);
            return result.Value;
        }

        /// <summary>
        /// Alimenter les propriétées pour l'affichages des valeurs
        /// </summary>
        /// <param name="dictionnaireValeurs">Dictionnaire contenant les données utile via EFplus</param>
        private void AlimenterVisuelResultats(Dictionary<string,object> dictionnaireValeurs)
        {
            // The unboxing casts need the values to be boxed decimals: a null or another numeric
            // type throws InvalidCastException. Rounding keeps 2 decimals, with banker's rounding,
            // so 12.345 becomes 12.34.
            this.ResultatFiscal = System.Math.Round((decimal)dictionnaireValeurs[this._formuleResultatFiscal],2);
            this.ResultatComptable = System.Math.Round((decimal)dictionnaireValeurs[this._formuleResultatComptable],2);
            dictionnaireValeurs.Remove(this._formuleResultatFiscal);
            dictionnaireValeurs.Remove(this._formuleResultatComptable);
        }

        /// <summary>
        /// Alimente la propriété "Periode"
        /// </summary>
        private void AlimenterVisuelPeriode()
        {
            this.Periode = ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.Periode", 
                this._utiliserValeurs.Contexte.DateDebutPeriode.ToString("d"),
                this._utiliserValeurs.Contexte.DateFinPeriode.ToString("d"));
        }

        /// <summary>
        /// Alimente la propriété sur le résultat du contrôle générateur EDI
        /// </summary>
        /// <param name="dictionnaireValeurs">Dictionnaire contenant les données utile via EFplus</param>
        private void AlimenterResultatControleGenerationEDI(Dictionary<string, object> dictionnaireValeurs)
        {
            if(dictionnaireValeurs[this._formuleControleGenerationEDI] != null)
            {
                // The formula flags a blocking control, so the value is inverted: true from the
                // formula means generation is not allowed. A null value leaves
                // EstControleGenerationEDIValide at false, its default.
                this.EstControleGenerationEDIValide = !(bool)dictionnaireValeurs[this._formuleControleGenerationEDI];
                dictionnaireValeurs.Remove(this._formuleControleGenerationEDI);
            }
        }

        /// <summary>
        /// Récupérer les valeurs des formules EF+
        /// </summary>
        /// <returns>Valeurs des formules EF+</returns>
        private BusinessResult<Dictionary<string, object>> RecupererValeursAvecEFPlus()
        {
            // A single evaluation covers the reserved formulas and every criterion formula. The
            // returned dictionary is keyed by the formula text.
            return this._utiliserValeurs.LireListeValeurParExpression(this.listeFormulesEFPlus, EnumTypeChargementClasseParametree.Promise);
        }

        /// <summary>
        /// Rafraichit les informations relatives aux déclarations normalisées
        /// </summary>
        private void RafraichirInformationsDeclarations(Dictionary<string, object> dictionnaireValeurs)
        {
            this.Declarations.Clear();
            // A declaration is shown only when its criterion formula was evaluated and returned
            // true. A non-bool value throws at the cast. A declaration without a formula is not
            // shown.
            this.Declarations.AddRange(CritereDeclaration.Keys.Where(decl => CritereDeclaration[decl] != null && dictionnaireValeurs.ContainsKey(CritereDeclaration[decl]) && (bool)dictionnaireValeurs[CritereDeclaration[decl]]));
            this.ChargerDemandesDeGeneration();
        }

        /// <summary>
        /// Chargement des demandes de génération
        /// </summary>
        private void ChargerDemandesDeGeneration()
        {
            // On recharge la liste des demandes de génération
            BusinessResult result = new BusinessResult();
            List<DemandeGenerationEDIUI> liste = new List<DemandeGenerationEDIUI>();
            
            foreach (Declaration declaration in Declarations)
            {
                // This assumes PeriodeCourante is set. The return year sent is whatever
                // RecupererMillesime stored, which may be null.
                BusinessResult<DemandePourLiasseSOAPDTO> businessResult = ServiceProviderHelper<IEDISOAPContract>.Instance.ObtenirDemandePourLiasse(declaration.DossierId, declaration.Code, this.Millesime, this.PeriodeCourante.Id);
                result.Merge(businessResult);
                // result holds every merged outcome so far, so after one failure all later
                // declarations fall through to a temporary request. The whole grid is then not
                // loaded, because the final check fails.
                if (result.IsSuccess && businessResult.Value != null)
                {
                    liste.Add(TeletransmissionEDIConverter.DemandePourLiasseSOAPDTOToDemandeGenerationEDIUI(businessResult.Value));
                }
                else
                {
                    // La demande n'existe pas on crée une nouvelle demande temporaire
                    // Cette demande sera rendue persistante que si l'utilisateur génère la liasse avec LancerGenerationFichierEDICommand
                    liste.Add(new DemandeGenerationEDIUI(Guid.NewGuid(), Guid.NewGuid(), declaration.Code, EtatGenerationEDIUI.NonGenere, DateTime.Now, null, new List<DemandeGenerationEDIParDestinataireUI>(), null, Guid.NewGuid()));
                }
            }
            if (this.CheckBusinessResult(result))
            {
                // The grid is replaced only if every server call succeeded. Otherwise the previous
                // rows stay.
                this.CurrentEntities.LoadFrom(liste);
            }
        }

        #endregion Méthodes publiques

        #region Méthodes sur événement
        ///<summary>
        /// Méthode sur l'événement CurrentItemChange de CurrentItemsProperty
        ///</summary>
        ///<param name="sender">La source de l'événement.</param>
        ///<param name="e">L'argument de l'événement.</param>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DemandeGenerationEDIUIView> e)
        {
            // Children are loaded whenever a row with a different Id becomes selected.
            if (e.NewCurrentItem != null)
            {
                // Nous avons la 1ère ligne
                if (!GuidHelper.IsEqual(e.OldCurrentItem?.Id, e.NewCurrentItem.Id))
                {
                    // Nous avons une nouvelle ligne sélectionnée
                    this.LiasseSelectionne = e.NewCurrentItem.CodeLiasse;

                    // Chargement des demandes pour destinataire (enfants)
                    if (e.NewCurrentItem.EtatGeneration != EtatGenerationEDIUI.NonGenere)
                    {
                        BusinessResult<List<DemandePourDestinataireSOAPDTO>> result = ServiceProviderHelper<IEDISOAPContract>.Instance.ObtenirDemandePourDestinataireEnfants(UIContext.DefaultContext.DossierId, e.NewCurrentItem.Id);
                        if (this.CheckBusinessResult(result))
                        {
                            List<DemandeGenerationEDIParDestinataireUI> liste = new List<DemandeGenerationEDIParDestinataireUI>();
                            foreach (DemandePourDestinataireSOAPDTO demandePourDestinataireSOAPDTO in result.Value)
                            {
                                liste.Add(TeletransmissionEDIConverter.ConvertirDemandePourDestinataireSOAPDTOEnDemandeGenerationEDIParDestinataireUI(demandePourDestinataireSOAPDTO));
                            }

                            e.NewCurrentItem.ListeDeclarationDestinataire.LoadEntities(DemandeGenerationEDIUIRules.OrdonneListeDeclarationDestinataireEDIUIParDestinataire(liste));
                        }
                    }
                }
            }
        }

        #endregion

        #endregion Méthodes

        #region Commandes

        #region LancerGenerationFichierEDICommand

        /// <summary>
        /// Commande de Lancement de la génération des fichiers EDI
        /// </summary>
        public static readonly ViewCommandProperty<TeletransmissionEDIModule> LancerGenerationFichierEDICommandProperty = new ViewCommandProperty<TeletransmissionEDIModule>("LancerGenerationFichierEDICommand", LancerGenerationFichierEDICommandProperty_Execute, LancerGenerationFichierEDICommandProperty_CanExecute);

        /// <summary>
        /// Commande de Lancement de la génération des fichiers EDI
        /// </summary>
        public ViewCommand LancerGenerationFichierEDICommand
        {
            get
            {
                return this.GetValue(LancerGenerationFichierEDICommandProperty);
            }
        }
        #endregion

        #region LancerGenerationFichierEDICommandProperty CanExecute/Execute

        /// <summary>
        /// Méthode sur l'événement CanExecute de LancerGenerationFichierEDICommandProperty
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">L'argument de l'événement.</param>
        private static void LancerGenerationFichierEDICommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<TeletransmissionEDIModule> e)
        {
            if (!e.EntityView.CurrentItems.SelectedItems.HasElement())
            {
                e.CanExecute = false;
            }
            else
            {
                e.CanExecute = true; 
            }
        }

        /// <summary>
        /// Méthode sur l'événement Execute de LancerGenerationFichierEDICommandProperty
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">L'argument de l'événement.</param>
        private static void LancerGenerationFichierEDICommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TeletransmissionEDIModule> e)
        {
            string message = e.EntityView.MessageBloquantGenerationFichierEDI();
            if (!string.IsNullOrEmpty(message))
            {
                // The message is a resource key, not text; the business error handling is expected
                // to resolve it.
                e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeObligatoire, message);
                return;
            }

            // An existing request is replaced: after confirmation the old one is cancelled, then a
            // new one is prepared. If the user declines, nothing is sent, but the grid is still
            // reloaded.
            if (e.EntityView.CurrentItems.CurrentItem.EtatGeneration != EtatGenerationEDIUI.NonGenere)
            {
                if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.DemandeRemplacementGeneration"), MessageBoxButton.YesNo, DialogResult.Yes) == MessageBoxResult.Yes)
                {
                    if (!e.EntityView.CurrentItems.CurrentItem.Id.IsNullOrEmpty())
                    {
                        e.EntityView.CheckBusinessResult(AnnulationDemandeGeneration(e.EntityView.CurrentItems.CurrentItem));
                    }
                    // This runs even if the cancellation failed, as long as CheckBusinessResult
                    // does not throw.
                    e.EntityView.CheckBusinessResult(LancementDemandeGenerationFichierEDI(e.EntityView));
                }
            }
            else
            {
                e.EntityView.CheckBusinessResult(LancementDemandeGenerationFichierEDI(e.EntityView));
            }

            // On récharge la grille pour être sur d'être en phase avec le serveur
            e.EntityView.ChargerDemandesDeGeneration();
        }

        /// <summary>
        /// Retourne le message d'erreurs bloquantes pour la génération d'un fichier EDI
        /// </summary>
        /// <returns>Messaage d'erreurs bloquantes</returns>
        public string MessageBloquantGenerationFichierEDI()
        {
            string message = null;

            // Checks are done in priority order, and only the first failing one is reported.
            if (!InternetConnection.CheckInternetConnection(true))
            {
                message = "ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.ConnexionInternetInexistante";
            }
            else if (this.DestinatairesTDFC.IsNullOrEmpty() || !this.DestinatairesTDFC.Contains(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.DGFiP")))
            {
                message = "ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.ErreurDestinataire";
            }
            else if (!this.EstControleGenerationEDIValide)
            {
                message = "ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.ControleGenerationEDIImpossible";
            }
            return message;
        }

        /// <summary>
        /// Ouvre la pop-up d'affichage du rapport de traitements
        /// </summary>
        /// <param name="rapportId">Identifiant du rapport à afficher</param>
        private static void AfficherRapportTraitement(System.Guid rapportId)
        {
            TreatmentReport treatment = new TreatmentReport
            {
                DomainId = UIContext.DefaultContext.IdDomaine,
                TreatmentType = new TreatmentType(),
                Id = rapportId
            };
            // The report is looked up with the GenerationEDI treatment type and this domain; both
            // are needed to find it.
            treatment.TreatmentType.Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.GenerationEDI);

            var parameters = new TreatmentReportParameters
            {
                TreatmentReports = new List<TreatmentReport> { treatment }
            };

            using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
            {
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                // The stream is deserialized before Br is checked, so a failed response that
                // carries a body that is not valid XML throws here.
                TreatmentReportResponse resultat = (TreatmentReportResponse)dataContractSerializer.ReadObject(response.Stream);

                if (response.Br.IsSuccess && !((IEnumerable<TreatmentReport>)resultat.TreatmentReports).IsNullOrEmpty())
                {
                    TreatmentReport t = resultat.TreatmentReports[0];
                    if (t != null)
                    {
                        TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = t });
                    }
                }
            }
        }

        /// <summary>
        /// Annulation de la demande de génération du fichier EDI
        /// </summary>
        /// <param name="demande">Demande de géneration</param>
        /// <returns>Le résultat métier de l'appel au service</returns>
        private static BusinessResult AnnulationDemandeGeneration(DemandeGenerationEDIUIView demande)
        {
            return ServiceProviderHelper<IEDISOAPContract>.Instance.AnnulerDemandePourLiasse(demande.DossierId, demande.Id);
        }

        /// <summary>
        /// Lancement de la demande de génération du fichier EDI
        /// </summary>
        /// <param name="view">Le UIView</param>
        /// <returns>Le résultat métier de l'appel au service</returns>
        private static BusinessResult LancementDemandeGenerationFichierEDI(TeletransmissionEDIModule view)
        {
            BusinessResult result = new BusinessResult();
            // The wait status is turned off in finally, so the cursor is restored even if the
            // service call or a dialog throws.
            Wait.EnableWaitStatus();
            try
            {
                ParamTestParametrageModeleSOAPDTO testParametrage = null;
                // Test parameters are sent only from an employee machine; elsewhere the field is
                // null.
                if(EstTestParametrageVisible)
                {
                    testParametrage = new ParamTestParametrageModeleSOAPDTO()
                    {
                        EstTestParametrage = view.TestParametrageModeleDeLiasse,
                        EnvironnementCible = ObtenirEnvironnementCibleEDISOAPDTO(view.TestParametrageEnvironnementCible)
                    };
                }

                BusinessResult<ResultatPreparerDemandePourLiasseSOAPDTO> resultatPreparerDemandePourLiasse = ServiceProviderHelper<IEDISOAPContract>.Instance.PreparerDemandePourLiasse(
                    new PreparerDemandePourLiasseSOAPDTO
                    {
                        CodeLiasse = view.CurrentItems.CurrentItem.CodeLiasse,
                        DossierId = UIContext.DefaultContext.DossierId,
                        Millesime = view.Millesime,
                        PeriodeComptableId = view.PeriodeCourante.Id,
                        Procedure = view.ObtenirProcedureEDISOAPDTO(),
                        Scenario = view.ObtenirScenarioEDISOAPDTO(),
                        EstTest = !RuntimeEnvironmentHelper.IsProductionEnvironment || ApplicationHelper.TryIsEmployeeMachine() || ClientContext.Current.InstalledLicence.IsInternalLicence,
                        ParamTestParametrageModele = testParametrage
                    },
                view._utiliserValeurs.ContexteSource);

                // si erreur sur le service appel de l'affichage du rapport
                if (!resultatPreparerDemandePourLiasse.IsSuccess)
                {
                    if (resultatPreparerDemandePourLiasse.Value != null && !resultatPreparerDemandePourLiasse.Value.RapportId.IsNullOrEmpty())
                    {
                        TeletransmissionEDIModule.AfficherRapportTraitement(resultatPreparerDemandePourLiasse.Value.RapportId);
                        // The violations are cleared because the report already shows them. Only the
                        // failure status, without messages, reaches the caller.
                        resultatPreparerDemandePourLiasse.Violations.Clear();
                    }
                    result.Merge(resultatPreparerDemandePourLiasse);
                }
                else
                {
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.FinGeneration"), MessageBoxButton.OK);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
            return result;
        }

        /// <summary>
        /// Permet d'obtenir le scénario EDI en fonction du mode d'utilisation de l'application
        /// </summary>
        /// <returns>Scénario EDI</returns>
        private ScenarioEDISOAPDTO ObtenirScenarioEDISOAPDTO()
        {
            ScenarioEDISOAPDTO scenario = ScenarioEDISOAPDTO.Teledeclaration;
            // Later checks override earlier ones. The expert-communication mode wins, and inside
            // it any recipient text containing "OGA" selects the OGA-to-GIE scenario.
            if (ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence) == ModeFonctionnementApplication.Generalise)
            {
                scenario = ScenarioEDISOAPDTO.TransmissionAExpert;
            }
            if (ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence) == ModeFonctionnementApplication.PourExpertComptableCommunication)
            {
                if (this.DestinatairesTDFC.Contains("OGA"))
                {
                    scenario = ScenarioEDISOAPDTO.TransmissionOGAVersGIE;
                }
                else
                {
                    scenario = ScenarioEDISOAPDTO.TransmissionEntreprise;
                }
            }

            return scenario;
        }

        /// <summary>
        /// Permet d'obtenir la procédure EDI
        /// </summary>
        /// <returns>Procédure EDI</returns>
        private ProcedureEDISOAPDTO ObtenirProcedureEDISOAPDTO()
        {
            ProcedureEDISOAPDTO procedure = ProcedureEDISOAPDTO.LiasseFiscale;

            return procedure;
        }

        /// <summary>
        /// Retourne l'environnement cible EDI
        /// </summary>
        /// <param name="environnementCible">Environnement cible UI</param>
        /// <returns>Environnement cible EDISOAPDTO</returns>
        private static EnvironnementCibleEDISOAPDTO ObtenirEnvironnementCibleEDISOAPDTO(EnvironnementCibleEDI environnementCible)
        {
            switch (environnementCible)
            {
                case EnvironnementCibleEDI.EmtechTest:
                    return EnvironnementCibleEDISOAPDTO.EmtechTest;
                case EnvironnementCibleEDI.EmtechReception:
                    return EnvironnementCibleEDISOAPDTO.EmtechReception;
                case EnvironnementCibleEDI.TDFCTest:
                    return EnvironnementCibleEDISOAPDTO.TDFCTest;
                case EnvironnementCibleEDI.TDFCPreproduction:
                    return EnvironnementCibleEDISOAPDTO.TDFCPreproduction;
                case EnvironnementCibleEDI.TDFCProduction:
                    return EnvironnementCibleEDISOAPDTO.TDFCProduction;
                // Any unlisted value falls back to EmtechTest, never to production.
                default:
                    return EnvironnementCibleEDISOAPDTO.EmtechTest;
            }
        }
        #endregion

        #endregion

    }
}
