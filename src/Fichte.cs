/*
 * Tree subtype whose species label is read from the application resources.
 */
namespace SiWaWa
{
    internal class Fichte : Baum
    {
        public Fichte() : base(SiWaWa.Properties.Resources.Fichte) { }

    }


}
