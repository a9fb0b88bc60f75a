/*
 * Proxy for DetailTeletransmissionEDIForm whose one method sends a LigneTransfertEDIUI to the form
 * and returns the one it gets back.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class DetailTeletransmissionEDIFormProxy : UIFormProxy<DetailTeletransmissionEDIFormProxy>
    {
        public DetailTeletransmissionEDIFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DetailTeletransmissionEDIForm")
        {
        }

		public LigneTransfertEDIUI CreerFenetreDetailModale(LigneTransfertEDIUI contexte)
		{
			Object[] p = new object[1] {contexte};
			// The returned object is cast back to LigneTransfertEDIUI, so any other type raises an
			// InvalidCastException.
			return (LigneTransfertEDIUI)InvokeFunction("CreerFenetreDetailModale", p);
		}
	}
}
