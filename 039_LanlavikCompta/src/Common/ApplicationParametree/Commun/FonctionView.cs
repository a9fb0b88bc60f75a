/*
 * Exposes four text fields of a Fonction entity (code, expression, comment and detail) as a view.
 * Each field has one static descriptor, built by name in the static constructor. Instance
 * properties read and write their values only through the base class GetValue and SetValue with
 * that descriptor, so the descriptors are shared by every view instance.
 */
#pragma warning disable
using System.Linq;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// The generic arguments tie the view to the Fonction entity type, and each descriptor below
	/// repeats the pair Fonction and FonctionView.
	/// </summary>
	public class FonctionView : Lanlavik.Windows.Data.EntityViewBase<Fonction>
	{
		/// <summary>
		/// <summary>EntityInstanceProperty <see cref="Fonction"/> pour <see cref="FonctionView"/></summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Fonction, FonctionView> FonctionViewInstance;

		/// <summary>
		/// <summary>EntityValueProperty <see cref="Fonction.Code"/> pour <see cref="FonctionView.Code"/></summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Fonction, FonctionView, string> CodeProperty;

		/// <summary>
		/// <summary>EntityValueProperty <see cref="Fonction.Expression"/> pour <see cref="FonctionView.Expression"/></summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Fonction, FonctionView, string> ExpressionProperty;

		/// <summary>
		/// <summary>EntityValueProperty <see cref="Fonction.Commentaire"/> pour <see cref="FonctionView.Commentaire"/></summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Fonction, FonctionView, string> CommentaireProperty;

		/// <summary>
		/// <summary>EntityValueProperty <see cref="Fonction.Detail"/> pour <see cref="FonctionView.Detail"/></summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Fonction, FonctionView, string> DetailProperty;

		/// <summary>Descriptor generator from <see cref="FonctionView"/></summary>
		static FonctionView()
		{
			// The instance descriptor takes no name, unlike the value descriptors that follow,
			// each of which names a single field.
			FonctionViewInstance = new EntityInstanceProperty<Fonction, FonctionView>();
			// The string passed here is the only link between the descriptor and its field, so
			// renaming the Code property alone leaves this name unchanged.
			CodeProperty = new EntityValueProperty<Fonction, FonctionView, string>("Code");
			ExpressionProperty = new EntityValueProperty<Fonction, FonctionView, string>("Expression");
			CommentaireProperty = new EntityValueProperty<Fonction, FonctionView, string>("Commentaire");
			// The static constructor runs before any member of the type is used, so all five
			// readonly descriptors are set before any getter or setter below can run.
			DetailProperty = new EntityValueProperty<Fonction, FonctionView, string>("Detail");
		}

		/// <summary>
		/// <summary>Propriété Code</summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				// Reads through the shared CodeProperty descriptor with the string type, which
				// matches the descriptor's declared value type.
				return this.GetValue<string>(CodeProperty);
			}
			set
			{
				// Writes go through the same descriptor as reads, so a value set here is the value
				// the getter returns.
				this.SetValue(CodeProperty, value);
			}
		}

		/// <summary>
		/// <summary>Propriété Expression</summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Expression
		{
			get
			{
				// Uses ExpressionProperty, which was built with the name "Expression" at 100.
				return this.GetValue<string>(ExpressionProperty);
			}
			set
			{
				this.SetValue(ExpressionProperty, value);
			}
		}

		/// <summary>
		/// <summary>Propriété Commentaire</summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get
			{
				// Uses CommentaireProperty, which was built with the name "Commentaire" at 101.
				return this.GetValue<string>(CommentaireProperty);
			}
			set
			{
				this.SetValue(CommentaireProperty, value);
			}
		}

		/// <summary>
		/// <summary>Propriété Detail</summary>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Detail
		{
			get
			{
				// Uses DetailProperty, which was built with the name "Detail" at 102.
				return this.GetValue<string>(DetailProperty);
			}
			set
			{
				this.SetValue(DetailProperty, value);
			}
		}

		/// <summary>
		/// <summary>Constructeur par défaut</summary>
		/// </summary>
		public FonctionView()
		{
		}
	}
}
