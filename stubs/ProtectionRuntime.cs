// Stand-in for the code-protection runtime that the scrambled calls in ModuleInitializer.cs and
// AssetsListing.cs belong to; that runtime is not part of this source. Its init calls do nothing,
// and its string call decodes nothing: it hands back an empty string for every id.
internal static class kNYb9vfec2VaNA9VRs
{
    internal static class dn2IB4B3MlOEIyww1I
    {
        internal static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}

internal static class eHMe7Xnai9Vfn0vCyE
{
    internal static class Pbx5QSvNWdRBekhpSf
    {
        internal static void J6iBARPzL0GsT()
        {
        }
    }
}

internal static class Oj0vJ9bc7fiW8PA2V4
{
    internal static class s2KwZAVpqiYcDD3Qi3
    {
        internal static string D2WewgpTjG(int id)
        {
            return string.Empty;
        }
    }
}
