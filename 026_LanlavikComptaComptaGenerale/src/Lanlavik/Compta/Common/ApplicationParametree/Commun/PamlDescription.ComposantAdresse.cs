/*
 * Describes the address input component for the form descriptions. It holds the component name,
 * its resource path and sixteen ComposantAdresseProperty values, each pairing a component-side Nom
 * with a Binding name; for example, "City" pairs with "Commune" and "PostalCode" with
 * "CodePostal". ListProperty gathers all sixteen into one list on first use, so callers can walk
 * every pairing without naming each property. AddressTypeProperty and ViewBingMapsLinkProperty are
 * plain strings and are not part of that list.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static partial class PamlDescription
    {
        /// <summary>
        /// Classe utilitaire du composant de type adresse
        /// </summary>
        public static class ComposantAdresse
        {
            // Constantes

            /// <summary>
            /// Nom du composant
            /// </summary>
            public static readonly string InputSetting = "AddressInputSetting";

            /// <summary>
            /// Arborescence des ressources du composant.
            /// </summary>
            public static readonly string RessourceFilePath = "ApplicationParametree.Commun.AddressInputSetting";

            /// <summary>
            /// Liste de toutes les propriétés du composant
            /// </summary>
            private static List<ComposantAdresseProperty> _listProperty;

            /// <summary>
            /// Liste de toutes les propriétés du composant
            /// </summary>
            public static List<ComposantAdresseProperty> ListProperty
            {
                // Every read returns the same list instance once it exists. Callers share that
                // object, so adding or removing entries through it changes what every later caller
                // sees.
                get
                {
                    // The list is built on the first read rather than in a field initializer.
                    // Static initializers run in textual order, and _listProperty is declared
                    // above the property initializers. If it were filled at its declaration, it
                    // would capture null for every entry; by the time this getter runs, the type
                    // initializer has already created all sixteen properties.
                    if (_listProperty == null)
                    {
                        // Enumeration follows this order, not the order of declaration below: the
                        // address lines come first, then the city, country, postal code, post
                        // office and province pairs, and the four identifier pairs (CityId,
                        // PostalCodeCityId, PostOfficeCityId, PostOfficePostalCodeCityId) come
                        // last. A new ComposantAdresseProperty must also be added here, or it will
                        // not appear in the list.
                        _listProperty = new List<ComposantAdresseProperty>
                        {
                            AdressProperty,
                            AddressComplementProperty,
                            CityProperty,
                            CityCodeProperty,
                            CountryCodeISOProperty,
                            PostalCodeProperty,
                            PostOfficeCedexProperty,
                            PostOfficeNumberProperty,
                            PostOfficeCityProperty,
                            PostOfficePostalCodeProperty,
                            RegionLevel2Property,
                            RegionLevel2CodeProperty,
                            CityIdProperty,
                            PostalCodeCityIdProperty,
                            PostOfficeCityIdProperty,
                            PostOfficePostalCodeCityIdProperty,
                        };
                    }

                    // After the first call this is the cached list, and the null check is skipped.
                    return _listProperty;
                }
            }

            /// <summary>
            /// Identifiant de la ville
            /// </summary>
            public static ComposantAdresseProperty CityIdProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "CityId",
                Binding = "CommuneId"
            };

            /// <summary>
            /// PostalCodeCityIdProperty
            /// </summary>
            public static ComposantAdresseProperty PostalCodeCityIdProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostalCodeCityId",
                Binding = "CodePostalId"
            };

            /// <summary>
            /// PostOfficeCityIdProperty
            /// </summary>
            public static ComposantAdresseProperty PostOfficeCityIdProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostOfficeCityId",
                Binding = "ComplementCommuneId"
            };

            /// <summary>
            /// PostOfficePostalCodeCityIdProperty
            /// </summary>
            public static ComposantAdresseProperty PostOfficePostalCodeCityIdProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostOfficePostalCodeCityId",
                Binding = "ComplementCodePostalId"
            };

            /// <summary>
            /// Type de l'adresse
            /// </summary>
            public static readonly string AddressTypeProperty = "AddressType";

            /// <summary>
            /// Adresse
            /// </summary>
            public static ComposantAdresseProperty AdressProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "Address",
                Binding = "Adresse"
            };

            /// <summary>
            /// Complément d'adresse
            /// </summary>
            public static ComposantAdresseProperty AddressComplementProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "AddressComplement",
                Binding = "AdresseComplement"
            };

            /// <summary>
            /// Ville ( = lieu )
            /// </summary>
            public static ComposantAdresseProperty CityProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "City",
                Binding = "Commune"
            };

            /// <summary>
            /// Code de la ville
            /// </summary>
            public static ComposantAdresseProperty CityCodeProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "CityCode",
                Binding = "CommuneCodeInsee"
            };

            /// <summary>
            /// Code ISO du pays
            /// </summary>
            public static ComposantAdresseProperty CountryCodeISOProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "CountryCodeISO",
                Binding = "PaysCodeISO"
            };

            /// <summary>
            /// Code Postal
            /// </summary>
            public static ComposantAdresseProperty PostalCodeProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostalCode",
                Binding = "CodePostal"
            };

            /// <summary>
            /// Bureau du Cedex
            /// </summary>
            public static ComposantAdresseProperty PostOfficeCedexProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostOfficeCedex",
                Binding = "Cedex"
            };

            /// <summary>
            /// Num de Boîte postale
            /// </summary>
            public static ComposantAdresseProperty PostOfficeNumberProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostOfficeNumber",
                Binding = "BoitePostale"
            };

            /// <summary>
            /// Ville (= lieu) du code postal de la boîte postale
            /// </summary>
            public static ComposantAdresseProperty PostOfficeCityProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostOfficeCity",
                Binding = "ComplementCommune"
            };

            /// <summary>
            /// Code postal de la boîte postale
            /// </summary>
            public static ComposantAdresseProperty PostOfficePostalCodeProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "PostOfficePostalCode",
                Binding = "ComplementCodePostal"
            };

            /// <summary>
            /// Province
            /// </summary>
            public static ComposantAdresseProperty RegionLevel2Property { get; } = new ComposantAdresseProperty
            {
                Nom = "RegionLevel2",
                Binding = "Province"
            };

            /// <summary>
            /// Code Province
            /// </summary>
            public static ComposantAdresseProperty RegionLevel2CodeProperty { get; } = new ComposantAdresseProperty
            {
                Nom = "RegionLevel2Code",
                Binding = "ProvinceCode"
            };

            /// <summary>
            /// Affiche le lien des cartes Bing
            /// </summary>
            public static readonly string ViewBingMapsLinkProperty = "ViewBingMapsLink";
        }
    }
}
