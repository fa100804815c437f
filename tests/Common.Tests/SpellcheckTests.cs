/*
 * Spell checking returns every unknown word lowercased, in order of appearance with repeats kept,
 * and nothing for empty text.
 */
using Common.io;
using Xunit;

namespace Common.Tests
{
    public class SpellcheckTests
    {
        public SpellcheckTests()
        {
            // xUnit creates a new instance for each test, so Init runs before every test.
            Spellcheck.Init();
        }

        [Fact]
        public void CheckReturnsEachUnknownWordLowercased()
        {
            Assert.Equal(new[] { "brwn", "lazzy", "brwn" }, Spellcheck.Check("The quick Brwn fox jumps over the LAZZY dog.\nThe brwn dog!"));
        }

        [Fact]
        public void CheckOfEmptyTextIsEmpty()
        {
            Assert.Empty(Spellcheck.Check(""));
        }
    }
}
