/*
 * A list of ImportMessage with helpers that build each entry from a severity and a text.
 * Add(string) records a warning, and violation levels become EnumAnomalie by numeric value.
 * Formater lazily renders each entry through ImportMessage.ToString for the report writers.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportMessages : List<ImportMessage>
	{
		public ImportMessages() : base()
		{
		}

		public ImportMessages(int capacity) : base(capacity)
		{
		}

		public ImportMessages(IEnumerable<ImportMessage> collection)
			: base(collection)
		{
		}

		public void AddError(string information)
		{
			this.Add(EnumAnomalie.Erreur, information);
		}

		public void AddWarning(string information)
		{
			this.Add(EnumAnomalie.Avertissement, information);
		}

		public void Add(EnumAnomalie anomalie, string information)
		{
			base.Add(new ImportMessage()
			{
				Anomalie = anomalie,
				Information = information
			});
		}

		public void Add(BusinessViolation violation)
		{
			this.Add(violation.Level, violation.Message);
		}

		/// <summary>
		/// Relies on BusinessViolationLevel and EnumAnomalie sharing numeric values; Enum.ToObject
		/// does not reject undefined ones.
		/// </summary>
		public void Add(BusinessViolationLevel level, string information)
		{
			EnumAnomalie typeAnomalie = (EnumAnomalie)(System.Enum.ToObject(typeof(EnumAnomalie), level));
			this.Add(typeAnomalie, information);
		}

		public void Add(string information)
		{
			base.Add(new ImportMessage()
			{
				Anomalie = EnumAnomalie.Avertissement,
				Information = information
			});
		}

		public IEnumerable<string> Formater()
		{
			return this.Select(m => m.ToString());
		}
	}
}
