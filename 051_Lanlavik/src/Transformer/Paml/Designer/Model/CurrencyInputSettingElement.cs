/*
 * Currency input setting element that adds a Format string attribute after the base constructors
 * have added theirs.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément CurrencyInputSetting.
	/// </summary>
	public class CurrencyInputSettingElement : TextBaseInputSettingType, IInputSettingElement
	{
		#region Constructors

		public CurrencyInputSettingElement()
		{
			Attributes.Add(new StringAttribute("Format") { ParentElementName = "CurrencyInputSetting" });
		}

		#endregion

	}
}
