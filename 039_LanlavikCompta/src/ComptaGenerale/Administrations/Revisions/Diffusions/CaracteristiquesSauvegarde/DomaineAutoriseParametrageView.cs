using Lanlavik.Windows.Data;

using System;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde
{
    /// <summary>
    /// The view of a <see cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage"/> entity.
    /// </summary>
    /// <seealso cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage"/>
    public class DomaineAutoriseParametrageView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage>
    {
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineAutoriseId" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineAutoriseId"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineAutoriseId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(DomaineAutoriseIdProperty);
            }
            set
            {
                base.SetValue(DomaineAutoriseIdProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineId" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineId"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                base.SetValue(DomaineIdProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstDossierEtalon" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstDossierEtalon"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierEtalon
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstDossierEtalonProperty);
            }
            set
            {
                base.SetValue(EstDossierEtalonProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstIsarevise" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstIsarevise"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstIsarevise
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstIsareviseProperty);
            }
            set
            {
                base.SetValue(EstIsareviseProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.Libelle" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.Libelle"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstFormeEtat" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstFormeEtat"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstFormeEtat
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstFormeEtatProperty);
            }
            set
            {
                base.SetValue(EstFormeEtatProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstParamDivers" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstParamDivers"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstParamDivers
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstParamDiversProperty);
            }
            set
            {
                base.SetValue(EstParamDiversProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineAutoriseId" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineAutoriseId" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>> DomaineAutoriseIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>>("DomaineAutoriseId");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineId" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.DomaineId" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>> DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>>("DomaineId");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstDossierEtalon" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstDossierEtalon" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstDossierEtalonProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstDossierEtalon");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstIsarevise" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstIsarevise" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstIsareviseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstIsarevise");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.Libelle" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.Libelle" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string>("Libelle");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstFormeEtat" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstFormeEtat" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstFormeEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstFormeEtat");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstParamDivers" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage.EstParamDivers" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstParamDiversProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstParamDivers");
        /// <summary>
        /// <inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage" />
        /// </summary>
        /// <seealso cref="P:Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView> DomaineAutoriseParametrageViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, DomaineAutoriseParametrageView>();
    }
}
