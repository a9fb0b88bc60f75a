#region Lanlavik

using System;

using Lanlavik.Windows.Data;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

#endregion 


#line 1 "EtatFormeView.v1.dd"
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion 
{
    public class EtatFormeView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme>
    {
        /// <summary>
        /// Permet d'acceder &#224; l'instance de la classe EtatForme
        /// </summary>
        #line 302 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView> EtatFormeViewInstance =
            new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView>();

        /*<v1>*/

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; BacImprimante de la vue
        /// </summary>
        #line 105 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> BacImprimanteProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("BacImprimante");

        #line 105 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String BacImprimante
        {
            get
            {
                #line 105 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(BacImprimanteProperty);
                #line default
            }
            set
            {
                #line 105 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(BacImprimanteProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; CodeForme de la vue
        /// </summary>
        #line 110 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> CodeFormeProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("CodeForme");

        #line 110 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeForme
        {
            get
            {
                #line 110 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(CodeFormeProperty);
                #line default
            }
            set
            {
                #line 110 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(CodeFormeProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; CodeFormeAncien de la vue
        /// </summary>
        #line 115 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> CodeFormeAncienProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("CodeFormeAncien");

        #line 115 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeFormeAncien
        {
            get
            {
                #line 115 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(CodeFormeAncienProperty);
                #line default
            }
            set
            {
                #line 115 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(CodeFormeAncienProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; EstBacForce de la vue
        /// </summary>
        #line 120 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Boolean>> EstBacForceProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Boolean>>("EstBacForce");

        #line 120 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstBacForce
        {
            get
            {
                #line 120 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<System.Boolean>>(EstBacForceProperty);
                #line default
            }
            set
            {
                #line 120 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<System.Boolean>>(EstBacForceProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; EstCriterePrioritaire de la vue
        /// </summary>
        #line 125 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Boolean>> EstCriterePrioritaireProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Boolean>>("EstCriterePrioritaire");

        #line 125 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCriterePrioritaire
        {
            get
            {
                #line 125 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<System.Boolean>>(EstCriterePrioritaireProperty);
                #line default
            }
            set
            {
                #line 125 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<System.Boolean>>(EstCriterePrioritaireProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; ExpressionSommaire de la vue
        /// </summary>
        #line 131 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> ExpressionSommaireProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("ExpressionSommaire");

        #line 131 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String ExpressionSommaire
        {
            get
            {
                #line 131 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(ExpressionSommaireProperty);
                #line default
            }
            set
            {
                #line 131 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(ExpressionSommaireProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; ExpressionTitre de la vue
        /// </summary>
        #line 136 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> ExpressionTitreProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("ExpressionTitre");

        #line 136 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String ExpressionTitre
        {
            get
            {
                #line 136 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(ExpressionTitreProperty);
                #line default
            }
            set
            {
                #line 136 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(ExpressionTitreProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; Id de la vue
        /// </summary>
        #line 141 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Guid> IdProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Guid>("Id");

        #line 141 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                #line 141 "EtatFormeView.v1.dd"
                return this.GetValue<System.Guid>(IdProperty);
                #line default
            }
            set
            {
                #line 141 "EtatFormeView.v1.dd"
                this.SetValue<System.Guid>(IdProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; Image1 de la vue
        /// </summary>
        #line 146 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> Image1Property =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("Image1");

        #line 146 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Image1
        {
            get
            {
                #line 146 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(Image1Property);
                #line default
            }
            set
            {
                #line 146 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(Image1Property, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; Image2 de la vue
        /// </summary>
        #line 151 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> Image2Property =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("Image2");

        #line 151 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Image2
        {
            get
            {
                #line 151 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(Image2Property);
                #line default
            }
            set
            {
                #line 151 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(Image2Property, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; LibelleSommaire de la vue
        /// </summary>
        #line 156 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> LibelleSommaireProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("LibelleSommaire");

        #line 156 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibelleSommaire
        {
            get
            {
                #line 156 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(LibelleSommaireProperty);
                #line default
            }
            set
            {
                #line 156 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(LibelleSommaireProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; LibelleTitre de la vue
        /// </summary>
        #line 161 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String> LibelleTitreProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.String>("LibelleTitre");

        #line 161 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibelleTitre
        {
            get
            {
                #line 161 "EtatFormeView.v1.dd"
                return this.GetValue<System.String>(LibelleTitreProperty);
                #line default
            }
            set
            {
                #line 161 "EtatFormeView.v1.dd"
                this.SetValue<System.String>(LibelleTitreProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; MdeAffichageSommaire de la vue
        /// </summary>
        #line 165 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<ModeAffichageSommaire>> MdeAffichageSommaireProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<ModeAffichageSommaire>>("MdeAffichageSommaire");

        #line 165 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<ModeAffichageSommaire> MdeAffichageSommaire
        {
            get
            {
                #line 165 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<ModeAffichageSommaire>>(MdeAffichageSommaireProperty);
                #line default
            }
            set
            {
                #line 165 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<ModeAffichageSommaire>>(MdeAffichageSommaireProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; ModeRectoVerso de la vue
        /// </summary>
        #line 172 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<ModeRectoVerso>> ModeRectoVersoProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<ModeRectoVerso>>("ModeRectoVerso");

        #line 172 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<ModeRectoVerso> ModeRectoVerso
        {
            get
            {
                #line 172 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<ModeRectoVerso>>(ModeRectoVersoProperty);
                #line default
            }
            set
            {
                #line 172 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<ModeRectoVerso>>(ModeRectoVersoProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; Ordre de la vue
        /// </summary>
        #line 202 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Int32>> OrdreProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Int32>>("Ordre");

        #line 202 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int32> Ordre
        {
            get
            {
                #line 202 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<System.Int32>>(OrdreProperty);
                #line default
            }
            set
            {
                #line 202 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<System.Int32>>(OrdreProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; PerimetreIdForme de la vue
        /// </summary>
        #line 207 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Guid>> PerimetreIdFormeProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<System.Guid>>("PerimetreIdForme");

        #line 207 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PerimetreIdForme
        {
            get
            {
                #line 207 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<System.Guid>>(PerimetreIdFormeProperty);
                #line default
            }
            set
            {
                #line 207 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<System.Guid>>(PerimetreIdFormeProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; ProprieteFormeAncien de la vue
        /// </summary>
        #line 210 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<TypePropriete>> ProprieteFormeAncienProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<TypePropriete>>("ProprieteFormeAncien");

        #line 210 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypePropriete> ProprieteFormeAncien
        {
            get
            {
                #line 210 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<TypePropriete>>(ProprieteFormeAncienProperty);
                #line default
            }
            set
            {
                #line 210 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<TypePropriete>>(ProprieteFormeAncienProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; QualiteBrouillon de la vue
        /// </summary>
        #line 216 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<QualiteImpression>> QualiteBrouillonProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<QualiteImpression>>("QualiteBrouillon");

        #line 216 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<QualiteImpression> QualiteBrouillon
        {
            get
            {
                #line 216 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<QualiteImpression>>(QualiteBrouillonProperty);
                #line default
            }
            set
            {
                #line 216 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<QualiteImpression>>(QualiteBrouillonProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; QualiteNormale de la vue
        /// </summary>
        #line 221 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<QualiteImpression>> QualiteNormaleProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<QualiteImpression>>("QualiteNormale");

        #line 221 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<QualiteImpression> QualiteNormale
        {
            get
            {
                #line 221 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<QualiteImpression>>(QualiteNormaleProperty);
                #line default
            }
            set
            {
                #line 221 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<QualiteImpression>>(QualiteNormaleProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; TypeFormeAncien de la vue
        /// </summary>
        #line 226 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<TypeForme>> TypeFormeAncienProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<TypeForme>>("TypeFormeAncien");

        #line 226 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeForme> TypeFormeAncien
        {
            get
            {
                #line 226 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<TypeForme>>(TypeFormeAncienProperty);
                #line default
            }
            set
            {
                #line 226 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<TypeForme>>(TypeFormeAncienProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder ou de modifier la propri&#233;t&#233; TypeFormeId de la vue
        /// </summary>
        #line 233 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<TypeForme>> TypeFormeIdProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, System.Nullable<TypeForme>>("TypeFormeId");

        #line 233 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeForme> TypeFormeId
        {
            get
            {
                #line 233 "EtatFormeView.v1.dd"
                return this.GetValue<System.Nullable<TypeForme>>(TypeFormeIdProperty);
                #line default
            }
            set
            {
                #line 233 "EtatFormeView.v1.dd"
                this.SetValue<System.Nullable<TypeForme>>(TypeFormeIdProperty, value);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder &#224; la liste ListeDestinataire
        /// </summary>
        #line 257 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatFormeDestinataire, EtatFormeDestinataireView> ListeDestinataireProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatFormeDestinataire, EtatFormeDestinataireView>("ListeDestinataire");

        #line 257 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.EtatFormeDestinataireView> ListeDestinataire
        {
            get
            {
                #line 257 "EtatFormeView.v1.dd"
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.EtatFormeDestinataireView>>(ListeDestinataireProperty);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder &#224; la liste ListeConditionVisibilite
        /// </summary>
        #line 275 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.FilterElementView> ListeConditionVisibiliteProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.FilterElementView>("ListeConditionVisibilite");

        #line 275 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.FilterElementView> ListeConditionVisibilite
        {
            get
            {
                #line 275 "EtatFormeView.v1.dd"
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.FilterElementView>>(ListeConditionVisibiliteProperty);
                #line default
            }
        }

        /// <summary>
        /// Permet d'acceder &#224; la r&#233;f&#233;rence CriteresGeneration
        /// </summary>
        #line 299 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionBase, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.CriteresEditionBaseView> CriteresGenerationProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, EtatFormeView, Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionBase, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.CriteresEditionBaseView>("CriteresGeneration");

        #line 299 "EtatFormeView.v1.dd"
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.CriteresEditionBaseView CriteresGeneration
        {
            get
            {
                #line 299 "EtatFormeView.v1.dd"
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.CriteresEditionBaseView>(CriteresGenerationProperty);
                #line default
            }
        }



        /*</v1>*/
    }

	
}

#line default
