/*
 * Wraps a LienCptReleveBancaireCptUI entity for data binding, exposing two string values,
 * Identifiant and ModeRecuperation. Both properties cast their static descriptor to
 * IInputPropertyDescriptor<string> and pass it to the GetValue and SetValue methods inherited from
 * EntityViewBase, so this view keeps no state of its own.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Représenter les éléments initialiser au sein des listeviews "Lien vers compte associé" ou "Lien vers compte bancaire" de la fenêtre de saisie du dossier de paramétrage.
    /// </summary>
    [LanlavikManualDatabindingCode]
    public class LienCptReleveBancaireCptUIView : EntityViewBase<LienCptReleveBancaireCptUI>
    {
        public static readonly EntityInstanceProperty<LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView> LienCptReleveBancaireCptUIViewInstance = new EntityInstanceProperty<LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView>();
        /// <summary>
        /// The constructor string is the only link between each descriptor and its member name, so
        /// renaming the C# property leaves it unchanged.
        /// </summary>
        public static readonly EntityValueProperty<LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView, string> IdentifiantProperty = new EntityValueProperty<LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView, string>("Identifiant");
        public static readonly EntityValueProperty<LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView, string> ModeRecuperationProperty = new EntityValueProperty<LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView, string>("ModeRecuperation");

        public string Identifiant
        {
            get { return GetValue((IInputPropertyDescriptor<string>)IdentifiantProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)IdentifiantProperty, value); }
        }

        public string ModeRecuperation
        {
            // Both properties are plain strings, so either can be null. Nothing here restricts
            // ModeRecuperation to particular values; whatever is assigned goes straight to
            // SetValue.
            get { return GetValue((IInputPropertyDescriptor<string>)ModeRecuperationProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)ModeRecuperationProperty, value); }
        }
	}
}
