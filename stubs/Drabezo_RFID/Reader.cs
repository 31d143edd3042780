// Stand-in for the READER 0 device library Drabezo_RFID.dll (not the vendor's library; written
// from the callers in 001_DorraNia/src/Common/Drabezo_RFID.cs). The tags in the field live in the
// text file named by DRABEZO_RFID_TAGS (see README.md), shared with the READER 1 stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Drabezo_RFID
{
    /// <summary>
    /// The reader. It is the only exported type: the wrapper takes GetExportedTypes()[0] and
    /// creates a new instance for every call, so the open state is static.
    /// </summary>
    public class RFReader
    {
        private static bool open;
        private static readonly object sync = new object();

        public bool RFReaderOpen(long PortNo)
        {
            lock (sync)
            {
                open = !TagFile.Load().Silent;
                return open;
            }
        }

        public bool RFReaderClose()
        {
            open = false;
            return true;
        }

        public bool RFReaderIsOpen()
        {
            return open;
        }

        public string RFReadSerialNO()
        {
            lock (sync)
            {
                TagFile f = TagFile.Load();
                string err = Check(f);
                if (err != null) return err;
                StringBuilder sb = new StringBuilder(f.Tags.Count + "|");
                foreach (Tag t in f.Tags) sb.Append(t.Uid).Append('|');
                return sb.ToString();
            }
        }

        public string RFReadDataBlock(int first, int last)
        {
            lock (sync)
            {
                TagFile f = TagFile.Load();
                string err = Check(f);
                if (err != null) return err;
                StringBuilder sb = new StringBuilder(f.Tags.Count + "|");
                foreach (Tag t in f.Tags) sb.Append(t.Uid).Append(',').Append(t.Data).Append('|');
                return sb.ToString();
            }
        }

        public string RFWriteDataBlock(string uid, string data, int first, int last)
        {
            return Change(uid, t => t.Data = data ?? "");
        }

        public string SetEAS(string uid)
        {
            return Change(uid, t => t.Eas = true);
        }

        public string ResetEAS(string uid)
        {
            return Change(uid, t => t.Eas = false);
        }

        public string CheckEAS(string uid)
        {
            lock (sync)
            {
                TagFile f = TagFile.Load();
                string err = Check(f);
                if (err != null) return err;
                Tag t = f.Find(uid);
                if (t == null) return "-2";
                return t.Eas ? "S" : "U";
            }
        }

        private static string Check(TagFile f)
        {
            if (!open || f.Silent) return "-1";
            if (f.Tags.Count == 0) return "-2";
            return null;
        }

        private static string Change(string uid, Action<Tag> change)
        {
            lock (sync)
            {
                TagFile f = TagFile.Load();
                string err = Check(f);
                if (err != null) return err;
                Tag t = f.Find(uid);
                if (t == null) return "-2";
                change(t);
                f.Save();
                return "OK";
            }
        }
    }

    internal class Tag
    {
        public string Uid;
        public bool Eas;
        public string Data = "";
        public int Line;
    }

    /// <summary>The state file: one "UID EAS DATA" line per tag in the field, "silent", comments.</summary>
    internal class TagFile
    {
        public List<string> Lines = new List<string>();
        public List<Tag> Tags = new List<Tag>();
        public bool Silent;
        private string path;

        public static string PathName()
        {
            string p = Environment.GetEnvironmentVariable("DRABEZO_RFID_TAGS");
            return string.IsNullOrEmpty(p) ? "rfid-tags.txt" : p;
        }

        public static TagFile Load()
        {
            TagFile f = new TagFile();
            f.path = PathName();
            if (!File.Exists(f.path)) return f;
            f.Lines.AddRange(File.ReadAllLines(f.path));
            for (int i = 0; i < f.Lines.Count; i++)
            {
                string l = f.Lines[i].Trim();
                if (l == "" || l.StartsWith("#")) continue;
                if (l.Equals("silent", StringComparison.OrdinalIgnoreCase)) { f.Silent = true; continue; }
                string[] p = l.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                Tag t = new Tag { Uid = p[0].ToUpperInvariant(), Line = i };
                t.Eas = p.Length > 1 && p[1] == "1";
                if (p.Length > 2) t.Data = p[2].Trim();
                f.Tags.Add(t);
            }
            return f;
        }

        public Tag Find(string uid)
        {
            foreach (Tag t in Tags)
                if (string.Equals(t.Uid, (uid ?? "").Trim(), StringComparison.OrdinalIgnoreCase)) return t;
            return null;
        }

        public void Save()
        {
            foreach (Tag t in Tags)
                Lines[t.Line] = t.Uid + " " + (t.Eas ? "1" : "0") + (t.Data == "" ? "" : " " + t.Data);
            File.WriteAllLines(path, Lines.ToArray());
        }
    }
}
