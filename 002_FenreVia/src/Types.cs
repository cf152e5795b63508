/*
 * Keeps a list of numbered type descriptions, mapping a number to its text, in a hidden XML file
 * whose name is given to the constructor. Read must be called first, because it creates the
 * dictionary and fills it from the file. Each Add or Remove then updates the dictionary and
 * rewrites the whole file. Strings exchanged with callers are a five-digit zero-padded number, a
 * space and the description, and number 0 is reserved for DEFAULT_TYPE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Xml.Serialization;

namespace FenreVia
{
    public class Types
    {
        /// <summary>
        /// The entry with number 0. It is never stored, only placed in the list GetValues returns.
        /// </summary>
        public const string DEFAULT_TYPE = "00000 Default";

        private string fileName;
        private Dictionary<int, string> types;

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

        public Types(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// Returns the dictionary itself, so changes a caller makes are not written to the file
        /// until the next Add or Remove. A missing or malformed file gives an empty dictionary.
        /// </summary>
        public Dictionary<int, string> Read()
        {
            types = new Dictionary<int, string>();
            string line;
            string s = "";
            TextReader txtReader;

            try
            {
                txtReader = new StreamReader(fileName);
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
                Deserialize(sr, types);
            }
            catch (Exception)
            {
                ;
            }

            return types;
        }

        public int Count()
        {
            return types.Count;
        }

        public void Add(string pmType)
        {
            // The number is the text before the first space, parsed as UInt16. For example, "00042
            // Water meter" gives 42 and "Water meter". Text without a space throws, because
            // IndexOf returns -1.
            UInt16 value = UInt16.Parse(pmType.Substring(0, pmType.IndexOf(" ")), 
                System.Globalization.NumberStyles.Integer);
            string description = pmType.Substring(pmType.IndexOf(" ") + 1);

            Add(value, description);
        }

        public void Add(int value, string description)
        {
            string s;
            
            // 0 belongs to DEFAULT_TYPE, so it is rejected.
            if (value == 0)
            {
                throw new Exception();
            }

            StringBuilder sb = new StringBuilder(null);
            StringWriter sw = new StringWriter(sb);
            
            // Dictionary.Add throws on an existing number, before the file is touched.
            types.Add(value, description);

            Serialize(sw, types);
            s = sb.ToString();

            //Clear file attributes
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
            }

            // The false argument overwrites the file rather than appending to it.
            TextWriter txtWriter = new StreamWriter(fileName, false);
            txtWriter.Write(s);
            txtWriter.Close();

            //Set hidden attribute
            File.SetAttributes(fileName, FileAttributes.Hidden);
        }

        public void Remove(int value)
        {
            string s;
            StringBuilder sb = new StringBuilder(null);
            StringWriter sw = new StringWriter(sb);

            // Removing an absent number is not an error and still rewrites the file.
            types.Remove(value);

            Serialize(sw, types);
            s = sb.ToString();

            //Clear file attributes
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
            }

            TextWriter txtWriter = new StreamWriter(fileName);
            txtWriter.Write(s);
            txtWriter.Close();

            //Set hidden attribute
            File.SetAttributes(fileName, FileAttributes.Hidden);
        }

        public bool Exists(string pmType)
        {
            UInt16 value = UInt16.Parse(pmType.Substring(0, pmType.IndexOf(" ")),
                System.Globalization.NumberStyles.Integer);
            string s;
            // Only the number decides the result. The description part is ignored.
            bool result = types.TryGetValue(value, out s);
            return result;
        }

        public string Get(int value)
        {
            string sDescription = "";
            string description;
            bool result = types.TryGetValue(value, out description);
            if (result)
            {
                // D5 pads to five digits, so 42 becomes "00042 Water meter". An unknown number
                // gives an empty string.
                sDescription = value.ToString("D5") + " " + description;
            }
            return sDescription;
        }

        public string[] GetValues()
        {
            string[] data = new string[types.Count + 1];
            int i = 0;
            data[i] = DEFAULT_TYPE;
            i++;
            foreach (KeyValuePair<int, string> pair in types)
            {
                data[i] = pair.Key.ToString("D5") + " " + pair.Value;
                i++;
            }
            // Sorting the padded strings orders them by number for values up to 99999, so "00000
            // Default" comes first.
            Array.Sort(data);
            return data;
        }

        /// <summary>
        /// The same Entry-list conversion as Settings.Serialize, using this class's own Entry type.
        /// </summary>
        public void Serialize(TextWriter writer, IDictionary dictionary)
        {
            List<Entry> List = new List<Entry>(dictionary.Count);
            foreach (Object entry in dictionary.Keys)
            {
                List.Add(new Entry(entry, dictionary[entry]));
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Entry>));
            xmlSerializer.Serialize(writer, List);
        }

        public void Deserialize(TextReader reader, IDictionary dictionary)
        {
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
