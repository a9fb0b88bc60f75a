using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Lookups;
using Enums = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance
{
    public class LibelleComplementaireView : EntityViewBase<LibelleComplementaire>
    {
        private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        public LibelleComplementaireView()
        {
            LibelleComplementaireViewInstance.Validating += LibelleComplementaireViewInstance_Validating;

            LibelleComplementaireViewInstance.SetDefaultValues += LibelleComplementaireViewInstance_SetDefaultValues;

            CaractDebutProperty.MinValue = 1;
            CaractFinProperty.MinValue = 1;

            MontantFixeProperty.FixedInteger = true;
            MontantFixeProperty.FixedDecimal = true;

            var formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
            MontantFixeProperty.FormatText = formatText;

            if (ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant > 0)
            {
                MontantFixeProperty.IncrementStep = 1 / System.Math.Pow(10, (double)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
            }
            else
            {
                MontantFixeProperty.IncrementStep = 1;
            }

            CompteIntervalleLookupModule.LookupEvents[CodeCompteProperty].Initialize += LibelleComplementaireView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CodeCptContrePartieProperty].Initialize += LibelleComplementaireView_Initialize;

            ZoneProperty.Changed += ZoneProperty_Changed;
        }

        private void ZoneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LibelleComplementaire, LibelleComplementaireView, Enums.ZoneLibelleCompl> e)
        {
            if (e.CurrentValue != Enums.ZoneLibelleCompl.LibelleMouvement)
            {
                CodeCompte = string.Empty;
                LibelleMouvement = string.Empty;
                NumeroMouvement = string.Empty;
                MontantFixe = null;
            }
        }

        private void LibelleComplementaireViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleComplementaire, LibelleComplementaireView> e)
        {
            if (e.NewEntity.Id.IsNullOrEmpty())
                e.NewEntity.Id = Guid.NewGuid();
            
            e.NewEntity.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
        }

        private void LibelleComplementaireViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LibelleComplementaire, LibelleComplementaireView> e)
        {
            BusinessResult nouveauResultat = LibelleComplementaireRules.ControlerLibelleComplementaire(e.EntityView.UpdatingEntity);
            e.BusinessResult.Merge(nouveauResultat);
        }

        private void LibelleComplementaireView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = ((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        [DependOn(nameof(Zone))]
        public RightType AfficherColonnesMontantHT
        {
            get
            {
                if (Zone != Enums.ZoneLibelleCompl.LibelleMouvement)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        [DependOn(nameof(SensMontant))]
        public RightType AfficherColonneCptContrePartie
        {
            get
            {
                if (SensMontant != Enums.SensMontantLibelleCompl.Auto)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public int? NoOrdre
        {
            get { return GetValue<int?>(NoOrdreProperty); }
            set { SetValue<int?>(NoOrdreProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Guid LibelleAutomatiqueId
        {
            get { return GetValue<Guid>(LibelleAutomatiqueIdProperty); }
            set { SetValue<Guid>(LibelleAutomatiqueIdProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string LibelleReconnaissance
        {
            get { return GetValue<string>(LibelleReconnaissanceProperty); }
            set { SetValue<string>(LibelleReconnaissanceProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public int? CaractDebut
        {
            get { return GetValue<int?>(CaractDebutProperty); }
            set { SetValue<int?>(CaractDebutProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public int? CaractFin
        {
            get { return GetValue<int?>(CaractFinProperty); }
            set { SetValue<int?>(CaractFinProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Enums.ZoneLibelleCompl Zone
        {
            get { return GetValue<Enums.ZoneLibelleCompl>(ZoneProperty); }
            set { SetValue<Enums.ZoneLibelleCompl>(ZoneProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string CodeCompte
        {
            get { return GetValue<string>(CodeCompteProperty); }
            set { SetValue<string>(CodeCompteProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string LibelleMouvement
        {
            get { return GetValue<string>(LibelleMouvementProperty); }
            set { SetValue<string>(LibelleMouvementProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string NumeroMouvement
        {
            get { return GetValue<string>(NumeroMouvementProperty); }
            set { SetValue<string>(NumeroMouvementProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Enums.SensMontantLibelleCompl SensMontant
        {
            get { return GetValue<Enums.SensMontantLibelleCompl>(SensMontantProperty); }
            set { SetValue<Enums.SensMontantLibelleCompl>(SensMontantProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public decimal? MontantFixe
        {
            get { return GetValue<decimal?>(MontantFixeProperty); }
            set { SetValue<decimal?>(MontantFixeProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string CodeCptContrePartie
        {
            get { return GetValue<string>(CodeCptContrePartieProperty); }
            set { SetValue<string>(CodeCptContrePartieProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityInstanceProperty<LibelleComplementaire, LibelleComplementaireView> LibelleComplementaireViewInstance = new EntityInstanceProperty<LibelleComplementaire, LibelleComplementaireView>();

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Guid> DossierIdProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Guid>("DossierId");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Guid> IdProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Guid>("Id");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, int?> NoOrdreProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, int?>("NoOrdre");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Guid> LibelleAutomatiqueIdProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Guid>("LibelleAutomatiqueId");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string> LibelleReconnaissanceProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string>("LibelleReconnaissance");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, int?> CaractDebutProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, int?>("CaractDebut");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, int?> CaractFinProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, int?>("CaractFin");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Enums.ZoneLibelleCompl> ZoneProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Enums.ZoneLibelleCompl>("Zone");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string> CodeCompteProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string>("CodeCompte");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string> LibelleMouvementProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string>("LibelleMouvement");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string> NumeroMouvementProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string>("NumeroMouvement");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Enums.SensMontantLibelleCompl> SensMontantProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, Enums.SensMontantLibelleCompl>("SensMontant");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, decimal?> MontantFixeProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, decimal?>("MontantFixe");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string> CodeCptContrePartieProperty = new EntityValueProperty<LibelleComplementaire, LibelleComplementaireView, string>("CodeCptContrePartie");
    }
}
