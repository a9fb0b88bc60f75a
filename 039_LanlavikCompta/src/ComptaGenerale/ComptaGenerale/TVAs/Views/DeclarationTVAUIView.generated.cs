namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

    
    /// <summary>
    /// The DeclarationTVAUI view class.
    /// </summary>
    public class DeclarationTVAUIView
        : EntityViewBase<DeclarationTVAUI> {
        #region Properties

        /// <summary>
        /// Gets or sets the instance of DeclarationTVAUIView on itself.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVAUI, DeclarationTVAUIView> DeclarationTVAUIViewInstance =
            new EntityInstanceProperty<DeclarationTVAUI, DeclarationTVAUIView>();

        /// <summary>
        /// Gets or sets the DateDebutRecherche.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>> DateDebutRechercheProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>>("DateDebutRecherche");

        /// <summary>
        /// Gets or sets the DateDeclaration.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>> DateDeclarationProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>>("DateDeclaration");

        /// <summary>
        /// Gets or sets the DateReferenceTVAAvantModif.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>> DateReferenceTVAAvantModifProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>>("DateReferenceTVAAvantModif");

        /// <summary>
        /// Gets or sets the DateRefTvaAvantDeclaration.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>> DateRefTvaAvantDeclarationProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.DateTime>>("DateRefTvaAvantDeclaration");

        /// <summary>
        /// Gets or sets the DossierId.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Guid> DossierIdProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Guid>("DossierId");

        /// <summary>
        /// Gets or sets the EcriRegulId.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.Guid>> EcriRegulIdProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<System.Guid>>("EcriRegulId");

        /// <summary>
        /// Gets or sets the EstCalculAPartirPointageExistant.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>> EstCalculAPartirPointageExistantProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>>("EstCalculAPartirPointageExistant");

        /// <summary>
        /// Gets or sets the EstCalculEncais.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>> EstCalculEncaisProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>>("EstCalculEncais");

        /// <summary>
        /// Gets or sets the EstCalculEncaisManuel.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>> EstCalculEncaisManuelProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>>("EstCalculEncaisManuel");

        /// <summary>
        /// Gets or sets the EstControleEncaisOk.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>> EstControleEncaisOkProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>>("EstControleEncaisOk");

        /// <summary>
        /// Gets or sets the EstExclusAnouveaux.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>> EstExclusAnouveauxProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>>("EstExclusAnouveaux");

        /// <summary>
        /// Gets or sets the EstIndependanteDerniereDecl.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>> EstIndependanteDerniereDeclProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Nullable<bool>>("EstIndependanteDerniereDecl");

        /// <summary>
        /// Gets or sets the EtatDecl.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, EtatDeclarationTVA> EtatDeclProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, EtatDeclarationTVA>("EtatDecl");

        /// <summary>
        /// Gets or sets the ExerciceId.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Guid> ExerciceIdProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Guid>("ExerciceId");

        /// <summary>
        /// Gets or sets the Id.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Guid> IdProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, System.Guid>("Id");

        /// <summary>
        /// Gets or sets the ModeCalcul.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, ModeCalculDeclarationTVA> ModeCalculProperty =
            new EntityValueProperty<DeclarationTVAUI, DeclarationTVAUIView, ModeCalculDeclarationTVA>("ModeCalcul");

        /// <summary>
        /// Gets or sets the ListeDeclarationTvaControleSolde.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, DeclarationTVAControleSolde, DeclarationTVAControleSoldeView> ListeDeclarationTvaControleSoldeProperty =
            new EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>("ListeDeclarationTvaControleSolde");

        /// <summary>
        /// Gets or sets the ListeCompteNonAffecte.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, LigneCompteNonAffecte, LigneCompteNonAffecteView> ListeCompteNonAffecteProperty =
            new EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, LigneCompteNonAffecte, LigneCompteNonAffecteView>("ListeCompteNonAffecte");

        /// <summary>
        /// Gets or sets the ListeSynthese.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView> ListeSyntheseProperty =
            new EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView>("ListeSynthese");

        /// <summary>
        /// Gets or sets the ListeMouvementTVAControle.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, MouvementTVAControle, MouvementTVAControleView> ListeMouvementTVAControleProperty =
            new EntityListProperty<DeclarationTVAUI, DeclarationTVAUIView, MouvementTVAControle, MouvementTVAControleView>("ListeMouvementTVAControle");

        /// <summary>
        /// Le montant de la synthèse récapitulative s'affiche
        /// en fonction du type de code TVA.
        /// La TVA collectée (codes de ventes)
        /// compte avec un signe positif.
        /// La TVA déductible (autres codes)
        /// compte avec un signe négatif : un solde positif est en faveur de l'État.
        /// </summary>
        public decimal MontantSoldeRecap
        {
            get
            {
                decimal soldeRecap = 0.0m;

                foreach (DeclarationTVASyntheseUIView syntheseTVA in ListeSynthese.Where(s => s.TVA.TypeOperationTVA == null || !s.TVA.TypeOperationTVA.EstExcluDeclaration))
                {
                    soldeRecap += syntheseTVA.TVA.TypeCodeTVA == TypeCodeTVA.Ventes
                                      ? syntheseTVA.MontantTVARecap.GetValueOrDefault()
                                      : -syntheseTVA.MontantTVARecap.GetValueOrDefault();
                }

                return soldeRecap;
            }
        }

        public string SoldeRecap
        {
            get
            {
                return System.Math.Abs(MontantSoldeRecap).ToStringMontantFormate();
            }
        }

        /// <summary>
        /// Gets or sets the DateDebutRecherche.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutRecherche {
            get {
                return GetValue(DateDebutRechercheProperty);
            }
            set {
                SetValue(DateDebutRechercheProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateDeclaration.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDeclaration {
            get {
                return GetValue(DateDeclarationProperty);
            }
            set {
                SetValue(DateDeclarationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateReferenceTVAAvantModif.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateReferenceTVAAvantModif {
            get {
                return GetValue(DateReferenceTVAAvantModifProperty);
            }
            set {
                SetValue(DateReferenceTVAAvantModifProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateRefTvaAvantDeclaration.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateRefTvaAvantDeclaration {
            get {
                return GetValue(DateRefTvaAvantDeclarationProperty);
            }
            set {
                SetValue(DateRefTvaAvantDeclarationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DossierId.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get {
                return GetValue(DossierIdProperty);
            }
            set {
                SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EcriRegulId.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> EcriRegulId {
            get {
                return GetValue(EcriRegulIdProperty);
            }
            set {
                SetValue(EcriRegulIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstCalculAPartirPointageExistant.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCalculAPartirPointageExistant {
            get {
                return GetValue(EstCalculAPartirPointageExistantProperty);
            }
            set {
                SetValue(EstCalculAPartirPointageExistantProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstCalculEncais.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCalculEncais {
            get {
                return GetValue(EstCalculEncaisProperty);
            }
            set {
                SetValue(EstCalculEncaisProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstCalculEncaisManuel.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCalculEncaisManuel {
            get {
                return GetValue(EstCalculEncaisManuelProperty);
            }
            set {
                SetValue(EstCalculEncaisManuelProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstControleEncaisOk.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstControleEncaisOk {
            get {
                return GetValue(EstControleEncaisOkProperty);
            }
            set {
                SetValue(EstControleEncaisOkProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstExclusAnouveaux.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExclusAnouveaux {
            get {
                return GetValue(EstExclusAnouveauxProperty);
            }
            set {
                SetValue(EstExclusAnouveauxProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstIndependanteDerniereDecl.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIndependanteDerniereDecl {
            get {
                return GetValue(EstIndependanteDerniereDeclProperty);
            }
            set {
                SetValue(EstIndependanteDerniereDeclProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EtatDecl.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatDeclarationTVA EtatDecl {
            get {
                return GetValue(EtatDeclProperty);
            }
            set {
                SetValue(EtatDeclProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ExerciceId.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId {
            get {
                return GetValue(ExerciceIdProperty);
            }
            set {
                SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Id.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return GetValue(IdProperty);
            }
            set {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ModeCalcul.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeCalculDeclarationTVA ModeCalcul {
            get {
                return GetValue(ModeCalculProperty);
            }
            set {
                SetValue(ModeCalculProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ListeDeclarationTvaControleSolde.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVAControleSoldeView> ListeDeclarationTvaControleSolde {
            get {
                return GetValue(ListeDeclarationTvaControleSoldeProperty);
            }
        }

        /// <summary>
        /// Gets or sets the ListeCompteNonAffecte.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LigneCompteNonAffecteView> ListeCompteNonAffecte {
            get {
                return GetValue(ListeCompteNonAffecteProperty);
            }
        }

        /// <summary>
        /// Gets or sets the ListeSynthese.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVASyntheseUIView> ListeSynthese {
            get {
                return GetValue(ListeSyntheseProperty);
            }
        }

        /// <summary>
        /// Gets or sets the ListeMouvementTVAControle.
        /// Co: Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<MouvementTVAControleView> ListeMouvementTVAControle {
            get {
                return GetValue(ListeMouvementTVAControleProperty);
            }
        }
        #endregion Properties
    }
}
