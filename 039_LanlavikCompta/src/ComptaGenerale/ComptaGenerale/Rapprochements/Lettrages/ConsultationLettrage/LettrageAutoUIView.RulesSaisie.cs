namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
	using System;
	using Lanlavik.Data;
	using Lanlavik.Data.PropertyDescription;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
    
	public partial class LettrageAutoUIView
	{
		/// <summary>
		/// Initialise les propriétés relatives aux rules d'affichage
		/// </summary>
		private static void InitialiserRulesSaisie()
		{
			((ValuePropertyDescriptor<LettrageAutoUI, LettrageAutoUIView, Nullable<Int32>>)DureeAttenteParCompteProperty).FixedInteger = true;
			((ValuePropertyDescriptor<LettrageAutoUI, LettrageAutoUIView, Nullable<Int32>>)DureeAttenteParCompteProperty).MaxLength = 2;
			((ValuePropertyDescriptor<LettrageAutoUI, LettrageAutoUIView, Nullable<Int32>>)DureeAttenteParCompteProperty).MinValue = 1;
			((ValuePropertyDescriptor<LettrageAutoUI, LettrageAutoUIView, Nullable<Int32>>)DureeAttenteParCompteProperty).MaxValue = 99;
		}
	}
}
