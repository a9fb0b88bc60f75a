namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
	using System.Data;

	/// <summary>
	/// Names for deleted entries. Each row keeps the creation identity of the entry and the
	/// deletion date, so the other side can find and remove its copy.
	/// </summary>
	public class EchangeEcriSupprimee
    {
			public virtual string NomTable
			{
				get
				{
					return "EcriSupprimee";
				}
			}
			
			public virtual string NomConteneur
			{
				get
				{
					return "EcriSupprimee";
				}
			}

			public virtual string NomEntite
			{
				get
				{
					return "EntiteEcriSupprimee";
				}
			}

            /// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "DossierID".
			/// </summary>
			public virtual DataColumn DossierId
		    {
			    get
			    {
				    return new DataColumn("DossierId", typeof(Guid));
			    }
		    }

		    public virtual DataColumn DomaineId
		    {
			    get
			    {
				    return new DataColumn("DomaineId", typeof(int));
			    }
		    }

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "PeriodeId".
			/// </summary>
			public virtual DataColumn PeriodeId
			{
				get
				{
					return new DataColumn("PeriodeId", typeof(Guid));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "Id".
			/// </summary>
			public virtual DataColumn Id
			{
				get
				{
					return new DataColumn("Id", typeof(Guid));
				}
			}
            
            /// <summary>
            /// This property creates a column named "IdFonctionnel". Lookups by string must use
            /// that name.
            /// </summary>
            public virtual DataColumn IdFonctionnelPeriode
		    {
                get
                {
                    return new DataColumn("IdFonctionnel", typeof(Guid));
                }
            }
            
			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "ProvenanceEcriId".
			/// </summary>
			public virtual DataColumn ProvenanceEcriId
			{
				get
				{
					return new DataColumn("ProvenanceEcriId", typeof(int));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "SiteCreation".
			/// </summary>
			public virtual DataColumn SiteCreation
			{
				get
				{
					return new DataColumn("SiteCreation", typeof(string));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "CollaCreation".
			/// </summary>
			public virtual DataColumn CollaCreation
			{
				get
				{
					return new DataColumn("CollaCreation", typeof(string));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "NoOrdre".
			/// </summary>
			public virtual DataColumn NoOrdre
			{
				get
				{
					return new DataColumn("NoOrdre", typeof(int));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "DtCreation".
			/// </summary>
			public virtual DataColumn DtCreation
			{
				get
				{
					return new DataColumn("DtCreation", typeof(DateTime));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "DtSuppression".
			/// </summary>
			public virtual DataColumn DtSuppression
			{
				get
				{
					return new DataColumn("DtSuppression", typeof(DateTime));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "NoFiscal".
			/// </summary>
			public virtual DataColumn NoFiscal
			{
				get
				{
					return new DataColumn("NoFiscal", typeof(string));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "Dtdebutexo".
			/// </summary>
			public virtual DataColumn DtDebutExo
			{
				get
				{
					return new DataColumn("DtDebutExo", typeof(DateTime));
				}
			}

			/// <summary>
			/// Accesseur sur le nom de la colonne de la table EcriSupprimee correspondant à la donnée "Dtfinexo".
			/// </summary>
			public virtual DataColumn DtFinExo
			{
				get
				{
					return new DataColumn("DtFinExo", typeof(DateTime));
				}
			}
    }
}
