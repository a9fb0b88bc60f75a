/*
 * String attribute subtype with an empty AutorizedValues list and no added members.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class SettingAttribute : StringAttribute
	{
		public SettingAttribute()
		{

		}

		public SettingAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
