/*
 * Forwards calculator requests from a text box key event through the UIFormProxy base: each method
 * packs the text box and key event into an argument array and passes it to InvokeFunction with a
 * string matching its own name.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik;
using Lanlavik.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls.Calculator
{
    public class CalculatorFormProxy : UIFormProxy<CalculatorFormProxy>
    {
        /// <summary>
        /// The calculator form is named only by the strings passed to the base constructor, not by
        /// a compile-time type reference.
        /// </summary>
        public CalculatorFormProxy() : base("ZALNETRO.Windows", "Lanlavik.Windows.Controls.CalculatorForm") { }

        public void CallCalculatorFromNumericTB(TextBox textBoxAppel, KeyEventArgs e) 
        {
            object[] args = new object[] { textBoxAppel
                                             ,e
                    } ;
            // This string must be kept in step with the method name, because a mismatch is not
            // caught at compile time.
            InvokeFunction("CallCalculatorFromNumericTB", args);
        }
        public void CallCalculatorFromTextTB(TextBox textBoxAppel, KeyEventArgs e) 
        {
            object[] args = new object[] { textBoxAppel
                                             ,e
                    } ;
            InvokeFunction("CallCalculatorFromTextTB", args);
        }
    }
}
