/*
 * Beech tree: a Baum whose base constructor gets the beech resource value.
 */
using SiWaWa.Properties;

namespace SiWaWa
{
    class Buche : Baum
    {

        public Buche() : base(Resources.Buche)
        {
            
        }
    }
}
