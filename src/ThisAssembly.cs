[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.146.9529")]
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyFileVersion = "0.6.2.0";
    internal const string AssemblyInformationalVersion = "0.6.2.0+e9e00b9";
    internal const string AssemblyName = "WUView";
    internal const string AssemblyTitle = "WUView";
    internal const string AssemblyVersion = "0.6.2.0";
    internal const string GitCommitId = "e9e00b95037f0858690181e66c7f77db8f0bf77a";
    internal static readonly global::System.DateTime GitCommitDate = new global::System.DateTime(638655675390000000L, global::System.DateTimeKind.Utc);
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = true;
    internal const string RootNamespace = "WUView";
}
