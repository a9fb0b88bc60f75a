#pragma warning disable CS1572, CS1573

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.CodeDom.Compiler;
using CO.Res.Unlocalized;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.LibrairiesTechniques.Metrics;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.Common.EDI.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
	/// <summary>
	/// Représente la vue de l'entité métier <see cref="TeletransmissionUI"/>.
	/// </summary>
	public class TeletransmissionUIView : Lanlavik.Windows.Data.EntityViewBase<TeletransmissionUI>
	{
		#region Constants

		/// <summary>
		/// Clé pour l'accès aux ressources
		/// </summary>
		private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.TeletransmissionTVAUIControl";

		/// <summary>
		/// Représente les erreurs concernant le formulaire
		/// </summary>
		private const string Cst_ExistePlusieursComptes = ".ExistePlusieursComptes";

		#endregion

		#region Properties descriptors

		/// <summary>
		/// Descripteur de la commande TeletransmettreDeclTVA.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<TeletransmissionUI>.ViewCommandProperty<TeletransmissionUIView> TeletransmettreDeclTVACommandProperty =
			new Lanlavik.Windows.Data.Internal.ViewBase<TeletransmissionUI>.ViewCommandProperty<TeletransmissionUIView>("TeletransmettreDeclTVACommand", TeletransmettreDeclTVACommandProperty_Execute, TeletransmettreDeclTVACommandProperty_CanExecute);

		/// <summary>
		/// Descripteur de la commande AffecterCptBancaire.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<TeletransmissionUI>.ViewCommandProperty<TeletransmissionUIView> AffecterCptBancaireCommandProperty =
			new Lanlavik.Windows.Data.Internal.ViewBase<TeletransmissionUI>.ViewCommandProperty<TeletransmissionUIView>("AffecterCptBancaireCommand", AffecterCptBancaireCommandProperty_Execute, AffecterCptBancaireCommandProperty_CanExecute);

		/// <summary>
		/// Descripteur de l'instance de la vue.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TeletransmissionUI, TeletransmissionUIView> TeletransmissionUIViewInstance =
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TeletransmissionUI, TeletransmissionUIView>();

		/// <summary>
		/// Descripteur de la propriété DeclarationTVA.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, DeclarationTVA, DeclarationTVAView> DeclarationTVAProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, DeclarationTVA, DeclarationTVAView>("DeclarationTVA");

		/// <summary>
		/// Descripteur de la propriété FormulaireTVA.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, FormulaireTVA, FormulaireTVAView> FormulaireTVAProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, FormulaireTVA, FormulaireTVAView>("FormulaireTVA");

		/// <summary>
		/// Descripteur de la propriété ListeDestinataire.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<TeletransmissionUI, TeletransmissionUIView, string> ListeDestinataireProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<TeletransmissionUI, TeletransmissionUIView, string>("ListeDestinataire");

		/// <summary>
		/// Descripteur de la propriété CompteBancaireId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, Guid> CompteBancaireIdProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, Guid>("CompteBancaireId");

		/// <summary>
		/// Descripteur de la propriété Estglobal.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, bool?> EstglobalProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, bool?>("Estglobal");

		/// <summary>
		/// Descripteur de la propriété ListeLignesEDI.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<TeletransmissionUI, TeletransmissionUIView, LigneTransfertEDIUI, LigneTransfertEDIUIView> ListeLignesEDIProperty =
			new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<TeletransmissionUI, TeletransmissionUIView, LigneTransfertEDIUI, LigneTransfertEDIUIView>("ListeLignesEDI");

		#endregion

		#region Properties

		/// <summary>
		/// Obtient la <see cref="System.String"/> représentant les destinataires.
		/// </summary>
		public String Destinataires
		{
			get
			{
				var destinataires = new StringBuilder();
				foreach (var destinataire in ListeDestinataire)
				{
					destinataires.AppendLine(destinataire);
				}
				return destinataires.ToString();
			}
		}

		#endregion

		#region Input properties descriptors

		/// <summary>
		/// Commande de TeletransmettreDeclTVA.
		/// </summary>
		public Lanlavik.Windows.Input.ViewCommand TeletransmettreDeclTVACommand => GetValue<Lanlavik.Windows.Input.ViewCommand>(TeletransmettreDeclTVACommandProperty);

		/// <summary>
		/// Détermine si la commande de <see cref="TeletransmettreDeclTVACommandProperty"/> peut être exécutée.
		/// </summary>
		private static void TeletransmettreDeclTVACommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<TeletransmissionUIView> e)
		{
			e.CanExecute = true;
		}

		/// <summary>
		/// Handler d'exécution de <see cref="TeletransmettreDeclTVACommandProperty"/>. Génère les fichiers EDI.
		/// </summary>
		private static void TeletransmettreDeclTVACommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<TeletransmissionUIView> e)
		{
            #region code complémentaire Backup - SAV
            e.EntityView.CheckBusinessResult(e.EntityView.GenererEdi(false));
            #endregion
		}

        /// <summary>
        /// Genere les ediTVa en fonction des lignes selectionnées
        /// </summary>
        public BusinessResult GenererEdi(bool estClotureGlobale)
        {
            var result = new BusinessResult();

            var nbFichierGenere = 0;
            Wait.EnableWaitStatus();
            try
            {
                result.Merge(AutoriserTeletransmission(this, estClotureGlobale));
                if (result.IsSuccess)
                {
                    //Enregistrement des comptes bancaires. Les comptes bancaires correspondent aux 
                    //compte par défaut pour le TypeDate de la declaration, nécessaire pour retrouver 
                    //les comptes et montants sur les acomptes
                    var resultSauvegardeCptBancaire = EnregistrerDonneesBancaires();
                    result.Merge(resultSauvegardeCptBancaire);
                    if (result.IsSuccess)
                    {
                        //Charger le formulaire pour émettre les message sur les version d'EDI TVA
                        var resultFormulaireTVA = ServiceProviderHelper<IParametrageStdTVAService>.Instance.ChargerFormulaireTVA(DeclarationTVA.FormulaireTVACode);
                        result.Merge(resultFormulaireTVA);
                        if (resultFormulaireTVA.IsSuccess && resultFormulaireTVA.Value != null)
                        {
                            foreach (var ligne in ListeLignesEDI.Where(l => l.EstSelectionne.GetValueOrDefault() && !l.CodeEtat.IsNullOrEmpty()))
                            {
                                result.Merge(GenererEdiPourLigne(ligne));
                                if (!result.IsSuccess)
                                {
                                    break;
                                }
                                nbFichierGenere++;
                            }
                        }
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
            if (result.IsSuccess && nbFichierGenere > 0 && !estClotureGlobale)
            {
                DialogBox.ShowInformation(nbFichierGenere == 1 ? Cst_ResourcesContext + ".ConfirmationGenerationFichier" : Cst_ResourcesContext + ".ConfirmationGenerationFichiers");
            }
            return result;
        }

        private BusinessResult GenererEdiPourLigne(LigneTransfertEDIUIView ligne)
        {
            var res = new BusinessResult();
            using (new COMetric().ScopeTrackMetric(nameof(GenererEdiPourLigne), new Dictionary<string, string> { { nameof(LigneTransfertEDIUIView.CodeEtat), ligne.CodeEtat }, { nameof(LigneTransfertEDIUIView.Date), ligne.Date.HasValue ? ligne.Date.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty } }))
            {
                #region Instanciation des infos de l'interop

                var teleInterop = new TeletransmissionInterop
                {
                    CodeEtat = ligne.CodeEtat,
                    CodeSociete = EntreeComptaUIContext.DefaultContext.CodeDossier,
                    DateEntitePrincipale = Entity.DeclarationTVA.DateDeclaration,
                    DateInstance = ligne.Date.Value,
                    TypeFormat = TTeleTransFormat.FormatEDI,
                    DateDebutPeriode = Entity.DeclarationTVA.DateDebutDeclaration,
                    DateFinPeriode = ligne.Date.Value,
                    ListeDestinataires = TeletransmissionTvaServiceManager.AffecterDestinataireEntiteInterop(ListeDestinataire, ligne.TypeLigne)
                };

                var estRemboursementAcompte = ligne.TypeLigne == TypeGeneration.RemboursementAcompte && (Entity.DeclarationTVA == null || !GuidHelper.IsEqual(ligne.Id, Entity.DeclarationTVA.Id));

                if (ligne.TypeLigne == TypeGeneration.Acompte || estRemboursementAcompte)
                {
                    res.Merge(TraiterAcompte(estRemboursementAcompte, ligne, teleInterop));
                }
                else
                {
                    var resultTeletransDeclaration =
                        TeletransmissionTvaServiceManager.TeletransmettreDeclaration(Entity.DeclarationTVA,
                            ligne.TypeLigne, teleInterop, this.ListeLignesEDI.FirstOrDefault(x => x.TypeLigne == TypeGeneration.Declaration) == null);
                    res.Merge(resultTeletransDeclaration);
                }

                #endregion


                if (res.IsSuccess)
                {
                    var result = TeletransmissionTvaServiceManager.Editer(UpdatingEntity.DeclarationTVA, ligne.CodeEtat, ligne.Date.GetValueOrDefault(), ligne.TypeLigne);
                    res.Merge(result);
                    if (res.IsSuccess)
                    {
                        // [26.20] PR-TAC-FIX-S040-III : mettre à jour la date de dernière génération et l'état d'envoi
                        if(!ligne.IsEditing)
                        {
                            ligne.BeginEdit();
                        }
                        ligne.EtatEnvoi = EtatEnvoiDeclarationTVA.EnCours;
                        ligne.DtGeneration = DateTime.Now;
                        ligne.EndEdit();
                    }
                }
            }
            return res;
        }

        private BusinessResult TraiterAcompte(bool estRemboursementAcompte, LigneTransfertEDIUIView ligneEdi, TeletransmissionInterop teleInterop)
        {
            BusinessResult result = new BusinessResult();
            //Vérification si possibilité de teletransmettre l'acompte en fonction de la date de l'acompte
            var teletransAutorise = estRemboursementAcompte || TeletransmissionRules.EstPossibleSelectionnerAcompteSelonDate(ligneEdi.Date.Value);
            if (!teletransAutorise)
            {
                Wait.DisableWaitStatus();
                try
                {
                    teletransAutorise = DialogBox.Confirm(TVAErrorsCodes.DateDepotAcompteDepassee, ligneEdi.Date.ToShortDateString()) == MessageBoxResult.OK;
                }
                finally
                {
                    Wait.EnableWaitStatus();
                }
            }
            if (teletransAutorise)
            {
                result = TeletransmissionTvaServiceManager.TeletransmettreAcompte(
                Entity.DeclarationTVA.ListeAcompte.Find(a => DateHelper.IsEqualTo(a.DtAcompte, ligneEdi.Date, DateComparisonType.DateOnly)),
                ligneEdi.TypeLigne, teleInterop, ListeLignesEDI.FirstOrDefault(x => x.TypeLigne == TypeGeneration.Declaration) == null);
            }
            return result;
        }

        /// <summary>
        /// Sauvegarde les données bancaires si nécessaire.
        /// </summary>
        public BusinessResult EnregistrerDonneesBancaires()
        {
            var result = new BusinessResult();

            // M 34214
            if (IsEditing)
            {
                EndEdit();
            }
            // Transformation de l'UI en Modèle
            var declarationTvaEntite = UIRules.TeletransmissionUIRules.TransformationTeletransmissionUIVersDeclTva(Entity);

            if (DeclarationTVARules.EstPossibleModifierDeclarationTVA(declarationTvaEntite.EtatDecl))
            {
                // Sauvegarde
                result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclTvaEtAcptsAvecCptsBancaires(declarationTvaEntite));
            }
            else
            {
                result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerAcomptesAvecCptsBancaires(declarationTvaEntite.ListeAcompte));
            }

            Refresh();
            return result;
        }

        public BusinessResult EnregistrerAcomptes()
        {
            var result = new BusinessResult();

            // M 34214
            if (IsEditing)
            {
                EndEdit();
            }
            // Transformation de l'UI en Modèle
            var declarationTvaEntite = UIRules.TeletransmissionUIRules.TransformationTeletransmissionUIVersDeclTva(Entity);
            if (!DeclarationTVARules.EstPossibleModifierDeclarationTVA(declarationTvaEntite.EtatDecl))
            {
                // lorsqu'on génère un EDI on enregistre également les acomptes
                result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerAcomptesAvecCptsBancaires(declarationTvaEntite.ListeAcompte));
            }
            Refresh();
            return result;
        }

        /// <summary>
        /// Effectue des contrôles sur les informations d'état, de montant et de bancaire.
        /// </summary>
        /// <param name="teletransmission"></param>
        /// <returns></returns>
        private static BusinessResult AutoriserTeletransmission(TeletransmissionUIView teletransmission, bool estClotureGlobale)
        {
            var res = new BusinessResult();
            var listeLigneEdiValide = teletransmission.ListeLignesEDI.Where(l => l.EstSelectionne.GetValueOrDefault());
            if (estClotureGlobale || listeLigneEdiValide.Any())
            {
                res.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.ControlerPartenairesEDIPourGenerationEDITVA(teletransmission.DeclarationTVA.Entity));
                if (res.IsSuccess)
                {
                    // Transformation de l'UI en Modèle
                    var declarationTvaEntite = UIRules.TeletransmissionUIRules.TransformationTeletransmissionUIVersDeclTva(teletransmission.Entity);
                    // Récupération de la liste des destinataires à partir des paramrages EDI partenaires
                    var resultListeDestinataires = ServiceProviderHelper<IDeclarationTVAService>.Instance.ObtenirListeDestinairePourGenerationEDITVA(declarationTvaEntite);
                    res.Merge(resultListeDestinataires);
                    if (resultListeDestinataires.IsSuccess && !teletransmission.ListeDestinataire.ToList().SequenceEqual(resultListeDestinataires.Value.ToList()))
                    {
                        teletransmission.ListeDestinataire = resultListeDestinataires.Value;
                        new ObjectContext().InstanceFor(InstanceClasseMappeeDataProvider.DataProviderDescription).InvaliderCache();
                    }
                    res.Merge(TeletransmissionRules.EstNbDestinatairesOk(teletransmission.ListeDestinataire.ToList()));

                    if (res.IsSuccess)
                    {
                        foreach (var ligne in listeLigneEdiValide)
                        {
                            res.Merge(AutoriserTeletransmissionLigne(teletransmission, ligne));
                            if (!res.IsSuccess)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                res.AddError(COBusinessErrorKinds.DonneeObligatoire, Cst_ResourcesContext + ".ErreurAucuneLigneSelectionnee");
            }
            return res;
        }
        private static BusinessResult AutoriserTeletransmissionLigne(TeletransmissionUIView teletransmission, LigneTransfertEDIUIView ligne)
        {
            var result = new BusinessResult();

            //Contrôle au niveau de l'état de la déclaration
            if (ligne.TypeLigne == TypeGeneration.Acompte || (ligne.TypeLigne == TypeGeneration.RemboursementAcompte && (teletransmission.DeclarationTVA == null || !GuidHelper.IsEqual(ligne.Id, teletransmission.DeclarationTVA.Id))))
            {
                result.Merge(TeletransmissionRules.VerifierPossibiliteTeletransAcompteSelonEtat(teletransmission.DeclarationTVA.EtatDecl));
            }
            else
            {
                result.Merge(TeletransmissionRules.VerifierPossibiliteTeletransDeclSelonEtat(teletransmission.DeclarationTVA.EtatDecl));
            }

            if (result.IsSuccess)
            {
                var montant = ligne.MtAPayer.GetValueOrDefault();

                result.Merge(TeletransmissionRules.ControlerPresenceCompteBancaire(ligne.SansReglement.Value, montant, ligne.ListeCptBancaire.Count));
            }
            //Contrôle sur la présence d'un compte bancaire pour un remboursement si on a qu'un seul compte bancaire

            if (result.IsSuccess && ligne.ListeCptBancaire.Count > 0)
            {
                result.Merge(TeletransmissionRules.ControlerPresenceCompteBancaireRemboursement(ligne.MtARembourser, ligne.ListeCptBancaire[0].CompteBancaireId));
            }
            return result;
        }
        #region Properties AffecterCptBancaireCommand

        /// <summary>
        /// Commande d'affectation du compte bancaire aux lignes du transfert.
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand AffecterCptBancaireCommand => GetValue<Lanlavik.Windows.Input.ViewCommand>(AffecterCptBancaireCommandProperty);

        /// <summary>
        /// Détermine si la commande <see cref="AffecterCptBancaireCommand"/> peut être exécutée.
        /// </summary>
        private static void AffecterCptBancaireCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<TeletransmissionUIView> e)
        {
            e.CanExecute = !e.EntityView.CompteBancaireId.IsNullOrEmpty();
        }

        /// <summary>
        /// Handler d'exécution de la commande <see cref="AffecterCptBancaireCommand"/>.
        /// </summary>
        private static void AffecterCptBancaireCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<TeletransmissionUIView> e)
        {
            var msgResultat = new BusinessResult();

            Wait.EnableWaitStatus();
            try
            {
                var viewResult = true;
                var uiTele = e.EntityView;

                //Il faut afficher un message si plusieurs comptes existent pour un transfert EDI
                if (TeletransmissionUIRules.ExistePlusieursComptesPourUnTransfertEDI(uiTele.ListeLignesEDI))
                {
                    Wait.DisableWaitStatus();
                    try
                    {
                        viewResult = (MessageBoxResult.Yes == DialogBox.ShowMessage(Cst_ResourcesContext + Cst_ExistePlusieursComptes, MessageBoxButton.YesNo));
                    }
                    finally
                    {
                        Wait.EnableWaitStatus();
                    }
                }

                //Traitement de l'ajout compte lorsque le message est validé
                if (viewResult)
                {
                    //Affacter le compte bancaire aux lignes du transfert
                    TeletransmissionUIRules.ModifierListeTransfertEDISelonCompteBancaire(uiTele.ListeLignesEDI, uiTele.CompteBancaireId, e.EntityView.DeclarationTVA.EtatDecl, uiTele.DeclarationTVA.Id);

                    //Sauvegarde de la teletransmission si compte bancaire
                    msgResultat.Merge(e.EntityView.EnregistrerDonneesBancaires());
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            e.EntityView.CheckBusinessResult(msgResultat);
        }

        #endregion

        #endregion

        #region Entity properties

        /// <summary>
        /// Obtient la déclaration de TVA.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DeclarationTVAView DeclarationTVA => GetValue<DeclarationTVAView>(DeclarationTVAProperty);

        /// <summary>
        /// Obtient le formulaire de TVA.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FormulaireTVAView FormulaireTVA => GetValue<FormulaireTVAView>(FormulaireTVAProperty);

        /// <summary>
        /// Obtient ou définit la liste des destinataires.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeDestinataire
        {
            get { return GetValue<IList<string>>(ListeDestinataireProperty); }
            set { SetValue<IList<string>>(ListeDestinataireProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant du compte bancaire.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteBancaireId
        {
            get { return GetValue<Guid>(CompteBancaireIdProperty); }
            set { SetValue<Guid>(CompteBancaireIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'indicateur global.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Estglobal
        {
            get { return GetValue<bool?>(EstglobalProperty); }
            set { SetValue<bool?>(EstglobalProperty, value); }
        }

        /// <summary>
        /// Obtient la liste des lignes EDI.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LigneTransfertEDIUIView> ListeLignesEDI => GetValue<Lanlavik.Windows.Data.ListView<LigneTransfertEDIUIView>>(ListeLignesEDIProperty);

        #endregion
    }
}
