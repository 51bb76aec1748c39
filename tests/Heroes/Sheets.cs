using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using net.velmevel.proto;
using UnityEngine;

namespace Tests
{
    // The design sheets as the bundles would give them: the shipped files, and sheets given here in
    // their place, served through ResourceMgr's hook for a loader from outside the bundles.
    static class Sheets
    {
        public static DataSpreadsheet Shipped(string name)
        {
            using (var file = File.OpenRead(Path.Combine(Game.Folder(), "Resources", name + "b.bytes")))
                return (DataSpreadsheet)new EvnoRia().Deserialize(file, null, typeof(DataSpreadsheet));
        }

        public static void Serve(Dictionary<string, DataSpreadsheet> sheets)
        {
            ResourceMgr.ExternalLoader = (string bundle, string name, Type type, out UnityEngine.Object res) =>
            {
                DataSpreadsheet sheet;
                if (name.EndsWith("b") && sheets.TryGetValue(name.Substring(0, name.Length - 1), out sheet))
                {
                    var bytes = new MemoryStream();
                    new EvnoRia().Serialize(bytes, sheet);
                    // The stand-in makes a binary TextAsset only in its own loaders.
                    res = (TextAsset)Activator.CreateInstance(typeof(TextAsset), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { bytes.ToArray() }, null);
                }
                else
                {
                    res = Resources.Load(name, type);
                }
                return res != null;
            };
        }

        // The shipped hero sheets with a star table: a star costs 20 stones, summoning 10, and the
        // second star doubles the growth of health, which the knight gains by level.
        public static void ServeHeroes()
        {
            DataSpreadsheet settings = Shipped("HeroStatsSetting");
            settings.rows.First(r => r.rowEntries[0] == "HEALTH").rowEntries[2] = "HEALTH_GROWTH";
            settings.rows.Add(new DataRow { category = "Stats", rowEntries = { "HEALTH_GROWTH", "FLOAT", "", "1", "0", "99", "0", "1" } });
            DataSpreadsheet stats = Shipped("HeroStats");
            stats.header.headings.Add("HEALTH_GROWTH");
            foreach (DataRow row in stats.rows)
                row.rowEntries.Add("50");
            Serve(new Dictionary<string, DataSpreadsheet>
            {
                ["HeroStatsSetting"] = settings,
                ["HeroStats"] = stats,
                ["HeroStar"] = new DataSpreadsheet
                {
                    header = new DataHeader { headings = { "star", "unlock_cost", "cost", "growth_modifier" } },
                    rows = { new DataRow { category = "Stars", rowEntries = { "1", "10", "0", "1" } },
                             new DataRow { category = "Stars", rowEntries = { "2", "10", "20", "2" } } },
                },
            });
            HeroMgr.Init();
        }
    }
}
