/*
 * Abstract input-setting element type that adds no members of its own to InputSettingBaseType.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public abstract class BoolInputSettingType : InputSettingBaseType
	{
		public BoolInputSettingType()
		{

		}
	}
}
