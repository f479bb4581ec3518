using System;
using System.Collections.Generic;
using System.IO;

namespace Telmetec.Ini
{
    /// <summary>
    /// Fichier .ini du programme ([Section] puis Clé=Valeur). Chaque lecture relit le fichier et
    /// chaque écriture l'écrit aussitôt, pour qu'un programme redémarré lise la nouvelle valeur.
    /// </summary>
    public class cls_INI
    {
        #region ### Private Variables ###

        private string _sFile;

        #endregion

        #region ### Constructor ###

        /// <summary>
        /// this_BufferSize : taille maximale d'une valeur lue; this_Create : crée le fichier absent.
        /// </summary>
        public cls_INI(string this_Folder, string this_FileName, int this_BufferSize, bool this_Create)
        {
            _sFile = Path.Combine(this_Folder, this_FileName);
            _iBufferSize = this_BufferSize;
            if (this_Create && !File.Exists(_sFile))
            {
                File.WriteAllText(_sFile, "");
            }
        }

        private int _iBufferSize;

        #endregion

        #region ### Public Methods ###

        /// <summary>
        /// La valeur gardée, sinon la valeur par défaut (jamais null).
        /// </summary>
        public string ReadKey(string this_Section, string this_Key, string this_Default)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, this_Section, this_Key, out int iSection);
            if (i < 0)
            {
                return this_Default ?? "";
            }
            string sValue = lines[i].Substring(lines[i].IndexOf('=') + 1);
            return sValue.Length > _iBufferSize ? sValue.Substring(0, _iBufferSize) : sValue;
        }

        public void WriteKey(string this_Section, string this_Key, string this_Value)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, this_Section, this_Key, out int iSection);
            string sLine = this_Key + "=" + this_Value;
            if (i >= 0)
            {
                lines[i] = sLine;
            }
            else if (iSection >= 0)
            {
                lines.Insert(iSection + 1, sLine);
            }
            else
            {
                lines.Add("[" + this_Section + "]");
                lines.Add(sLine);
            }
            File.WriteAllLines(_sFile, lines);
        }

        #endregion

        #region ### Private Methods ###

        private List<string> ReadLines()
        {
            return File.Exists(_sFile) ? new List<string>(File.ReadAllLines(_sFile)) : new List<string>();
        }

        /// <summary>
        /// Index de la ligne de la clé (-1 si absente); iSection : index de l'en-tête de section.
        /// </summary>
        private static int FindKey(List<string> lines, string this_Section, string this_Key, out int iSection)
        {
            iSection = -1;
            bool bInSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    bInSection = string.Equals(s.Substring(1, s.Length - 2), this_Section, StringComparison.OrdinalIgnoreCase);
                    if (bInSection) iSection = i;
                }
                else if (bInSection && s.Contains("=")
                    && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), this_Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion
    }
}
