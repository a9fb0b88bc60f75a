using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    // <summary>
    /// Couche présentation associée à l'entité UI <see cref="EcritureUI"/>
    /// <para>Cette classe ne doit pas être modifiée : sa modification serait écrasée par un processus automatique. Pour modifier le comportement de cette classe, modifier le modèle associé, ainsi que le code généré.
    /// <para>Créé le 13/09/2011 11:18:23</para>
    /// </summary>
    public partial class EcritureUIView : EntityViewBase<EcritureUI>
    {
        private Dictionary<TypeAutreDonneeCpt, bool> affichageColonneExtraCompta;

        #region Mode Analytique

        private bool affichageAnalytique;
        #endregion

        internal const string EcritureUIViewQualificationPropertyName = "Qualification";

    }
}
