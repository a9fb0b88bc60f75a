using System;
using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Mise en forme d'un conteneur : celles des éléments qu'il contient.
    /// </summary>
    [Serializable]
    public class ContentControlFormatState : FormatStateElementBase
    {
        public ContentControlFormatState()
        {
            ChildrenFormatState = new List<FormatStateElementBase>();
        }

        public List<FormatStateElementBase> ChildrenFormatState { get; set; }
    }
}
