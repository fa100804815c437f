/*
 * Loads every letter run from wordsEn.txt into a lowercase dictionary list, then reports which
 * pieces of a text are absent from it. Check relies on Init having filled the list; it splits on
 * spaces and the listed punctuation, lowercases each piece and returns every unknown one, repeats
 * included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace Common.io
{
    public static class Spellcheck
    {
        static List<string> dictionary;

        public static void Init()
        {
            dictionary = new List<string>();
            string str = File.ReadAllText("io\\\\" + "wordsEn.txt");

            Regex wordRegex = new Regex("[a-z]+", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnoreCase);

            int offset = 0;
            Match match = null;

            // A match is any run of ASCII letters in either case, so text such as don't yields the
            // entries don and t.
            while ((match = wordRegex.Match(str, offset)).Success)
            {
                string word = match.Value.ToLower();

                dictionary.Add(word);

                offset = match.Index + match.Length;
            }


        }

        public static List<string> Check(string str)
        {
            List<string> wordsToCorrect = new List<string>();

            string[] words = str.Split(new char[] { ' ', ',', '-', '.', '\'', '?', '\r', '\n', ';', '"', '!', ':', '‘' });

            foreach (string word in words)
            {
                string wordLower = word.ToLower();
                if (wordLower.Length > 0 && !dictionary.Contains(wordLower))
                {
                    wordsToCorrect.Add(wordLower);
                }
            }



            return wordsToCorrect;
        }

    }
}
