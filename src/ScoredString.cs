/// <summary>
/// Pairs a string with a long score; both fields stay publicly mutable.
/// </summary>
public class ScoredString
{
    public string Str;
    public long Freq;

    public ScoredString(string key, long sortBy)
    {
        this.Str = key;
        this.Freq = sortBy;
    }
}
