/*
 * Proxy for ModificationContratForm with two entry points forwarded by name. One passes a contract
 * id, a start date and an exercise id; the other passes an EntityLocalUIContext and an exercise
 * id. FermerFenetre returns the form's bool answer.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ModificationContratFormProxy : UIFormProxy<ModificationContratFormProxy>
    {
        public ModificationContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.ModificationContratForm")
        {
        }

        public void ShowModalModification(System.Guid contratId, System.DateTime dateDebutConsultation, System.Guid exerciceConsultation)
        {
            Object[] p = new object[] {contratId, dateDebutConsultation, exerciceConsultation};
            // The result of InvokeFunction is dropped, so this method reports nothing back to the
            // caller.
            InvokeFunction("ShowModalModification", p);
        }

        public void ShowModalModificationContexte(Lanlavik.Compta.ComptaGenerale.Common.EntityLocalUIContext contexte, System.Guid exerciceConsultation)
        {
			Object[] p = new object[] {contexte, exerciceConsultation};
            InvokeFunction("ShowModalModificationContexte", p);
        }

	    public bool FermerFenetre()
	    {
		    Object[] p = new object[0];
		    // Unboxing to bool throws a NullReferenceException if InvokeFunction returns null, and
		    // an InvalidCastException for any non-bool value.
		    return (bool)InvokeFunction("FermerFenetre", p);
	    }
    }
}
