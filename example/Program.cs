using System;
using UAS_特殊解析规则;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine(Analysis.AnalysisData(args[0], args[1], args[2]));
        }
    }
}
