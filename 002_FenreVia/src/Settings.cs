/*
 * Keeps program settings as string pairs in a static dictionary, stored as XML in the hidden file
 * Settings.ini, resolved against the current directory. Init must run before any other member,
 * since it creates the dictionary, loads the file and adds defaults. Set and Get change only
 * memory until Save rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace FenreVia
{
    public class Settings
    {
        private const string FILE_NAME = "Settings.ini";

        /// <summary>
        /// One pair in the XML form. The public fields and the parameterless constructor are what
        /// XmlSerializer needs to write and read it.
        /// </summary>
        public class Entry
        {
            public Entry() { }
            public Entry(object key, object value)
            {
                this.Key = key;
                this.Value = value;
            }
            public object Key;
            public object Value;
        }

        private static Dictionary<string, string> list;

        public static void Init()
        {
            list = new Dictionary<string, string>();
            Load();
            addDefaults();
        }

        public static void Set(string name, string value)
        {
            // Removing before adding makes Set replace an existing value instead of throwing on a
            // duplicate key.
            if (list.ContainsKey(name))
            {
                list.Remove(name);
            }
            list.Add(name, value);
        }

        public static string Get(string name)
        {
            if (list.ContainsKey(name))
            {
                return list[name];
            }
            else
            {
                // Null marks a missing name. Localization.Get then falls back to en-US.
                return null;
            }
        }

        public static void Save()
        {
            string s;
            StringBuilder sb = new StringBuilder(null);
            StringWriter sw = new StringWriter(sb);
            Serialize(sw, list);
            s = sb.ToString();

            //Clear file attributes
            if (File.Exists(FILE_NAME))
            {
                // Hidden is cleared first, because opening a hidden file for overwrite with
                // StreamWriter throws UnauthorizedAccessException.
                File.SetAttributes(FILE_NAME, FileAttributes.Normal);
            }

            TextWriter txtWriter = new StreamWriter(FILE_NAME);
            txtWriter.Write(s);
            // After closing, the file is set to Hidden only, which replaces any other attributes
            // it had.
            txtWriter.Close();

            //Set hidden attribute
            File.SetAttributes(FILE_NAME, FileAttributes.Hidden);
        }

        private static void Load()
        {
            string line;
            string s = "";
            TextReader txtReader;

            try
            {
                // Lines are joined without separators. XML needs no line breaks, so the text still
                // parses.
                txtReader = new StreamReader(FILE_NAME);
                while ((line = txtReader.ReadLine()) != null)
                {
                    s += line;
                }
                txtReader.Close();
            }
            catch
            {
                ;
            }

            StringReader sr = new StringReader(s);
            try
            {
                // A missing or unreadable file leaves an empty string, which fails to parse. The
                // error is swallowed, and the dictionary stays empty because Deserialize cleared
                // it first.
                Deserialize(sr, list);
            }
            catch (Exception)
            {
                ;
            }
        }

        public static bool IsInitialized()
        {
            // True once a language has been stored, as the language form does through
            // Settings.Set.
            return list.ContainsKey("Language");
        }

        private static void addDefaults()
        {
            bool changed = false;
            if (!list.ContainsKey("PulseMetersTypesFile"))
            {
                list.Add("PulseMetersTypesFile", "PulseMetersTypes.ini");
                changed = true;
            }

            if (!list.ContainsKey("UnitTypesFile"))
            {
                list.Add("UnitTypesFile", "UnitTypes.ini");
                changed = true;
            }

            // Writes the file only when a default was actually added.
            if (changed)
            {
                Save();
            }
        }

        public static void Serialize(TextWriter writer, IDictionary dictionary)
        {
            // Copies the dictionary into a list of Entry objects, because XmlSerializer cannot
            // write an IDictionary directly.
            List<Entry> List = new List<Entry>(dictionary.Count);
            foreach (Object entry in dictionary.Keys)
            {
                List.Add(new Entry(entry, dictionary[entry]));
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Entry>));
            xmlSerializer.Serialize(writer, List);
        }

        public static void Deserialize(TextReader reader, IDictionary dictionary)
        {
            // Clearing before parsing means a parse failure leaves the dictionary empty rather
            // than half filled. A later duplicate key overwrites the earlier one through the
            // indexer.
            dictionary.Clear();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Entry>));
            List<Entry> List = (List<Entry>)xmlSerializer.Deserialize(reader);
            foreach (Entry entry in List)
            {
                dictionary[entry.Key] = entry.Value;
            }
        }
    }
}
