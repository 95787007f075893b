using SiWaWa.Properties;

namespace SiWaWa
{
    /// <summary>
    /// Ash tree: a Baum whose base constructor gets the ash resource value.
    /// </summary>
    class Esche : Baum
    {

        public Esche() : base(Resources.Esche)
        {
            
        }
    }
}
