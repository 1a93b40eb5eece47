/*
 * Maps placeholder keys to values and replaces each "[key]" occurrence in a StringBuilder in
 * place, returning the same builder. Add trims each key and throws unless it both starts and ends
 * with an underscore, as in "_ID_", matched as "[_ID_]".
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace ElvaRio.WinForms.Models
{
    public class KeyValueReplacer : Dictionary<string, string>
    {        
        public KeyValueReplacer() { }

        public StringBuilder ReplaceKeys(StringBuilder source)
        {
            foreach (KeyValuePair<string, string> kvp in this)
            {
                source.Replace(string.Format("{0}{1}{2}","[",kvp.Key,"]"), kvp.Value);
            }
            return source;
        }

        public new void Add(string key, string value)
        {
            key = key.Trim();
            if (!key.StartsWith("_") || !key.EndsWith("_"))
                throw new Exception("Key must start or end with underscore ( _ )");
            base.Add(key, value);
        }
    }    
}
