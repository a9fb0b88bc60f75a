#region Usings
using System;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using IW = Lanlavik.Windows;
using IWC = Lanlavik.Windows.Controls;
using IWData = Lanlavik.Windows.Data;
using IP = Lanlavik.Progiciel;
using CO = Lanlavik.Compta.ComptaGenerale;
using CFGIP = Lanlavik.CFGIP;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	/// <summary>
	/// InfosProgTravailView.
	/// </summary>
	
	public class InfosProgTravailView : EntityViewBase<InfosProgTravail>
	{
        //Statiques
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfosProgTravail, InfosProgTravailView> InfosProgTravailViewInstance = new EntityInstanceProperty<InfosProgTravail, InfosProgTravailView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosProgTravail, InfosProgTravailView, string> CodeProperty = new EntityValueProperty<InfosProgTravail, InfosProgTravailView, string>("Code");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosProgTravail, InfosProgTravailView, string> LibelleProperty = new EntityValueProperty<InfosProgTravail, InfosProgTravailView, string>("Libelle");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosProgTravail, InfosProgTravailView, System.Guid> PerimetreIdProperty = new EntityValueProperty<InfosProgTravail, InfosProgTravailView, System.Guid>("PerimetreId");

        /// <summary>
        /// Constructeur statique : longueurs maximales du code et du libellé.
        /// </summary>
        static InfosProgTravailView()
        {
            CodeProperty.MaxLength = ProgTravailRules.LongueurMaxCodeProgramme;
            LibelleProperty.MaxLength = ProgTravailRules.LongueurMaxLibProgramme;
        }

		//Proprietes Valeurs
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return GetValue<System.Guid>(PerimetreIdProperty); }
            set { SetValue<System.Guid>(PerimetreIdProperty, value); }
        }

		#region Constructeur-destructeur
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public InfosProgTravailView() : base()
		{
		}
		#endregion
	} // InfosProgTravailView
}
