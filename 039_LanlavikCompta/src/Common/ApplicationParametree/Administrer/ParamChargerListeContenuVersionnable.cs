/*
 * Declares an empty partial list module over UILivraisonVersion items that also implements
 * INotificationModule. Also declares a parameter object that carries one perimeter id and the set
 * of authorized perimeter ids.
 */
using System;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using System.Windows.Forms;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>, INotificationModule
    {
    }

    public class ParamChargerListeContenuVersionnable
    {
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns it.
        /// </summary>
        public IEnumerable<Guid> ListePerimetreAutoriseId { get; set; }
    }
}
