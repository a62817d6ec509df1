/*
 * Program entry point hands its command-line arguments directly to
 * ClassLibrary.AddDateRegistry.SetModePlural.
 */
namespace RenewTitle {
    class Program {
        static void Main(string[] args) {
            ClassLibrary.AddDateRegistry.SetModePlural(args);
        }
    }
}
