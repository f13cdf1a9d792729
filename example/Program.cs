/*
 * Prints the width and height pair from ViewportDimensions.DohvatiViewportDimenzijeSigurno as
 * "width x height".
 */
using System;

namespace Elementi
{
    public static class Program
    {
        public static void Main()
        {
            var (width, height) = ViewportDimensions.DohvatiViewportDimenzijeSigurno();
            Console.WriteLine($"{width} x {height}");
        }
    }
}
