/*
 * An internal class with no fields and an empty constructor.
 */
namespace Fiesta.Game.Files
{
    class SHN
    {
        public SHN()
        {
            
        }
    }
}
