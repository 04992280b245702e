/*
 * The engine reports a failure by keeping an error code rather than throwing. The program
 * therefore checks that code once after opening and once after all the job settings, and prints
 * the ticket only if no error is pending.
 */
using System;
using JSEmanaged;

namespace JSE_Managed
{
    // Opens the paper catalog (the system one, or the catalog file and language named), lists its papers,
    // adds a paper, sets up a job and prints its job ticket.
    class Program
    {
        /// <summary>
        /// Reads the engine's pending error code and prints it with its JSE_Error name when it is
        /// nonzero. The code is returned so the caller can branch on it.
        /// </summary>
        static int Check(JSE jse, string step)
        {
            int error = jse.CheckForError();
            if (error != 0)
            {
                Console.WriteLine("{0} failed: error {1} ({2})", step, error, (JSE_Error)error);
            }
            return error;
        }

        static void Main(string[] args)
        {
            // Two arguments open that catalog file in that language, unlocked because of the false
            // flag; otherwise the system catalog is opened.
            JSE jse = args.Length >= 2 ? new JSE(args[0], args[1], false) : new JSE();
            Check(jse, "Opening the catalog");
            for (int i = 0; i < jse.GetNumOfMedia(); i++)
            {
                string name, color, type, width = "", height = "";
                int unit = 0, weight = 0;
                jse.GetMediaName(i, out name);
                jse.GetMediaColor(i, out color);
                jse.GetMediaType(i, out type);
                jse.GetMediaWeight(i, ref weight);
                jse.GetDisplaySize(i, ref width, ref height, ref unit);
                Console.WriteLine("Paper {0}: {1} x {2} (unit {3}), {4}, {5}, {6}", name, width, height, unit, color, type, weight);
            }

            // Returns 0 when the paper is added, otherwise the position of the first invalid
            // argument, such as 2 for a colour or 3 for a type the catalog lacks. The trailing 0,
            // 90, 2, 0, 0 are unit, weight, mode, precollated and punchable.
            int added = jse.AddPaper("Blue Letter", "Blue", "Cover", (float)JSE_PropertyValuesConst.DefaultWidth,
                (float)JSE_PropertyValuesConst.DefaultHeight, 0, 90, 2, 0, 0);
            Console.WriteLine(added == 0 ? "Added the paper Blue Letter" : "AddPaper failed: code " + added);

            // BodyPaper must name a paper in the catalog; otherwise the engine keeps an error, and
            // the settings made after it read back empty.
            jse.CopyCount = 3;
            jse.BodyPaper = "Letter";
            jse.PlexMode = (int)JSE_FeatureValues.PrintingFlipLongEdge;
            jse.StapleMode = (int)JSE_FeatureValues.StapleTop;
            jse.SetTileFor = "Example job";
            // Slips on page 1 to 1 use Blue Letter, which is in the catalog only if AddPaper
            // succeeded.
            jse.SetSlipsFeature((int)JSE_FeatureValues.PrintingOneSided, 1, 1, "Blue Letter");
            if (Check(jse, "Setting up the job") == 0)
            {
                Console.WriteLine("Job ticket:");
                Console.Write(jse.GetJobTicket());
            }
            jse.Close();
        }
    }
}
