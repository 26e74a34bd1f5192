/*
 * Loads console programs by assembly name, invokes their static Main through reflection with an
 * empty argument array, and compares what they print. RunMain swaps Console.Out for a StringWriter
 * and Console.In for an empty reader, then restores both in a finally block so later tests get the
 * real console back even if Main throws. The first test writes three CSV fixtures into a fresh
 * temporary working directory before running Main, then restores the directory and deletes the
 * folder.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Two.Tests
{
    // One class: both tests set the process's console, and the Two test its current directory.
    public class ProgramTests
    {
        /// <summary>
        /// Main is found whether it is public or not, and GetType with true throws if the type name
        /// is absent; the result is everything Main wrote while its input was empty.
        /// </summary>
        static string RunMain(string assembly, string type)
        {
            MethodInfo main = Assembly.Load(assembly).GetType(type, true)
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            TextWriter oldOut = Console.Out;
            TextReader oldIn = Console.In;
            var output = new StringWriter();
            Console.SetOut(output);
            // An empty reader makes any ReadLine return null at once instead of waiting for
            // keyboard input.
            Console.SetIn(new StringReader(""));
            try
            {
                // The target is null because Main is static; any exception it throws arrives
                // wrapped in TargetInvocationException.
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }

        [Fact]
        public void Two_PrintsFlagsForWatchListEqSharesInAllThreeFiles()
        {
            string oldDir = Directory.GetCurrentDirectory();
            // A random folder name keeps repeated or parallel runs from seeing each other's files.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                Directory.SetCurrentDirectory(dir);
                // On Linux each fixed path is one file name in the working directory.
                File.WriteAllLines("C:\\TwoDays\\BhavaCopy\\cm07MAR2019bhav.csv", new[] {
                    "SYMBOL,SERIES,OPEN,HIGH,LOW,CLOSE,LAST,PREVCLOSE",
                    "SBIN,EQ,265,280,260,270,270,266",
                    "SBIN,BE,265,290,250,270,270,266",
                    "INFY,EQ,700,710,690,705,705,700",
                    "ITC,EQ,300,301,294,299,299,298",
                    "BANK,EQ,10,12,8,11,11,10",
                    "BHEL,EQ,60,62,58,61,61,60",
                    "PNB,EQ,80,x82,78,80,80,79" });
                File.WriteAllLines("C:\\TwoDays\\BhavaCopy\\cm08MAR2019bhav.csv", new[] {
                    "SYMBOL,SERIES,OPEN,HIGH,LOW,CLOSE,LAST,PREVCLOSE",
                    "SBIN,EQ,270,281,259,260,260,270",
                    "INFY,EQ,705,712,700,710,710,705",
                    "ITC,EQ,296,300,295,297,297,299",
                    "BANK,EQ,10,12,8,11,11,11",
                    "PNB,EQ,80,82,78,80,80,80" });
                File.WriteAllLines("C:\\TwoDays\\BhavaCopy\\15Min\\11-03-2019.csv", new[] {
                    "SYMBOL,OPEN,HIGH,LOW,CLOSE",
                    "SBIN,270,280,260,275",
                    "INFY,705,712,700,710",
                    "ITC,296,300,295,298",
                    "BANK,10,12,8,11",
                    "BHEL,60,62,58,61",
                    "PNB,80,82,78,80" });

                string output = RunMain("Two", "Two.Program");

                // Splitting with RemoveEmptyEntries ignores a trailing newline, but exactly three
                // lines must remain in this order: the header, then the SBIN row, then the ITC
                // row.
                Assert.Equal(new[] {
                    "TwoDaysHigh TwoDaysLow YesterdayHigh YesterdayLow YesterdayClose Symbol",
                    "True True False False True SBIN",
                    "False False True True True ITC" },
                    output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                // The working directory is switched back first, so the temporary folder is no
                // longer in use when Delete removes it and its files recursively.
                Directory.SetCurrentDirectory(oldDir);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TwoFromOtherVersion_PrintsTheTextJoinedAgain()
        {
            // The whole output must equal this text exactly, with no trailing newline.
            Assert.Equal("ade school", RunMain("Two.2", "two.Program"));
        }
    }
}
