#region Usings
using System.Collections.Generic;
using System.Windows;
using System.Collections;

using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using IW = Lanlavik.Windows;
using IWC = Lanlavik.Windows.Controls;
using IWData = Lanlavik.Windows.Data;
using IP = Lanlavik.Progiciel;
using CFGIP = Lanlavik.CFGIP;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	/// <summary>
	/// InfosVersionProgTravailView.
	/// </summary>
	
	public class InfosVersionProgTravailView : EntityViewBase<InfosVersionProgTravail>
	{
        //Statiques
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfosVersionProgTravail, InfosVersionProgTravailView> InfosVersionProgTravailViewInstance = new EntityInstanceProperty<InfosVersionProgTravail, InfosVersionProgTravailView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<InfosVersionProgTravail, InfosVersionProgTravailView, string> DictionnairesACalculerProperty = new EntityListPrimitiveProperty<InfosVersionProgTravail, InfosVersionProgTravailView, string>("DictionnairesACalculer");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosVersionProgTravail, InfosVersionProgTravailView, Administrations.Enumerations.OrigineVersionProgTravail> OrigineProperty = new EntityValueProperty<InfosVersionProgTravail, InfosVersionProgTravailView, Administrations.Enumerations.OrigineVersionProgTravail>("Origine");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageCaracteristiquesProperty = new EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichageCaracteristiques");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, ProprietesVersionProgTravail, ProprietesVersionProgTravailView> ProprietesProperty = new EntityReferenceProperty<InfosVersionProgTravail, InfosVersionProgTravailView, ProprietesVersionProgTravail, ProprietesVersionProgTravailView>("Proprietes");

		//Proprietes Valeurs
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> DictionnairesACalculer
        {
            get { return GetValue<IList<string>>(DictionnairesACalculerProperty); }
            set { SetValue<IList<string>>(DictionnairesACalculerProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Administrations.Enumerations.OrigineVersionProgTravail Origine
        {
            get { return GetValue<Administrations.Enumerations.OrigineVersionProgTravail>(OrigineProperty); }
            set { SetValue<Administrations.Enumerations.OrigineVersionProgTravail>(OrigineProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiltreEvolueComptaView ConditionAffichageCaracteristiques { get { return GetValue<FiltreEvolueComptaView>(ConditionAffichageCaracteristiquesProperty);} }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProprietesVersionProgTravailView Proprietes { get { return GetValue<ProprietesVersionProgTravailView>(ProprietesProperty);} }

		#region Constructeur-destructeur
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public InfosVersionProgTravailView() : base()
		{
		}
		#endregion
	} // InfosVersionProgTravailView
}
