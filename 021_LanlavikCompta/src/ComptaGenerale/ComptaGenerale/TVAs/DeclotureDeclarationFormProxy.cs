/*
 * Proxy for DeclotureDeclarationForm in the CO.ComptaGenerale.UI module, exposing one call
 * forwarded by name.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public class DeclotureDeclarationFormProxy : UIFormProxy<DeclotureDeclarationFormProxy>
	{
		public DeclotureDeclarationFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclotureDeclarationForm")
		{
		}

		public void DecloturerDerniereDeclaration()
		{
			// No arguments are sent, and the result of InvokeFunction is discarded.
			Object[] p = new object[0];
			InvokeFunction("DecloturerDerniereDeclaration", p);
		}
	}
}
