/*
 * Splits a fixed phrase on spaces and prints it rejoined.
 */
using System;
using System.Linq;

namespace two
{
    class Program
    {
        static void Main(string[] args)
        {
            string text = "ade school";
            string [] array;

            array = text.Split(' ');

            // Rejoining reproduces the input exactly; Write adds no trailing newline.
            Console.Write(string.Join(" ", array));
        }   
    }
}
