/*
 * Exposes DroitCommentaire, a RightType held on the view through a view value property;
 * IsSelectedProperty_Changed recomputes it whenever an account's selection changes.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
	#region Header usings
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik.Windows.Data;
	using System.CodeDom.Compiler;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Rights;

	#endregion

	public partial class ConsultationBalanceUIView : EntityViewBase<ConsultationBalanceUI>
	{
	/// <summary>
	/// A static descriptor shared by all instances; the getter and setter below pass it to GetValue
	/// and SetValue to read and store this view's value.
	/// </summary>
	public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ConsultationBalanceUI>.ViewValueProperty<ConsultationBalanceUIView, RightType> DroitCommentaireProperty = new ViewValueProperty<ConsultationBalanceUIView, RightType>( "DroitCommentaire" );
	#region ViewValue
	public RightType DroitCommentaire
	{
		get
		{
			return GetValue<RightType>(DroitCommentaireProperty);
		}
		set
		{
			SetValue<RightType>(DroitCommentaireProperty, value);
		}
	}
	#endregion
	}
}
