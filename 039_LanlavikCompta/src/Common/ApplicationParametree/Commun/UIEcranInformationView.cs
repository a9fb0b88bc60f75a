using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class UIEcranInformationView : EntityViewBase<UIEcranInformation>
    {
        #region Ressources Locales

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIEcranInformation, UIEcranInformationView> UIEcranInformationViewInstance =
            new EntityInstanceProperty<UIEcranInformation, UIEcranInformationView>();

        #endregion Ressources Locales

        #region Propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIEcranInformation, UIEcranInformationView, Guid> IdProperty =
            new EntityValueProperty<UIEcranInformation, UIEcranInformationView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIEcranInformation, UIEcranInformationView, byte[]> LogoProperty =
            new EntityValueProperty<UIEcranInformation, UIEcranInformationView, byte[]>("Logo");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Logo
        {
            get { return GetValue(LogoProperty); }
            set { SetValue(LogoProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIEcranInformation, UIEcranInformationView, string> TitreProperty =
            new EntityValueProperty<UIEcranInformation, UIEcranInformationView, string>("Titre");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titre
        {
            get { return GetValue(TitreProperty); }
            set { SetValue(TitreProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIEcranInformation, UIEcranInformationView, string> ZoneInformationProperty =
            new EntityValueProperty<UIEcranInformation, UIEcranInformationView, string>("ZoneInformation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ZoneInformation
        {
            get { return GetValue(ZoneInformationProperty); }
            set { SetValue(ZoneInformationProperty, value); }
        }

        #endregion Propriétés
    }
}
