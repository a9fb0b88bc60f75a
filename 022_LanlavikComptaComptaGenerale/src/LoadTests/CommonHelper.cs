/*
 * Two simple holders, one for a method and one for a class, each carrying only a Name.
 */
namespace Lanlavik.Compta.ComptaGenerale.LoadTests
{
    public class MethodType
    {
        public string Name { get; set; }
        public MethodType() { }
    }

    public class ClassType
    {
        public string Name { get; set; }
        public ClassType() { }
    }
}
