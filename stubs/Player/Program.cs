// Stand-in for the engine's player: the console start of the game and of the Sample scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "sample") return RunSample();
            Desk desk = Desk.Boot();
            Console.WriteLine(desk.BootText);
            if (args.Length > 0 && args[0] == "new") Console.WriteLine(desk.NewGame());
            else if (args.Length > 1 && args[0] == "load") Console.WriteLine(desk.Load(args[1]));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string changed = line.StartsWith("click ") ? desk.Click(line.Substring(6).Trim()) : desk.Type(line);
                if (changed != "") Console.WriteLine(changed);
            }
            return 0;
        }

        static int RunSample()
        {
            var scene = SampleScene.Build();
            Console.WriteLine(scene.Describe());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                Console.WriteLine(scene.Apply(line));
            }
            return 0;
        }

        /// <summary>Calls the [RuntimeInitializeOnLoadMethod] methods of the game in the engine's order of load types.</summary>
        public static void RunRegistrations(Assembly game, params RuntimeInitializeLoadType[] phases)
        {
            var methods = game.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Select(m => (method: m, attr: m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()))
                .Where(x => x.attr != null).ToList();
            // Unity calls these methods itself when the player loads; here a phase runs only if it
            // is passed, phases run in the given order, and methods within a phase run in
            // reflection order.
            foreach (RuntimeInitializeLoadType phase in phases)
                foreach (var x in methods.Where(x => x.attr.loadType == phase))
                    x.method.Invoke(null, null);
        }
    }
}
