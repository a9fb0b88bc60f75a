using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using System.ComponentModel;
using System.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DuplicationProgTravail
{
    public class DuplicationProgTravailUIView :EntityViewBase<DuplicationProgTravailUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView> DuplicationProgTravailUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid> KeyProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, string> CodeProgrammeDestProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, string> LibProgrammeDestProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, string> NoVersionDestProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid> ProgrammeSrceIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid> VersionSrceIdProperty;

        static DuplicationProgTravailUIView()
        {
            DuplicationProgTravailUIViewInstance = new EntityInstanceProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView>();
            KeyProperty = new EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid>("Key");
            CodeProgrammeDestProperty = new EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, string>("CodeProgrammeDest");
            LibProgrammeDestProperty = new EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, string>("LibProgrammeDest");
            NoVersionDestProperty = new EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, string>("NoVersionDest");
            ProgrammeSrceIdProperty = new EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid>("ProgrammeSrceId");
            VersionSrceIdProperty = new EntityValueProperty<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid>("VersionSrceId");
            CodeProgrammeDestProperty.MaxLength = ProgTravailRules.LongueurMaxCodeProgramme;
            LibProgrammeDestProperty.MaxLength = ProgTravailRules.LongueurMaxLibProgramme;
            NoVersionDestProperty.MaxLength = ProgTravailRules.LongueurMaxNumeroVersion;
            CodeProgrammeDestProperty.CharacterCasing = CharacterCasing.Upper;
        }

        public DuplicationProgTravailUIView()
		{
            DuplicationProgTravailUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<DuplicationProgTravailUI, DuplicationProgTravailUIView>>(DuplicationProgTravailUIViewInstance_Validating);
		}

        private void DuplicationProgTravailUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DuplicationProgTravailUI, DuplicationProgTravailUIView> e)
        {
            var programme = new ProgTravailDomaine() { ListeVersion = new System.Collections.Generic.List<VersionProgTravail>() };
            programme.Infos = new InfosProgTravail()
            {
                Code = this.CodeProgrammeDest,
                Libelle = this.LibProgrammeDest
            };

            DuplicationProgTravailUI duplicationProgTravail = UpdatingEntity;
            BusinessResult resultInfosPrincipale = ProgTravailRules.ControlerProgrammeTravail(programme, () => duplicationProgTravail.LibProgrammeDest, () => duplicationProgTravail.CodeProgrammeDest);
            if (resultInfosPrincipale.IsSuccess)
            {
                resultInfosPrincipale.Merge(ProgTravailRules.ControlerProgrammeCopie(this.NoVersionDest, VersionSrceId, ProgrammeSrceId));
            }
            e.BusinessResult.Merge(resultInfosPrincipale);
        }

        /// <summary>
        /// Obtenir le Programme de Travail Source de la duplication
        /// </summary>
        [DependOn("ProgrammeSrceId")]
        public string LibProgrammeSrce
        {
            get
            {
                var resultatLecture = ((IObjectProvider)Module).InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerProgTravailParId(this.ProgrammeSrceId, ClientContext.Current.DomainId);
                if (resultatLecture.IsSuccess && resultatLecture.Value != null)
                {
                    return resultatLecture.Value.Infos.Libelle;
                }

                return string.Empty;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get { return GetValue<Guid>(KeyProperty); }
            set { SetValue<Guid>(KeyProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeProgrammeDest
        {
            get { return GetValue<string>(CodeProgrammeDestProperty); }
            set { SetValue<string>(CodeProgrammeDestProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibProgrammeDest
        {
            get { return GetValue<string>(LibProgrammeDestProperty); }
            set { SetValue<string>(LibProgrammeDestProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoVersionDest
        {
            get { return GetValue<string>(NoVersionDestProperty); }
            set { SetValue<string>(NoVersionDestProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ProgrammeSrceId
        {
            get { return GetValue<Guid>(ProgrammeSrceIdProperty); }
            set { SetValue<Guid>(ProgrammeSrceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid VersionSrceId
        {
            get { return GetValue<Guid>(VersionSrceIdProperty); }
            set { SetValue<Guid>(VersionSrceIdProperty, value); }
        }
    }
}
