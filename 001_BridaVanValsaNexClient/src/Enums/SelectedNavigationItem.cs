/*
 * Navigation targets; NotSet is zero, then Calendar 1 through Settings 4.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum SelectedNavigationItem
    {
        NotSet = 0,
        Calendar,
        Customers,
        Sales,
        Settings,
    }
}
