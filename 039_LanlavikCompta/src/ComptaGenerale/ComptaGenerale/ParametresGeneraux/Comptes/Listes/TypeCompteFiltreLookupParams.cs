namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    public class TypeCompteFiltreLookupParams
    {
        private TypeCompte? _typeCompteACacher;

        /// <summary>
        /// Null hides nothing: the filter module then yields every type.
        /// </summary>
        public TypeCompte? TypeCompteACacher
        {
            get { return this._typeCompteACacher; }
            set { this._typeCompteACacher = value; }
        }
    }

}
