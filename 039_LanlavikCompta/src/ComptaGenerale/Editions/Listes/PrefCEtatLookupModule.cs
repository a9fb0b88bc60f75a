using System.Collections.Generic;
using Lanlavik.Data ;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
	/// <summary>
	/// Keys are strings of the form "code;propriete;typeEtat", built by EtatToString and parsed
	/// back by StringToKey.
	/// </summary>
	public class PrefCEtatLookupModule : UICustomLookupModule< PrefCEtatLookupModule,
			Lanlavik.Compta.ComptaGenerale.Editions.CEtat, CEtatView, string, CEtatFiltreQuery >
	{
		#region UICustomLookupModule Members

		/// <summary>
		/// Convertit une vue en texte
		/// </summary>
		/// <param name="view"></param>
		/// <returns></returns>
		protected override string ViewToText( CEtatView view )
		{
			return view.Entity.Code;
		}

		/// <summary>
		/// Convert the key to an entity
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		protected override CEtat KeyToEntity( string key )
		{
			// The entity list is reloaded only to check for errors; its values are not used to
			// resolve the key.
			BusinessResult<IEnumerable<CEtat>> resultat = InstanceFor<CEtatQueryDataProvider>( CEtatQueryDataProvider.Description ).GetEntities( Params.Entity );

			if ( CheckBusinessResult( resultat ) )
			{
				return InstanceFor<CEtatQueryDataProvider>( CEtatQueryDataProvider.Description ).KeyToEntity( StringToKey( key ) );
			}

			return null;
		}

        /// <summary>
        /// Convertit une entité en clé
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected override string EntityToKey(CEtat entity)
        {
            return EtatToString(entity);
        }


        #endregion

        #region Chargement des entités

        /// <summary>
		/// Acces à la liste des entités
		/// </summary>
		/// <returns></returns>
		protected override IEnumerable<CEtat> LoadEntities()
		{

			BusinessResult<IEnumerable<CEtat>> resultat = InstanceFor<CEtatQueryDataProvider>( CEtatQueryDataProvider.Description ).GetEntities( Params.Entity );

			if ( resultat.IsSuccess )
			{
				return resultat.Value;
			}

			CheckBusinessResult( resultat );

			return null;
		}
		#endregion

		/// <summary>
		/// Retourne la clé de l'état sous forme de chaîne : code, propriété et type d'état séparés par ";".
		/// </summary>
		/// <param name="etat"></param>
		/// <returns></returns>
		private static string EtatToString( Lanlavik.Compta.ComptaGenerale.Editions.CEtat etat )
		{
			// Example: code "BALAN", ownership BELLATRO and type Balance give "BALAN;BELLATRO;Balance",
			// assuming the enums' ToString gives their names.
			return etat.Code + ";" + etat.Propriete.ToString() + ";" + etat.TypeEtat.ToString();
		}

		/// <summary>
		/// Conversion de l'état au format string dans le format EntityKey
		/// </summary>
		/// <param name="strEtat"></param>
		/// <returns></returns>
		private static EntityKey StringToKey( string strEtat )
		{
			string[] dataList = strEtat.Split( new char[] { ';' } );

			EntityKey key = new EntityKey( typeof( CEtat ) );

			// Any string that does not split into exactly three parts, including one with a ';'
			// inside the code, is taken as a bare code with BELLATRO ownership.
			if ( dataList.Length != 3 )
			{
				key.AddValue( "Code", strEtat );
				key.AddValue( "Propriete", TypePropriete.IS );

				switch ( strEtat )
				{
					// Only these three bare codes get a TypeEtat; any other bare code produces a
					// key without one.
					case "GLCLA":
						key.AddValue( "TypeEtat", TypeEtat.GrandLivreTiers );
						break;

					case "JXJNL":
						key.AddValue( "TypeEtat", TypeEtat.Journal );
						break;

					case "BALAN":
						key.AddValue( "TypeEtat", TypeEtat.Balance );
						break;

					default:
						break;
				}
			}
			else
			{
				key.AddValue( "Code", dataList[ 0 ] );
				// The middle and last parts must parse to a TypePropriete and a TypeEtat, matching
				// the names written by EtatToString.
				key.AddValue( "Propriete", EnumHelper.GetValueOfEnum<TypePropriete>( dataList[ 1 ] ) );
				key.AddValue( "TypeEtat", TypeEtatRules.DonnerValeurEnumTypeEtat( dataList[ 2 ] ) );
			}

			return key;
		}
	}
}
