/*
 * Wraps a CompteInfosExercice entity in a view that exposes only its Libelle text, read and
 * written through a static property descriptor shared by all instances.
 */
using System;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class CompteInfosExerciceView : EntityViewBase<CompteInfosExercice>
    {
        public static readonly EntityInstanceProperty<CompteInfosExercice, CompteInfosExerciceView> CompteInfosExerciceViewInstance;
        public static readonly EntityValueProperty<CompteInfosExercice, CompteInfosExerciceView, String> LibelleProperty;

        static CompteInfosExerciceView()
        {
            CompteInfosExerciceViewInstance = new EntityInstanceProperty<CompteInfosExercice, CompteInfosExerciceView>();
            LibelleProperty = new EntityValueProperty<CompteInfosExercice, CompteInfosExerciceView, String>("Libelle");
            // Sets a maximum length of 30 on the descriptor, so the limit applies to every view
            // instance; the Libelle wrapper below reads and writes through this same descriptor.
            LibelleProperty.MaxLength = 30;
        }

        public CompteInfosExerciceView()
        {
        }

        public String Libelle
        {
            get { return GetValue<String>(LibelleProperty); }
            set { SetValue<String>(LibelleProperty, value); }
        }
    }
}
