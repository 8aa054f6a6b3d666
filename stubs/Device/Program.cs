using System;

namespace Dispositivo
{
    /// <summary>
    /// Runs the app on the stand-in device: Device [message]. Commands are read from standard
    /// input, one a line, until quit.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var pantalla = new Pantalla(args.Length > 0 ? args[0] : null))
            {
                // What the phone shows at once, then when the load is done.
                Console.WriteLine(pantalla.Mostrar(false));
                Console.WriteLine(pantalla.Mostrar());
                string orden;
                while ((orden = Console.ReadLine()) != null && orden.Trim() != "quit")
                {
                    if (orden.Trim().Length == 0)
                    {
                        continue;
                    }
                    Console.WriteLine("> " + orden.Trim());
                    Console.WriteLine(pantalla.Ejecutar(orden));
                }
            }
        }
    }
}
