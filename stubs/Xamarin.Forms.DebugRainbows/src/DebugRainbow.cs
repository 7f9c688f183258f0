// Stand-in for Xamarin.Forms.DebugRainbows' DebugRainbow: the IsDebug switch the markup sets; no colours are drawn.

namespace Xamarin.Forms.DebugRainbows
{
    public static class DebugRainbow
    {
        public static readonly BindableProperty IsDebugProperty =
            BindableProperty.CreateAttached("IsDebug", typeof(bool), typeof(DebugRainbow), default(bool));

        public static bool GetIsDebug(BindableObject view)
        {
            return (bool)view.GetValue(IsDebugProperty);
        }

        public static void SetIsDebug(BindableObject view, bool value)
        {
            view.SetValue(IsDebugProperty, value);
        }
    }
}
