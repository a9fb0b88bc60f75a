namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément DecimalInputSetting.
	/// </summary>
	public class DecimalInputSettingElement : TextBaseInputSettingType, IInputSettingElement
	{
		#region Constructors

		/// <summary>
		/// Adds nothing beyond its base type.
		/// </summary>
		public DecimalInputSettingElement()
		{
		}

		#endregion
	}
}
