/*
 * Checks built-in dictionary lookups and adding a word to the user dictionary, saving the user
 * dictionary file's bytes first and writing them back afterwards so the added word does not stay.
 * ReadAllBytes throws when that file is missing, so it must already exist.
 */
using System.IO;

using GreenRibbon2.BusinessLogic;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class SpellCheckerTests
    {
        [Fact]
        public void KnownUnknownAndAddedWords()
        {
            byte[] userDic = File.ReadAllBytes(SpellChecker.USER_DIC_FILE);
            try
            {
                SpellChecker sc = new SpellChecker();
                Assert.True(sc.IsInDictionary("Frieden"));
                Assert.True(sc.IsInDictionary("Grüße"));
                Assert.True(sc.IsInDictionary("2024"));
                Assert.False(sc.IsInDictionary("Sonnenblume"));

                // The padded word is expected to be trimmed, and a fresh SpellChecker finding the
                // lower-case form shows the word reached the file and lookup ignores case.
                sc.AddToUserDic(" Sonnenblume ");
                Assert.True(sc.IsInDictionary("Sonnenblume"));
                Assert.True(new SpellChecker().IsInDictionary("sonnenblume"));
            }
            finally
            {
                File.WriteAllBytes(SpellChecker.USER_DIC_FILE, userDic);
            }
        }
    }
}
