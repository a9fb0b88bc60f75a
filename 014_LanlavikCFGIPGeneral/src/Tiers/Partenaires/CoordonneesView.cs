using System.CodeDom.Compiler;
using System;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires {
	/// <summary>
	/// Vue associative de l'entité <see cref="Coordonnees" />
	/// </summary>
	public class CoordonneesView : EntityViewBase<Coordonnees>
	{

		/// <summary>
		/// Modèle d'entité des coordonnées
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<Coordonnees, CoordonneesView> CoordonneesViewInstance = new EntityInstanceProperty<Coordonnees, CoordonneesView>();

		/// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Coordonnees, CoordonneesView, Guid> IdProperty = new EntityValueProperty<Coordonnees, CoordonneesView, Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid Id { get => GetValue(IdProperty); set => SetValue(IdProperty, value); }

        

		/// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> TelephoneFixeProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephoneFixe");
		static CoordonneesView(){
    		TelephoneFixeProperty.MaxLength = 15;
    		TelephonePortableProperty.MaxLength = 15;
    		TelephoneFaxProperty.MaxLength = 15;
		}
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string TelephoneFixe { get => GetValue(TelephoneFixeProperty); set => SetValue(TelephoneFixeProperty, value); }

        

		/// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> TelephonePortableProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephonePortable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string TelephonePortable { get => GetValue(TelephonePortableProperty); set => SetValue(TelephonePortableProperty, value); }

        

		/// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> TelephoneFaxProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephoneFax");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string TelephoneFax { get => GetValue(TelephoneFaxProperty); set => SetValue(TelephoneFaxProperty, value); }

        

		/// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> EmailProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("Email");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Email { get => GetValue(EmailProperty); set => SetValue(EmailProperty, value); }

        

		/// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Coordonnees, CoordonneesView, string> SiteWebProperty = new EntityValueProperty<Coordonnees, CoordonneesView, string>("SiteWeb");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string SiteWeb { get => GetValue(SiteWebProperty); set => SetValue(SiteWebProperty, value); }

        
	}
}
