using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using System.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CopieVersionProgTravail
{
    public class CopieVersionProgTravailUIView :EntityViewBase<CopieVersionProgTravailUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView> CopieVersionProgTravailUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView, Guid> KeyProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView, string> NoVersionDestProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView, Guid> VersionSrceIdProperty;

        static CopieVersionProgTravailUIView()
        {
            CopieVersionProgTravailUIViewInstance = new EntityInstanceProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView>();
            KeyProperty = new EntityValueProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView, Guid>("Key");
            NoVersionDestProperty = new EntityValueProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView, string>("NoVersionDest");
            VersionSrceIdProperty = new EntityValueProperty<CopieVersionProgTravailUI, CopieVersionProgTravailUIView, Guid>("VersionSrceId");
            NoVersionDestProperty.CharacterCasing = CharacterCasing.Upper;
            NoVersionDestProperty.MaxLength = ProgTravailRules.LongueurMaxNumeroVersion;
        }

        /// <summary>
        /// Contexte de la copie de l'version d'un programme de travail : switch du Resultat scenario , modif du programme de travail en cours
        /// </summary>
        public ContexteCopieVersionProgTravailUI ContexteCopieVersion { get; set; }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get { return GetValue<Guid>(KeyProperty); }
            set { SetValue<Guid>(KeyProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoVersionDest
        {
            get { return GetValue<string>(NoVersionDestProperty); }
            set { SetValue<string>(NoVersionDestProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid VersionSrceId
        {
            get { return GetValue<Guid>(VersionSrceIdProperty); }
            set { SetValue<Guid>(VersionSrceIdProperty, value); }
        }

        public CopieVersionProgTravailUIView()
		{
		}
    }
}
