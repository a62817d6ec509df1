/*
 * Toggles the registry mode: plural switches back to basic, otherwise the command-line arguments
 * set plural mode.
 */
using ClassLibrary;

namespace ModeChange
{
    class Program
    {
        static void Main(string[] args)
        {
            if (ClassLibrary.AddDateRegistry.IsModePlural())
            {
                ClassLibrary.AddDateRegistry.SetModeBasic();
                return;
            }

            ClassLibrary.AddDateRegistry.SetModePlural(args);
        }
    }
}
