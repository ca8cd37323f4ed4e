/*
 * Plain data record holding a name, an address and a numeric zip code.
 */
namespace WpfTest
{
    public class Person
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public int ZipCode { get; set; }
    }
}
