/*
 * Command-line entry that passes brand, item and data arguments to Analysis.AnalysisData and
 * prints the returned string.
 */
using System;
using UAS_特殊解析规则;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: example BRAND ITEM DATA");
                return;
            }

            Console.WriteLine(Analysis.AnalysisData(args[0], args[1], args[2]));
        }
    }
}
