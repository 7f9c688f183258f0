// Stand-in for Rg.Plugins.Popup's IPopupAnimation, the type of PopupPage.Animation.
namespace Rg.Plugins.Popup.Interfaces.Animations
{
    public interface IPopupAnimation
    {
    }
}
