using System;
using System.Collections.Generic;
using System.Text;
using System.IO;


namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// This class is a minimalistic spell checker. The default dictionary is read from the file
    /// default.dic in the resources folder. Every word found in the dictionary is considered
    /// valid. The user may add words to that dictionary, which are saved in the user.dic file.
    /// </summary>
    public class SpellChecker
    {
        List<string> _dic;

        public SpellChecker()
        {
            ReadDictionaries();
        }

        private void ReadDictionaries()
        {
            // Both files must exist; ReadAllLines throws if either is missing, and this runs in
            // the constructor.
            string[] dicDefault = File.ReadAllLines(DEFAULT_DIC_FILE,  Encoding.Default);
            string[] dicUser = File.ReadAllLines(USER_DIC_FILE, Encoding.Default);

            _dic = new List<string>();
            _dic.AddRange(dicDefault);
            _dic.AddRange(dicUser);
        }

        public bool IsInDictionary(string word)
        {
            // Words of one character, or words not starting with a letter, are always accepted.
            // Lookup lower-cases only the input, so dictionary lines match only if they are stored
            // in lower case.
            if (word.Length > 1 && Char.IsLetter(word[0]))
            {
                foreach (string w in _dic)
                {
                    if (w == word.ToLower()) return true;
                }
                return false;
            }
            return true;
        }

        public void AddToUserDic(string word)
        {
            string[] dicUser = File.ReadAllLines(USER_DIC_FILE, Encoding.Default);
            List<string> userDic = new List<string>();
            userDic.AddRange(dicUser);
            // Stored lower-cased and trimmed. Duplicates are not checked, and the whole dictionary
            // is reloaded afterwards.
            userDic.Add(word.ToLower().Trim());
            File.WriteAllLines(USER_DIC_FILE, userDic.ToArray(), Encoding.Default);
            ReadDictionaries();
        }

        /// <summary>
        /// Static initialisers read Config.Instance the first time SpellChecker is used.
        /// </summary>
        public static string DEFAULT_DIC_FILE = Config.Instance.RESOURCES_DIR + "default.dic";
        public static string USER_DIC_FILE = Config.Instance.RESOURCES_DIR + "user.dic";
    }
}
