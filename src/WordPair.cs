/*
 * Holds two words as an unordered pair: the constructor stores them in sorted order, so equality
 * and hashing treat (b, a) and (a, b) alike.
 */
using System;

public class WordPair
{
    public string Word1 { get; private set; }
    public string Word2 { get; private set; }

    public WordPair(string word1, string word2)
    {
        if (word1.CompareTo(word2) > 0)
        {
            Word1 = word2;
            Word2 = word1;
        }
        else
        {
            Word1 = word1;
            Word2 = word2;
        }
    }
    public override string ToString()
    {
        return Word1 + ", " + Word2;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;

        WordPair otherWordPair = obj as WordPair;
        if (otherWordPair == null)
            return false;

        return (Word1 == otherWordPair.Word1 && Word2 == otherWordPair.Word2);
    }

    public override int GetHashCode()
    {
        // XOR is symmetric, and a pair of identical words hashes to zero.
        return Word1.GetHashCode() ^ Word2.GetHashCode();
    }

}
