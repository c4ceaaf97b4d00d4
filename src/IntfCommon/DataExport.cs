namespace TH.DataExport
{
    /// <summary>The data-export namespace that the stock-taking forms import; none of its types is used here.</summary>
    internal static class DataExport { }
}
