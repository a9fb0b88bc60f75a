using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Lanlavik.Data;
using Lanlavik;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RechercheForme 
{
    public class ParamObjetRechercheView : EntityViewBase<ParamObjetRecherche>
    {
        #region Property descriptors

        /// <summary>
        /// Document property that provides access to EntityView instance to Databind entity within the View description code.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityInstanceProperty<ParamObjetRecherche, ParamObjetRechercheView> ParamObjetRechercheViewInstance =
                new EntityInstanceProperty<ParamObjetRecherche, ParamObjetRechercheView>();
        /// <summary>
        /// Document property that provides access to Code property to Databind the View control to Code property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, string> CodeProperty = 
                new EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, string>("Code");

        /// <summary>
        /// Document property that provides access to Libelle property to Databind the View control to Libelle property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, string> LibelleProperty = 
                new EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, string>("Libelle");

        /// <summary>
        /// Document property that provides access to PerimetreObjet property to Databind the View control to PerimetreObjet property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, System.Guid> PerimetreObjetProperty = 
                new EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, System.Guid>("PerimetreObjet");

        /// <summary>
        /// Document property that provides access to TypeObjet property to Databind the View control to TypeObjet property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, string> TypeObjetProperty = 
                new EntityValueProperty<ParamObjetRecherche, ParamObjetRechercheView, string>("TypeObjet");
        #endregion

        #region Properties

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
        /// Gets or sets the PerimetreObjet value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public System.Guid PerimetreObjet
        {
            get
            {
                return GetValue<Guid>(PerimetreObjetProperty);
            }
            set
            {
                SetValue<Guid>(PerimetreObjetProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TypeObjet value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public System.String TypeObjet
        {
            get
            {
                return GetValue<String>(TypeObjetProperty);
            }
            set
            {
                SetValue<String>(TypeObjetProperty, value);
            }
        }
        #endregion
    }
}
