/*
 * Looks up interface text in the FenreVia.Language resources for the language kept in Settings,
 * and reads and stores that language. Each Get call first applies the stored culture to the
 * current thread, falling back to en-US, and then fetches the string.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace FenreVia
{
    public class Localization
    {
        ResourceManager resourceManager = 
            new ResourceManager("FenreVia.Language", Assembly.GetExecutingAssembly());

        CultureInfo defaultCulture = new CultureInfo("en-US");

        public Localization()
        {
        }

        public string Get(string s)
        {
            try
            {
                // Applied again on every call, so a language saved through SetLanguage takes
                // effect on the next lookup. A null or unknown name makes the constructor throw,
                // and en-US is used instead.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Get("Language"));
            }
            catch (Exception)
            {
                Thread.CurrentThread.CurrentUICulture = defaultCulture;
            }
            string str = "";
            CultureInfo current;
            try
            {
                str = resourceManager.GetString(s);
            }
            catch
            {
                // After a failed lookup, the string is read once more under en-US. The previous UI
                // culture is then put back so the thread's setting is not left changed.
                current = Thread.CurrentThread.CurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = defaultCulture;
                str = resourceManager.GetString(s);
                Thread.CurrentThread.CurrentUICulture = current;
            }
            // A key with no entry gives an empty text. Resource text marks line breaks with the two
            // characters backslash and n. Each one is replaced by a real newline.
            str = str ?? "";
            if (str.Contains("\\n"))
            {
                string[] strArray = str.Split(new string[] { "\\n" }, StringSplitOptions.None);
                str = strArray[0];
                for (int i = 1; i < strArray.Length; i++)
                {
                    str = str + "\n" + strArray[i];
                }
            }
            return str;
        }

        public bool Exists(CultureInfo c)
        {
            // createIfNotExists is true and tryParents is false, so only resources for exactly
            // this culture count, not a parent or neutral fallback.
            return resourceManager.GetResourceSet(c, true, false) != null;
        }

        public void SetLanguage(string s)
        {
            Settings.Set("Language", s);
            // Saves at once, writing the whole settings file.
            Settings.Save();
        }

        public string GetLanguage()
        {
            return Settings.Get("Language");
        }
    }
}
