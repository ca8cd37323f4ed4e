/*
 * Declares a contract for any object that exposes a name which can be read and replaced.
 */
namespace ODF.Base.ODFImplementation
{
    internal interface INamedObject
    {
        string Name { get; set; }
    }
}
