/*
 * Exposes three free zones of a CompteZonesLibres entity through the same descriptor pattern.
 * Static descriptors shared by all instances are named by strings, and the properties read and
 * write only through the inherited GetValue and SetValue.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    public class CompteZonesLibresView : EntityViewBase<CompteZonesLibres>
    {
        public static readonly EntityInstanceProperty<CompteZonesLibres, CompteZonesLibresView> CompteZonesLibresViewInstance = new EntityInstanceProperty<CompteZonesLibres, CompteZonesLibresView>();

        /// <summary>
        /// The three zones differ in type (text, nullable decimal and nullable date), so the number
        /// in a name implies no common type. Only ZoneLibre2 and ZoneLibre3 are nullable value
        /// types.
        /// </summary>
        public static readonly EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, string> ZoneLibre1Property = new EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, string>("ZoneLibre1");
        
        public static readonly EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, decimal?> ZoneLibre2Property = new EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, decimal?>("ZoneLibre2");
        
        public static readonly EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, DateTime?> ZoneLibre3Property = new EntityValueProperty<CompteZonesLibres, CompteZonesLibresView, DateTime?>("ZoneLibre3");
        
        /// <summary>
        /// The type argument given to GetValue and SetValue repeats the descriptor's declared type:
        /// string, decimal? and DateTime? for the three zones in order.
        /// </summary>
        public string ZoneLibre1
        {
            get
            {
                return this.GetValue<string>(ZoneLibre1Property);
            }
            set
            {
                this.SetValue<string>(ZoneLibre1Property, value);
            }
        }
        
        public decimal? ZoneLibre2
        {
            get
            {
                return this.GetValue<decimal?>(ZoneLibre2Property);
            }
            set
            {
                this.SetValue<decimal?>(ZoneLibre2Property, value);
            }
        }
        
        public DateTime? ZoneLibre3
        {
            get
            {
                return this.GetValue<DateTime?>(ZoneLibre3Property);
            }
            set
            {
                this.SetValue<DateTime?>(ZoneLibre3Property, value);
            }
        }
    }
}
