/*
 * Checks that WordPair treats its two words as unordered: swapped pairs are equal and hash alike,
 * while a pair with a different word is not.
 */
using Xunit;

namespace grapher.Tests
{
    public class WordPairTests
    {
        [Fact]
        public void PairsEqualInEitherOrder()
        {
            Assert.Equal(new WordPair("a", "b"), new WordPair("b", "a"));
            Assert.Equal(new WordPair("a", "b").GetHashCode(), new WordPair("b", "a").GetHashCode());
            Assert.NotEqual(new WordPair("a", "c"), new WordPair("b", "a"));
        }
    }
}
