using System;
using System.ComponentModel.DataAnnotations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RechercheForme
{
    public class ParamRechercheFormeView : EntityViewBase<ParamRechercheForme> 
    {
        #region Property descriptors

        /// <summary>
        /// LibelleEntete Property
        /// </summary>        
        public static readonly ViewValueProperty<ParamRechercheFormeView, string> LibelleEnteteProperty = new ViewValueProperty<ParamRechercheFormeView, string>("LibelleEntete");

        /// <summary>
        /// Document property that provides access to EntityView instance to Databind entity within the View description code.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityInstanceProperty<ParamRechercheForme, ParamRechercheFormeView> ParamRechercheFormeViewInstance =
                new EntityInstanceProperty<ParamRechercheForme, ParamRechercheFormeView>();
        /// <summary>
        /// Document property that provides access to Code property to Databind the View control to Code property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, string> CodeProperty = 
                new EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, string>("Code");

        /// <summary>
        /// Document property that provides access to Libelle property to Databind the View control to Libelle property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, string> LibelleProperty = 
                new EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, string>("Libelle");

        /// <summary>
        /// Document property that provides access to PerimetreId property to Databind the View control to PerimetreId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, System.Guid> PerimetreIdProperty = 
                new EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, System.Guid>("PerimetreId");

        /// <summary>
        /// Document property that provides access to TypeForme property to Databind the View control to TypeForme property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, Editions.Enumerations.TypeForme> TypeFormeProperty = 
                new EntityValueProperty<ParamRechercheForme, ParamRechercheFormeView, Editions.Enumerations.TypeForme>("TypeForme");

        /// <summary>
        /// Document property that provides access to ListeFeuillesTravail to Databind list.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityListProperty<ParamRechercheForme, ParamRechercheFormeView, ParamObjetRecherche, ParamObjetRechercheView> ListeFeuillesTravailProperty =
            new EntityListProperty<ParamRechercheForme, ParamRechercheFormeView, ParamObjetRecherche, ParamObjetRechercheView>("ListeFeuillesTravail");

        /// <summary>
        /// Document property that provides access to ListeEtats to Databind list.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityListProperty<ParamRechercheForme, ParamRechercheFormeView, ParamObjetRecherche, ParamObjetRechercheView> ListeEtatsProperty =
            new EntityListProperty<ParamRechercheForme, ParamRechercheFormeView, ParamObjetRecherche, ParamObjetRechercheView>("ListeEtats");
        #endregion

        static ParamRechercheFormeView() 
        {
            // Define Entity Instance property initialization
            ParamRechercheFormeViewInstance.Initialized += ParamRechercheFormeViewInstance_Initialized;
        }


        static void ParamRechercheFormeViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamRechercheForme, ParamRechercheFormeView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            // Internal initialization
            e.EntityView.LibelleEntete = e.EntityView.Code + " - " + e.EntityView.Libelle;
        }

        #region Properties

        public string LibelleEntete
        {
            get
            {
                return GetValue<string>(LibelleEnteteProperty);
            }
            set
            {
                SetValue<string>(LibelleEnteteProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Code value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public System.String Code
        {
            get
            {
                return GetValue<String>(CodeProperty);
            }
            set
            {
                SetValue<String>(CodeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libelle value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public System.String Libelle
        {
            get
            {
                return GetValue<String>(LibelleProperty);
            }
            set
            {
                SetValue<String>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the PerimetreId value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public System.Guid PerimetreId
        {
            get
            {
                return GetValue<Guid>(PerimetreIdProperty);
            }
            set
            {
                SetValue<Guid>(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TypeForme value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public Editions.Enumerations.TypeForme TypeForme
        {
            get
            {
                return GetValue<Editions.Enumerations.TypeForme>(TypeFormeProperty);
            }
            set
            {
                SetValue<Editions.Enumerations.TypeForme>(TypeFormeProperty, value);
            }
        }

        /// <summary>
        /// Gets the list of worksheets.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public ListView<ParamObjetRechercheView> ListeFeuillesTravail
        {
            get
            {
                return this.GetValue<ListView<ParamObjetRechercheView>>(ListeFeuillesTravailProperty);
            }
        }

        /// <summary>
        /// Gets the list of reports.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public ListView<ParamObjetRechercheView> ListeEtats
        {
            get
            {
                return this.GetValue<ListView<ParamObjetRechercheView>>(ListeEtatsProperty);
            }
        }
        #endregion
    }

}
