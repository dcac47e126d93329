public static class Global
{
    // The hotfix entry: type name, then method name.
    public const string strMethodName = "HotFix.Main.Start";
}
