/*
 * Empty public class; its parameterless constructor does nothing.
 */
using System.Web;
using System.Xml.Serialization;

namespace gps
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
