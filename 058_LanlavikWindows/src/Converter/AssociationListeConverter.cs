using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace Lanlavik.Windows.Converter
{
    /// <summary>
    /// Converter créant une lister d'association entre élement de la première listes source et chacun des éléments de la deuxième liste sources
    /// </summary>
    /// <remarks>
    /// Les éléments de la première liste sont associé à du texte a l'aide d'un property ID fourni ainsi que un indicateur si ils sont été associés au deuxième liste
    /// </remarks>
    public class AssociationListeConverter: IValueConverter
    {
        /// <summary>
        /// Source des éléments
        /// </summary>
        public IList AssociatedItems { get; set; } 
        /// <summary>
        /// Nom de la propriété permettant l'identification des éléments
        /// </summary>
        public string IdPropertyName { get; set; }

        #region IValueConverter Members

        /// <summary>
        /// Builds one Association for each element of AssociatedItems, checked against the bound
        /// list. Gives an empty list when AssociatedItems is null. If the bound value is not an
        /// IList, every association has a null source: it reads as unselected and ignores changes.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            List<Association> result = new List<Association>();

            if (AssociatedItems != null)
            {
                foreach (object item in AssociatedItems)
                {
                    result.Add(new Association(this, item, value as IList));
                }
            }

            return result;

        }

        /// <summary>
        /// One-way only: selection changes are written straight into the bound list by Association.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
    /// <summary>
    /// Représentation affichable d'une association entre éléments
    /// </summary>
    public class Association
    {
        private IList _source;
        private object _associated;
        private object _id;
        private AssociationListeConverter _converter;
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="converter">Converter parent</param>
        /// <param name="associated">Valeur associé</param>
        /// <param name="source">Liste source d'id</param>
        public Association(AssociationListeConverter converter, object associated, IList source)
        {
            this._converter = converter;
            this._associated = associated;
            this._source = source;

            // IdPropertyName must name a public instance property of every associated item. The id
            // is read once here, so later changes to the item's id are not seen.
            PropertyInfo idProp = _associated.GetType().GetProperty(_converter.IdPropertyName);
            _id = idProp.GetValue(_associated, null);
        }
        /// <summary>
        /// Indique si l'élement associé dans la liste source
        /// </summary>
        public bool IsSelected
        {
            // Membership is tested with IList.Contains on the id, so it depends on the id's
            // equality, not on the item itself.
            get
            {
                if (_source == null)
                    return false;
                else
                    return _source.Contains(_id);
            }
            set
            {
                // Setting the current state again does nothing, so this setter never adds the same
                // id twice.
                if (value != this.IsSelected && _source != null)
                {
                    if (value)
                        _source.Add(_id);
                    else
                        _source.Remove(_id);
                }
            }
        }
        /// <summary>
        /// Élément associé
        /// </summary>
        public object Associated
        {
            get
            {
                return _associated;
            }
        }
    }
}
