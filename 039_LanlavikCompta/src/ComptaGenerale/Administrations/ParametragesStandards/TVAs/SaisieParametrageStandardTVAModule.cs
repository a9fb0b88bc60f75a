using System;
using System.Diagnostics.CodeAnalysis;

using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
	public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
	{
		/// <summary>
		/// Declared static readonly and assigned only in the static constructor, so every module
		/// instance shares these descriptors and keeps its own values through them.
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletSelectionne> OngletSelectionneProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletFormulaireSelectionne> OngletFormulaireSelectionneProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, string> CodeFormulaireVVPProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> MonterRubriqueCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> DescendreRubriqueCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> MonterLigneCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> DescendreLigneCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> DupliquerFormulaireTVACommandProperty;

		static SaisieParametrageStandardTVAModule()
		{
			// The string passed here is the name the view binds to, so it must stay equal to the
			// wrapper property name below; renaming only one side leaves the binding pointing at
			// nothing.
			OngletSelectionneProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletSelectionne>("OngletSelectionne");
			OngletFormulaireSelectionneProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletFormulaireSelectionne>("OngletFormulaireSelectionne");
			CodeFormulaireVVPProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, string>("CodeFormulaireVVP");
			// Each command string must match its wrapper property name, and the handler is a
			// static method that receives the module instance in its event args. No input gesture
			// is attached, so the command runs only when invoked through a binding.
			MonterRubriqueCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("MonterRubriqueCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(MonterRubriqueCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			DescendreRubriqueCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("DescendreRubriqueCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(DescendreRubriqueCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			MonterLigneCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("MonterLigneCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(MonterLigneCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			DescendreLigneCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("DescendreLigneCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(DescendreLigneCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			// Declared last, like the other descriptors above, so the static fields are all
			// assigned before any instance can call GetCommand on them.
			DupliquerFormulaireTVACommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("DupliquerFormulaireTVACommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(DupliquerFormulaireTVACommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
		}

		/// <summary>
		/// The value lives in the view property store rather than in a field, so setting it here
		/// goes through OngletSelectionneProperty.Set.
		/// </summary>
		public EnumOngletSelectionne OngletSelectionne { get { return OngletSelectionneProperty.Get(this); } set { OngletSelectionneProperty.Set(this, value); } }

		public EnumOngletFormulaireSelectionne OngletFormulaireSelectionne { get { return OngletFormulaireSelectionneProperty.Get(this); } set { OngletFormulaireSelectionneProperty.Set(this, value); } }

		/// <summary>
		/// Backed by a string view property; nothing in this class checks the value, so a null or
		/// empty code passes through unchanged.
		/// </summary>
		public string CodeFormulaireVVP { get { return CodeFormulaireVVPProperty.Get(this); } set { CodeFormulaireVVPProperty.Set(this, value); } }

	 }
}
