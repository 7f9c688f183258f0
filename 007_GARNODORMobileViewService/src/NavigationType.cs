/*
 * Selects how InternalNavigateToAsync shows a page: pushed, modal or popin.
 */
namespace GARNODOR.Mobile.View.Service
{
    public enum NavigationType
    {
        Page,
        Modal,
        Popin
    }
}
