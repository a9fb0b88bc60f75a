#region

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	using System.CodeDom.Compiler;

	/// <summary>
	///     La classe de la vue <c>NoteEtat</c>
	/// </summary>
	public partial class ParamNoteEtatView : EntityViewBase<ParamNoteEtat>
	{
		#region Methodes publiques
		#endregion Methodes publiques
	}
}
