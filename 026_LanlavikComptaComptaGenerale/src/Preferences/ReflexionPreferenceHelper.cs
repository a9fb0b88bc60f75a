using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Permet d'avoir les informations d'un objet de réflexion sur des VOPreferences.
    /// </summary>
    /// <typeparam name="TPreferenceValeur">Le type de préférence compta valeur.</typeparam>
    /// <typeparam name="TPreferenceAttribut">Le type d'attribut de préférence.</typeparam>
    /// <typeparam name="TPreferenceEnum">Le type de l'enuméré qui identifie les préférences.</typeparam>
    public class ReflexionPreferenceHelper<TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum> : ReflexionHelper<TPreferenceValeur> 
                                                                                                        where TPreferenceValeur : class 
                                                                                                        where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
                                                                                                        where TPreferenceEnum : struct
    {
        #region Fields
        /// <summary>
        /// contient les informations de propriété en fonction d'un TPreferenceEnum.
        /// Mis à disposition pour amélioration des performances.
        /// </summary>
        private Dictionary<TPreferenceEnum, PropertyInfo> _infoDeProprieteParEnum;
        #endregion

        #region Public methodes
        /// <summary>
        /// Donne l'information de propriété de l'attribut dont l'id est parrs en param.
        /// </summary>
        /// <param name="enumIdentifiant">L'id de l'attribut.</param>
        /// <returns></returns>
        public PropertyInfo DonneInfoDePropriete(TPreferenceEnum enumIdentifiant)
        {
            PropertyInfo infoDePropriete = null;
            // On the first call the map is built from every property tagged with the attribute;
            // later calls use only the map.
            if (_infoDeProprieteParEnum == null)
            {
                Type preferenceAttributType = typeof(TPreferenceAttribut);
                object[] attributs;
                foreach (PropertyInfo propertyInfo in this.InfoSurProprietes)
                {
                    // Récupération des attributs
                    attributs = propertyInfo.GetCustomAttributes(preferenceAttributType, false);
                    // Si au minimum 1 attributs existes et qu'il s'agit d'un attributs compta
                    if (attributs.Length > 0)
                    {
                        // Only the first attribute of the type on each property is used.
                        TPreferenceEnum id = (attributs[0] as TPreferenceAttribut).EnumIdentifiant;
                        if (id.Equals(enumIdentifiant))
                        {
                            infoDePropriete = propertyInfo;
                        }
                        if (_infoDeProprieteParEnum == null)
                        {
                            _infoDeProprieteParEnum = new Dictionary<TPreferenceEnum, PropertyInfo>();
                        }
                        // Two properties with the same identifier make Add throw; the map is then
                        // left half built, and later calls look in it without rebuilding it.
                        _infoDeProprieteParEnum.Add(id, propertyInfo);
                    }
                }
            }
            else
            {
                // An identifier with no tagged property throws KeyNotFoundException here, while on
                // the first call it returns null.
                infoDePropriete = _infoDeProprieteParEnum[enumIdentifiant];
            }
            return infoDePropriete;
        } 
        #endregion
    }
}
