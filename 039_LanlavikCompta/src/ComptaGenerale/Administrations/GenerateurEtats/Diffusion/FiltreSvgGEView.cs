using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	public class FiltreSvgGEView : EntityViewBase<FiltreSvgGE>
	{
		#region Description
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreSvgGE, FiltreSvgGEView> FiltreSvgGEViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreSvgGE, FiltreSvgGEView, Guid> PerimetreIdProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreSvgGE, FiltreSvgGEView, bool?> EstEtatSelectionneProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreSvgGE, FiltreSvgGEView, bool?> EstFormeSelectionneProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltreSvgGE, FiltreSvgGEView, string> ListeNoBugProperty;
		static FiltreSvgGEView()
		{
			FiltreSvgGEViewInstance = new EntityInstanceProperty<FiltreSvgGE, FiltreSvgGEView>();
			PerimetreIdProperty = new EntityValueProperty<FiltreSvgGE, FiltreSvgGEView, Guid>("PerimetreId");
			EstEtatSelectionneProperty = new EntityValueProperty<FiltreSvgGE, FiltreSvgGEView, bool?>("EstEtatSelectionne");
			EstFormeSelectionneProperty = new EntityValueProperty<FiltreSvgGE, FiltreSvgGEView, bool?>("EstFormeSelectionne");
			ListeNoBugProperty = new EntityListPrimitiveProperty<FiltreSvgGE, FiltreSvgGEView, string>("ListeNoBug");
		}
		#endregion

		#region Public members
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
		{
			get => GetValue<Guid>(PerimetreIdProperty);
			set => SetValue<Guid>(PerimetreIdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEtatSelectionne
		{
			get => GetValue<bool?>(EstEtatSelectionneProperty);
			set => SetValue<bool?>(EstEtatSelectionneProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstFormeSelectionne
		{
			get => GetValue<bool?>(EstFormeSelectionneProperty);
			set => SetValue<bool?>(EstFormeSelectionneProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<string> ListeNoBug
		{
			get => GetValue<IList<string>>(ListeNoBugProperty);
			set => SetValue<IList<string>>(ListeNoBugProperty, value);
		}
		#endregion
	}
}
