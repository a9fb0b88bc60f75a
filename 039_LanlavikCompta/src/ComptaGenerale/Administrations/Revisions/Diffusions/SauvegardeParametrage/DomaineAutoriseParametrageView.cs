using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage
{
    public class DomaineAutoriseParametrageView : EntityViewBase<DomaineAutoriseParametrage>
    {
        #region --[DomaineAutoriseParametrageViewInstance]------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant
        /// l'<see cref="IInputPropertyDescriptor{TDataObject}" /> de l'instance <see cref="IDataObject" />
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// Attention ! Cette propriété ne peut pas être utilisée comme propriéte de binding
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView> DomaineAutoriseParametrageViewInstance;

        #endregion 

        #region --[DomaineAutoriseId Property]-----------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.DomaineAutoriseId"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>> DomaineAutoriseIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DomaineAutoriseIdProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineAutoriseId
        {
            get { return GetValue(DomaineAutoriseIdProperty); }
            set { SetValue(DomaineAutoriseIdProperty, value); }
        }

        #endregion 

        #region --[DomaineId Property]-------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.DomaineId"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>> DomaineIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DomaineIdProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        #endregion 

        #region --[EstDossierEtalon Property]------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.EstDossierEtalon"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstDossierEtalonProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstDossierEtalonProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDossierEtalon
        {
            get { return GetValue(EstDossierEtalonProperty); }
            set { SetValue(EstDossierEtalonProperty, value); }
        }

        #endregion 

        #region --[EstIsarevise Property]---------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.EstIsarevise"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstIsareviseProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstIsareviseProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIsarevise
        {
            get { return GetValue(EstIsareviseProperty); }
            set { SetValue(EstIsareviseProperty, value); }
        }

        #endregion 

        #region --[Libelle Property]--------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.Libelle"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string> LibelleProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="LibelleProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        #endregion 

        #region --[EstFormeEtat Property]----------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.EstFormeEtat"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstFormeEtatProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstFormeEtatProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstFormeEtat
        {
            get { return GetValue(EstFormeEtatProperty); }
            set { SetValue(EstFormeEtatProperty, value); }
        }

        #endregion 

        #region --[EstParamDivers Property]--------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DomaineAutoriseParametrage.EstParamDivers"/> du <see cref="DomaineAutoriseParametrage"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>> EstParamDiversProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstParamDiversProperty" /> du <see cref="DomaineAutoriseParametrage"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstParamDivers
        {
            get { return GetValue(EstParamDiversProperty); }
            set { SetValue(EstParamDiversProperty, value); }
        }

        #endregion 


        static DomaineAutoriseParametrageView()
        {
            DomaineAutoriseParametrageViewInstance = new EntityInstanceProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView>();
            DomaineAutoriseIdProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>>("DomaineAutoriseId");
            DomaineIdProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<int>>("DomaineId");
            EstDossierEtalonProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstDossierEtalon");
            EstIsareviseProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstIsarevise");
            LibelleProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string>("Libelle");
            EstFormeEtatProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstFormeEtat");
            EstParamDiversProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, System.Nullable<bool>>("EstParamDivers");
        }
    }
}
