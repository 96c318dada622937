/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace DibSwig_CSharp
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
