using System.IO;
using System.IO.Compression;
using net.velmevel.proto;
using UnityEngine;

namespace Tests
{
    // Serves the game's Spreadsheet the sheets a test writes, as the binary assets ("<name>b") the
    // game reads, through ResourceMgr's hook for assets from outside the bundles.
    static class Sheets
    {
        // A sheet: its name, its headings, then its rows, each a category (tab) and its cells.
        public static (string, string[], string[][]) Sheet(string name, string[] headings, params string[][] rows)
        {
            return (name, headings, rows);
        }

        public static void Serve(params (string name, string[] headings, string[][] rows)[] sheets)
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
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
                    using (Stream entry = archive.CreateEntry(sheet.name + "b.bytes").Open())
                        new EvnoRia().Serialize(entry, data);
                }
            AssetBundle bundle = AssetBundle.LoadFromMemory(zip.ToArray());
            ResourceMgr.ExternalLoader = (string b, string name, System.Type type, out Object res) =>
            {
                res = bundle.Contains(name) ? bundle.LoadAsset(name, type) : null;
                return res != null;
            };
        }
    }
}
