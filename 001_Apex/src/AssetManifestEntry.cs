/*
 * Reads and writes bundle manifests, one entry per line as asset name, CRC, size and version
 * separated by commas.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public partial class AssetManifestEntry {
	private const string LineBreak = "\r\n";

	public string asset;
	public uint crc;
	public long size;
	public int version;

	public string url;

	public override string ToString() {
		return string.Format("Asset[{0}, {1}, {2}]", asset, crc, version);
	}

	public static AssetManifestEntry[] Load (string file) {
		using (TextReader tr = new StreamReader(file)) {
			return LoadString(tr.ReadToEnd());
		}
	}

	/// <summary>
	/// For the line ui/a,123,2048,3 the entry gets crc 123, size 2048 and version 3, and extra
	/// fields are ignored. Blank lines are skipped, but a line with fewer than four fields or a bad
	/// number makes the whole result null, with a warning, rather than a partial list. The url
	/// field is never set here.
	/// </summary>
	public static AssetManifestEntry[] LoadString(string content) {
		try {
			var strEntries = content.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			var entries = new AssetManifestEntry[strEntries.Length];
			for (int i = 0; i < strEntries.Length; i++) {
				var line = strEntries[i];
				var lines = line.Split(',');
				var nSeg = 0;
				var entry = new AssetManifestEntry();
				entry.asset = lines[nSeg++];
				if (!uint.TryParse(lines[nSeg++], out entry.crc)) {
					throw new Exception("Invalid CRC for asset");
                }
                if (!long.TryParse(lines[nSeg++], out entry.size))
                {
                    throw new Exception("Invalid Size for asset");
                }
				if (!int.TryParse(lines[nSeg++], out entry.version)) {
					throw new Exception("Invalid version for asset");
				}
				entries[i] = entry;
			}
			return entries;
		} catch(Exception e) {
			Debug.LogWarning("Failed to load mainfest" + e.Message);
			return null;
		}
	}

	/// <summary>
	/// The form LoadString reads: asset, CRC, size and version, one entry a line, each line ended
	/// by LineBreak.
	/// </summary>
	public static string SaveString(ICollection<AssetManifestEntry> entries) {
		var sb = new System.Text.StringBuilder();
		foreach (var entry in entries) {
			sb.Append(entry.asset).Append(',').Append(entry.crc).Append(',').Append(entry.size).Append(',').Append(entry.version).Append(LineBreak);
		}
		return sb.ToString();
	}

	public static void Save(string file, ICollection<AssetManifestEntry> entries) {
		using(TextWriter tw = new StreamWriter(file)) {
            tw.Write(SaveString(entries));
		}
	}

}
