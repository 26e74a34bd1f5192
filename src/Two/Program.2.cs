using System;
using System.Linq;

namespace two
{
    class Program
    {
        static void Main(string[] args)
        {
            string kalk = "ade school";
            string [] array;

            // Joining with the same separator prints the original text unchanged.
            array = kalk.Split(' ');

            Console.Write(string.Join(" ", array));
        }   
    }
}
