namespace GARNODOR.Mobile.Model.Navigation
{
    /// <summary>
    /// Marks the view models the navigation service can navigate to.
    /// </summary>
    public interface INavigationBase
    {
    }
}
