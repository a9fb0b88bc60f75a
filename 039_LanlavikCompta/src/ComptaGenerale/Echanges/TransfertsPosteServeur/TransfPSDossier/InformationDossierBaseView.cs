using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier.TransfPSUIRules;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    public class InformationDossierBaseView<T> : EntityViewBase<T> where T : InformationDossierBase
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, InformationDossierBaseView<T>> InformationDossierBaseViewInstance
        = new EntityInstanceProperty<T, InformationDossierBaseView<T>>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, System.Guid> DossierIdProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, System.Guid>("DossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, string> CodeDossierProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, string>("CodeDossier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, string> LibelleDossierProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, string>("LibelleDossier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, bool?> EstImmoWebActiveProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, bool?>("EstImmoWebActive");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, TypeDossierTransfert> EtatDossierProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, TypeDossierTransfert>("EtatDossier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, System.DateTime?> DateDerniereModifProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, System.DateTime?>("DateDerniereModif");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]

        public static readonly EntityValueProperty<T, InformationDossierBaseView<T>, System.DateTime?> DateDernierTransfertProperty = new EntityValueProperty<T, InformationDossierBaseView<T>, System.DateTime?>("DateDernierTransfert");

        #region Propriétés virtuelles à la vue
        public string EstImmoWebActiveToolTip
        {
            get
            {
                if (!EstImmoWebActive.GetValueOrDefault(false))
                    return null;
                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.BlocageImmoWebToolTip");
            }
        }

        public SolidColorBrush CouleurDepuisEtatDossier => ObtenirCouleurPoliceDepuisEtatDossier(EtatDossier);

        public bool EstLigneDossierReadOnly => EstImmoWebActive ?? false /*Si ImmoWeb est actif, blocage*/;

        public FontStyle LigneReadOnlyFontStyle => EstLigneDossierReadOnly ? FontStyles.Italic : FontStyles.Normal;

        #endregion

        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return this.GetValue(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossier
        {
            get { return this.GetValue(CodeDossierProperty); }
            set { this.SetValue(CodeDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossier
        {
            get { return this.GetValue(LibelleDossierProperty); }
            set { this.SetValue(LibelleDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstImmoWebActive
        {
            get { return this.GetValue(EstImmoWebActiveProperty); }
            set { this.SetValue(EstImmoWebActiveProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert EtatDossier
        {
            get { return this.GetValue(EtatDossierProperty); }
            set { this.SetValue(EtatDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateDerniereModif
        {
            get { return this.GetValue(DateDerniereModifProperty); }
            set { this.SetValue(DateDerniereModifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateDernierTransfert
        {
            get { return this.GetValue(DateDernierTransfertProperty); }
            set { this.SetValue(DateDernierTransfertProperty, value); }
        }
        #endregion
    }
}
