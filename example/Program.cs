using System;
using ORiN2.DummyBase;

namespace ORiN2.DummyBase.Example
{
    /// <summary>
    /// Does the host engine's part through the stand-in in stubs/: connects two controllers, reads
    /// their status variables, and disconnects both once Enter is pressed.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            var first = new DummyProvControllerBase();
            var second = new DummyProvControllerBase();
            first.Connect("first", "");
            second.Connect("second", "");
            Console.WriteLine("Connected two controllers; they share one device window.");

            foreach (string name in (string[])first.get_VariableNames(""))
            {
                Console.WriteLine("{0} = {1}", name, first.AddVariable(name).Value);
            }

            Console.WriteLine("Press Enter to disconnect and exit.");
            Console.ReadLine();
            first.Disconnect();
            second.Disconnect();
            return 0;
        }
    }
}
