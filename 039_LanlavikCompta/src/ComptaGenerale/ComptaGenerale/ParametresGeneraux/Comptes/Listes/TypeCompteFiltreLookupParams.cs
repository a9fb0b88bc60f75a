namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    public class TypeCompteFiltreLookupParams
    {
        private TypeCompte? _typeCompteACacher;

        /// <summary>
        /// Null here does not mean "hide nothing". The filter module then yields no types at all.
        /// </summary>
        public TypeCompte? TypeCompteACacher
        {
            get { return this._typeCompteACacher; }
            set { this._typeCompteACacher = value; }
        }
    }

}
