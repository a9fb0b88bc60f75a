/*
 * Event data carrying an account number and its label as plain strings; both are writable, so a
 * handler may fill one in for the code raising the event to read back.
 */
using System;
	namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat
	{
		public class ObtenirLibelleCompteStandardEventArgs : EventArgs
		{   
	
			/// <summary>
			/// Both fields stay null until set, and no setter checks the value it stores.
			/// </summary>
			private string numeroCompte;
			private string libelleCompte;
		
			#region Getter/Setter

			/// <summary>
            /// Accesseur numeroCompte
			/// </summary>
			public string NumeroCompte
			{
				get
				{
					return numeroCompte;
				}
				set
				{
					numeroCompte = value;
				}
			}
		
			/// <summary>
            /// Accesseur libelleCompte
			/// </summary>
			public string LibelleCompte
			{
				get
				{
					return libelleCompte;
				}
				set
				{
					libelleCompte = value;
				}
			}

        #endregion		
        }
	}
