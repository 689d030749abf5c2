/*
 * Draws an ASCII Christmas tree, then keeps recolouring one random @ bulb at a time. The bulb
 * positions in IzzoVillan assume the tree was printed from the window's top row.
 */
using System;
using System.Threading;

namespace _67_villogo_karacsonyfa
{
    class Program
    {
        static Random rnd = new Random();
        /// <summary>
        /// The leading blank line puts the tip on row 2, so bulb rows fall on even rows 2 to 12.
        /// </summary>
        static void FenyofaRajzol()
        {
            Console.ForegroundColor = ConsoleColor.DarkGreen;
            Console.WriteLine("\n                                  \\ /");
            Console.WriteLine("                                -->@<--");
            Console.WriteLine("                                  /_\\");
            Console.WriteLine("                                 @_\\_@");
            Console.WriteLine("                                /_/_/_\\");
            Console.WriteLine("                               @_\\_@_\\_@");
            Console.WriteLine("                              /_/_/_/_/_\\");
            Console.WriteLine("                             @_\\_@_\\_@_\\_@");
            Console.WriteLine("                            /_/_/_/_/_/_/_\\");
            Console.WriteLine("                           @_\\_@_\\_@_\\_@_\\_@");
            Console.WriteLine("                          /_/_/_/_/_/_/_/_/_\\");
            Console.WriteLine("                         @_\\_@_\\_@_\\_@_\\_@_\\_@");
            Console.WriteLine("                        /_/_/_/_/_/_/_/_/_/_/_\\");
            Console.WriteLine("                                 [___]");
            Console.WriteLine("\n\n\n Ha már unja, X-elje ki!");
        }

        static void IzzoVillan() //Csúom, hogy randomba tekert, így vmiért szebbnek látom
        {

            // Even rows 2..12 are the rows holding @ bulbs.
            int y = (2 * rnd.Next(1, 7));
            // Row y holds y/2 bulbs four columns apart, leftmost at 37 - y; e.g. y = 4 gives x =
            // 33 or 37.
            int x = 37 - y + (4 * rnd.Next(y / 2));    // < --- Villódzó Izzók Random Rendezése / Generálása -->
            Console.SetCursorPosition(x, y);

            // Range 1..15 skips 0 (Black), so a bulb never vanishes.
            int c = rnd.Next(15) + 1;

            Console.ForegroundColor = (ConsoleColor)c;
            Console.Write("@");
            Thread.Sleep(100);
        }

        static void Main(string[] args)
        {
            Console.CursorVisible = false;
            FenyofaRajzol();

            int start = 0;
            // start stays 0, so flickering continues until the window is closed.
            do
            {
                IzzoVillan();

            } while (start < 1);

            Console.ReadKey();
        }
    }
}
