/*
 * Reads the devcaps file named by the first argument, prints each default printer's platform and a
 * line for each medium, and writes the parsed object to the path in the second argument. With
 * fewer than two arguments, indexing args throws before anything is written.
 */
namespace DevcapsExample
{
    using System;
    using DevcapsLib;

    // Prints what a devcaps file holds, then writes it back to a second file.
    class Program
    {
        static void Main(string[] args)
        {
            ManufacturingCapabilities mc = DevcapsParser.Parse(args[0]);
            foreach (Printer printer in mc.PrinterList.PrinterDefaults)
            {
                Console.WriteLine("Printer platform: " + printer.PrinterPlatform.Enum);
            }
            foreach (MediumBase medium in mc.MediumList)
            {
                // Only a Medium carries a Name, so other kinds in the list, such as
                // SystemMediumDefaults, print an empty name.
                Medium named = medium as Medium;
                BoundedMediumData data = medium.SystemMedium.BoundedMediumData;
                Console.WriteLine("{0} {1}: colour {2}, size {3} {4} x {5}, weight {6}",
                    medium.GetType().Name, named != null ? named.Name : "",
                    medium.SystemMedium.SubstrateColor.Enum, data.SubstrateSizeName,
                    data.Width, data.Length, data.MediumWeight);
            }
            DevcapsParser.Write(mc, args[1]);
            Console.WriteLine("Written to " + args[1]);
        }
    }
}
