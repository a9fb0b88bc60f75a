/*
 * Wraps a ContactSaisieTiers entity for data binding, exposing Id, Nom and Prenom. Each property
 * casts its static descriptor to IInputPropertyDescriptor<T> and passes it to the GetValue and
 * SetValue methods inherited from EntityViewBase, so values live behind the base class rather than
 * in fields of this view.
 */
using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Classe du View Entity d'un contact saisi pour un tiers dans le dossier de paramétrage.
    /// </summary>
    [LanlavikManualDatabindingCode]
    public class ContactSaisieTiersView:EntityViewBase<ContactSaisieTiers>
    {
        /// <summary>
        /// This descriptor is built without a name string, unlike the three value descriptors. All
        /// four are static, so they are shared by every instance.
        /// </summary>
        public static readonly EntityInstanceProperty<ContactSaisieTiers, ContactSaisieTiersView> ContactSaisieTiersViewInstance = new EntityInstanceProperty<ContactSaisieTiers, ContactSaisieTiersView>();
        public static readonly EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, Guid> IdProperty = new EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, Guid>("Id");
        public static readonly EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string> NomProperty = new EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string>("Nom");
        public static readonly EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string> PrenomProperty = new EntityValueProperty<ContactSaisieTiers, ContactSaisieTiersView, string>("Prenom");

        public Guid Id
        {
            // Id is a non-nullable Guid, while Nom and Prenom are strings, so only the latter two
            // can hold null.
            get { return GetValue((IInputPropertyDescriptor<Guid>)IdProperty); }
            set { SetValue((IInputPropertyDescriptor<Guid>)IdProperty, value); }
        }

        public string Nom
        {
            get { return GetValue((IInputPropertyDescriptor<string>)NomProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)NomProperty, value); }
        }

        public string Prenom
        {
            get { return GetValue((IInputPropertyDescriptor<string>)PrenomProperty); }
            set { SetValue((IInputPropertyDescriptor<string>)PrenomProperty, value); }
        }
    }
}
