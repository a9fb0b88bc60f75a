using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    /// <summary>
    /// Vue modèle de l'entité 'Formes d'états'.
    /// </summary>
    public class CEtatFormeView : EntityViewBase<CEtatForme>
    {
        #region Déclaration de la description des membres (DependencyProperty)

        /// <summary>
        /// Description de membre de l'objet de la vue.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CEtatForme, CEtatFormeView> CEtatFormeViewInstance = new EntityInstanceProperty<CEtatForme, CEtatFormeView>();

        /// <summary>
        /// Description de membre pour la propriété 'Condition'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> ConditionProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("Condition");

        /// <summary>
        /// Description de membre pour la propriété 'Etat'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> EtatProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("Etat");

        /// <summary>
        /// Description de membre pour la propriété 'FlGrille'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.Int32?> FlGrilleProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.Int32?>("FlGrille");

        /// <summary>
        /// Description de membre pour la propriété 'FlSomm'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.Int32?> FlSommProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.Int32?>("FlSomm");

        /// <summary>
        /// Description de membre pour la propriété 'Forme'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> FormeProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("Forme");

        /// <summary>
        /// Description de membre pour la propriété 'LibListe'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> LibListeProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("LibListe");

        /// <summary>
        /// Description de membre pour la propriété 'LibSomm'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> LibSommProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("LibSomm");

        /// <summary>
        /// Description de membre pour la propriété 'LibTitre'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> LibTitreProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("LibTitre");

        /// <summary>
        /// Description de membre pour la propriété 'NrOrd'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.Int32?> NrOrdProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.Int32?>("NrOrd");

        /// <summary>
        /// Description de membre pour la propriété 'Proprietee'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, TypePropriete> ProprieteeProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, TypePropriete>("Proprietee");

        /// <summary>
        /// Description de membre pour la propriété 'Proprietef'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, TypePropriete> ProprietefProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, TypePropriete>("Proprietef");

        /// <summary>
        /// Description de membre pour la propriété 'TypEdie'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, TypeEtat> TypEdieProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, TypeEtat>("TypEdie");

        /// <summary>
        /// Description de membre pour la propriété 'Image1'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> Image1Property = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("Image1");

        /// <summary>
        /// Description de membre pour la propriété 'TypEdif'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, TypeForme> TypEdifProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, TypeForme>("TypEdif");

        /// <summary>
        /// Description de membre pour la propriété 'Image2'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> Image2Property = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("Image2");

        /// <summary>
        /// Description de membre pour la propriété 'QualiteNormale'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> QualiteNormaleProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("QualiteNormale");

        /// <summary>
        /// Description de membre pour la propriété 'QualiteBrouillon'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> QualiteBrouillonProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("QualiteBrouillon");

        /// <summary>
        /// Description de membre pour la propriété 'ParamImpression'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.String> ParamImpressionProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.String>("ParamImpression");

        /// <summary>
        /// Description de membre pour la propriété 'FlCritFormes'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.Boolean?> FlCritFormesProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.Boolean?>("FlCritFormes");

        /// <summary>
        /// Description de membre pour la propriété 'Criteres'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CEtatForme, CEtatFormeView, System.Byte[]> CriteresProperty = 
            new EntityValueProperty<CEtatForme, CEtatFormeView, System.Byte[]>("Criteres");


        #endregion

        /// <summary>
        /// Libellé de la propriétée
        /// </summary>
        [Lanlavik.Data.DependOn("Proprietef")]
        public string ProprieteLibelle
        {
            get
            {
                switch (this.Proprietef)
                {
                    case TypePropriete.IS:
                        return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", System.Globalization.CultureInfo.CurrentUICulture);
                    case TypePropriete.UT:
                        return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.UT", System.Globalization.CultureInfo.CurrentUICulture);
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Libellé du type d'état
        /// </summary>
        [Lanlavik.Data.DependOn("TypEdif")]
        public string TypeEtatLibelle
        {
            get { return Lanlavik.Data.EnumHelper.GetResourceString<TypeForme>(TypEdif); }
        }

        #region Propriétés de la vue

        /// <summary>
        /// Propriété 'Condition'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Condition
        {
            get { return base.GetValue<System.String>(ConditionProperty); }
            set { base.SetValue<System.String>(ConditionProperty, value); }
        }

        /// <summary>
        /// Propriété 'Etat'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Etat
        {
            get { return base.GetValue<System.String>(EtatProperty); }
            set { base.SetValue<System.String>(EtatProperty, value); }
        }

        /// <summary>
        /// Propriété 'FlGrille'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int32? FlGrille
        {
            get { return base.GetValue<System.Int32?>(FlGrilleProperty); }
            set { base.SetValue<System.Int32?>(FlGrilleProperty, value); }
        }

        /// <summary>
        /// Propriété 'FlSomm'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int32? FlSomm
        {
            get { return base.GetValue<System.Int32?>(FlSommProperty); }
            set { base.SetValue<System.Int32?>(FlSommProperty, value); }
        }

        /// <summary>
        /// Propriété 'Forme'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Forme
        {
            get { return base.GetValue<System.String>(FormeProperty); }
            set { base.SetValue<System.String>(FormeProperty, value); }
        }

        /// <summary>
        /// Propriété 'LibListe'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibListe
        {
            get { return base.GetValue<System.String>(LibListeProperty); }
            set { base.SetValue<System.String>(LibListeProperty, value); }
        }

        /// <summary>
        /// Propriété 'LibSomm'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibSomm
        {
            get { return base.GetValue<System.String>(LibSommProperty); }
            set { base.SetValue<System.String>(LibSommProperty, value); }
        }

        /// <summary>
        /// Propriété 'LibTitre'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibTitre
        {
            get { return base.GetValue<System.String>(LibTitreProperty); }
            set { base.SetValue<System.String>(LibTitreProperty, value); }
        }

        /// <summary>
        /// Propriété 'NrOrd'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int32? NrOrd
        {
            get { return base.GetValue<System.Int32?>(NrOrdProperty); }
            set { base.SetValue<System.Int32?>(NrOrdProperty, value); }
        }

        /// <summary>
        /// Propriété 'Proprietee'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePropriete Proprietee
        {
            get { return base.GetValue<TypePropriete>(ProprieteeProperty); }
            set { base.SetValue<TypePropriete>(ProprieteeProperty, value); }
        }

        /// <summary>
        /// Propriété 'Proprietef'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePropriete Proprietef
        {
            get { return base.GetValue<TypePropriete>(ProprietefProperty); }
            set { base.SetValue<TypePropriete>(ProprietefProperty, value); }
        }

        /// <summary>
        /// Propriété 'TypEdie'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeEtat TypEdie
        {
            get { return base.GetValue<TypeEtat>(TypEdieProperty); }
            set { base.SetValue<TypeEtat>(TypEdieProperty, value); }
        }

        /// <summary>
        /// Propriété 'Image1'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Image1
        {
            get { return base.GetValue<System.String>(Image1Property); }
            set { base.SetValue<System.String>(Image1Property, value); }
        }

        /// <summary>
        /// Propriété 'TypEdif'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeForme TypEdif
        {
            get { return base.GetValue<TypeForme>(TypEdifProperty); }
            set { base.SetValue<TypeForme>(TypEdifProperty, value); }
        }

        /// <summary>
        /// Propriété 'Image2'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Image2
        {
            get { return base.GetValue<System.String>(Image2Property); }
            set { base.SetValue<System.String>(Image2Property, value); }
        }

        /// <summary>
        /// Propriété 'QualiteNormale'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String QualiteNormale
        {
            get { return base.GetValue<System.String>(QualiteNormaleProperty); }
            set { base.SetValue<System.String>(QualiteNormaleProperty, value); }
        }

        /// <summary>
        /// Propriété 'QualiteBrouillon'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String QualiteBrouillon
        {
            get { return base.GetValue<System.String>(QualiteBrouillonProperty); }
            set { base.SetValue<System.String>(QualiteBrouillonProperty, value); }
        }

        /// <summary>
        /// Propriété 'ParamImpression'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String ParamImpression
        {
            get { return base.GetValue<System.String>(ParamImpressionProperty); }
            set { base.SetValue<System.String>(ParamImpressionProperty, value); }
        }

        /// <summary>
        /// Propriété 'FlCritFormes'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? FlCritFormes
        {
            get { return base.GetValue<System.Boolean?>(FlCritFormesProperty); }
            set { base.SetValue<System.Boolean?>(FlCritFormesProperty, value); }
        }

        /// <summary>
        /// Propriété 'Criteres'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Byte[] Criteres
        {
            get { return base.GetValue<System.Byte[]>(CriteresProperty); }
            set { base.SetValue<System.Byte[]>(CriteresProperty, value); }
        }

        #endregion
    }
}
