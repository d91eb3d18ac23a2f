// Stand-in for the project web service: `ProjectService.exe [data folder]` serves the folder (see
// Service) at the ServiceAddress of its config until Enter is pressed.
using System;
using System.Configuration;
using System.IO;

namespace ProjectService
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            using (new Service(ConfigurationManager.AppSettings["ServiceAddress"], folder))
            {
                Console.WriteLine("Serving " + folder);
                Console.ReadLine();
            }
        }
    }
}
