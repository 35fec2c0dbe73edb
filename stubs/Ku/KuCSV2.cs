// Stand-in for the maker's Ku library (no registry serves it): reads a two-column CSV file
// ("key,text", UTF-8) into a dictionary.
using System.Collections.Generic;
using System.IO;

namespace Ku.file
{
    public class KuCSV2
    {
        public Dictionary<string, string> Dict { get; } = new Dictionary<string, string>();

        public KuCSV2(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int comma = line.IndexOf(',');
                if (comma <= 0) continue;
                Dict[line.Substring(0, comma).Trim()] = line.Substring(comma + 1);
            }
        }
    }
}
