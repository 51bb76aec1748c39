using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using net.velmevel.proto;
using UnityEngine;

namespace Tests
{
    // Serves the game's Spreadsheet the sheets a test writes, as the binary assets ("<name>b") the
    // game reads, through ResourceMgr's hook for assets from outside the bundles; any other asset
    // comes from the game's Resources, as shipped.
    static class Sheets
    {
        // A sheet: its name, its headings, then its rows, each a category (tab) and its cells.
        public static (string, string[], string[][]) Sheet(string name, string[] headings, params string[][] rows)
        {
            return (name, headings, rows);
        }

        public static void Serve(params (string name, string[] headings, string[][] rows)[] sheets)
        {
            var served = new Dictionary<string, DataSpreadsheet>();
            foreach (var sheet in sheets)
            {
                var data = new DataSpreadsheet { header = new DataHeader() };
                data.header.headings.AddRange(sheet.headings);
                foreach (string[] row in sheet.rows)
                {
                    var dataRow = new DataRow { category = row[0] };
                    dataRow.rowEntries.AddRange(row[1..]);
                    data.rows.Add(dataRow);
                }
                served[sheet.name] = data;
            }
            Serve(served);
        }

        static void Serve(Dictionary<string, DataSpreadsheet> sheets)
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (var sheet in sheets)
                    using (Stream entry = archive.CreateEntry(sheet.Key + "b.bytes").Open())
                        new EvnoRia().Serialize(entry, sheet.Value);
            AssetBundle bundle = AssetBundle.LoadFromMemory(zip.ToArray());
            ResourceMgr.ExternalLoader = (string b, string name, System.Type type, out Object res) =>
            {
                res = bundle.Contains(name) ? bundle.LoadAsset(name, type) : Resources.Load(name, type);
                return res != null;
            };
        }

        static DataSpreadsheet Shipped(string name)
        {
            using (var file = File.OpenRead(Path.Combine(Game.Folder(), "Resources", name + "b.bytes")))
                return (DataSpreadsheet)new EvnoRia().Deserialize(file, null, typeof(DataSpreadsheet));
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
