/*
 * String attribute listing nineteen button names in AutorizedValues, from single ones such as
 * First or Post to grouped names such as NavigateButtons and AllButtonsForDataGrid. Value still
 * starts as the empty string from StringAttribute, which is not one of them.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ButtonsAttribute : StringAttribute
	{
		public ButtonsAttribute()
		{
			AutorizedValues.Add("None");
			AutorizedValues.Add("First");
			AutorizedValues.Add("Previous");
			AutorizedValues.Add("Next");
			AutorizedValues.Add("Last");
			AutorizedValues.Add("NavigateButtons");
			AutorizedValues.Add("Append");
			AutorizedValues.Add("Delete");
			AutorizedValues.Add("Post");
			AutorizedValues.Add("Cancel");
			AutorizedValues.Add("AppendButtons");
			AutorizedValues.Add("Refresh");
			AutorizedValues.Add("Copy");
			AutorizedValues.Add("Others");
			AutorizedValues.Add("PasteInExcel");
			AutorizedValues.Add("GroupedTyping");
			AutorizedValues.Add("DataGridButtons");
			AutorizedValues.Add("AllButtons");
			AutorizedValues.Add("AllButtonsForDataGrid");
		}
		/// <summary>
		/// Runs the parameterless constructor first, so a named instance carries the same nineteen
		/// values.
		/// </summary>
		public ButtonsAttribute(string name)
			: this()
		{
			this.Name = name;
		}

	}
}
