/*
 * Caches the public properties of TEntite once per instance and reads them by name, casting each
 * value to a nullable boolean. The constructor fills TypeEntite, InfoSurProprietes and
 * NombreProprietes, and NomProprietes reuses that cached array instead of querying the type again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.Compta.Common
{
    public class ReflexionHelper<TEntite> where TEntite : class
    {

        #region Propriétés

        public Int32 NombreProprietes { get; private set; }
        public Type TypeEntite { get; private set; }

        public IEnumerable InfoSurProprietes { get; private set; }
        
        public string DonneNomEntite 
        {
            get { return this.TypeEntite.Name; }
        }

        public IEnumerable<String> NomProprietes
        {
            get
            {
                foreach (var variable in InfoSurProprietes)
                {
                    PropertyInfo propertyInfo = (PropertyInfo)variable;
                    // The cast holds because InfoSurProprietes is set only in the constructor,
                    // from GetProperties.
                    yield return propertyInfo.Name; 
                }
            }
        }

        #endregion

        #region Constructeurs

        public ReflexionHelper()
        {
            TypeEntite = typeof(TEntite);

            var propertys = TypeEntite.GetProperties();

            this.InfoSurProprietes = propertys;
            this.NombreProprietes = propertys.Length;
        }

        #endregion

        #region Méthodes

        public PropertyInfo DonneInfoDePropriete(String nomPropriete)
        {
            return this.TypeEntite.GetProperty(nomPropriete);
        }

        public bool? DonneValeur(TEntite entite, String nomPropriete)
        {
            return DonneValeur(entite, DonneInfoDePropriete(nomPropriete));
        }

        public bool? DonneValeur(TEntite entite, PropertyInfo propertyInfo)
        {
            // The as cast gives null both for a null value and for a property of another type, so
            // null does not tell them apart. The PropertyInfo must be non-null, and GetProperty
            // gives null for an unknown name.
            return propertyInfo.GetValue(entite, null) as bool?;
        }
        #endregion
    }
}
