/*
 * Opens a popup through an InteractionRequest unless a window with exactly the same title is
 * already open, in which case that window is restored and brought forward instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Interactivity.InteractionRequest;

namespace FenveLia.TORRIZA.ViewBase.Helpers
{
    public static class WindowManagerHelper
    {
        public static async Task<T> OpenOrActivate<T>(this InteractionRequest<T> request, T notification, Action<T> postProcess = null) where T : INotification
        {
            var usedWindow = Application.Current.Windows.Cast<Window>().FirstOrDefault(wnd => wnd.Title == notification.Title);

            if (usedWindow == null)
            {
                var res = await CallbackHelper.AwaiteCallbackResult<T>(callback => { request.Raise(notification, callback); });
                postProcess?.Invoke(res);
                return res;
            }

            if (usedWindow.WindowState == WindowState.Minimized)
            {
                usedWindow.WindowState = WindowState.Normal;
            }

            usedWindow.Activate();

            // The activation path returns null for reference types, which callers can tell apart
            // from a finished interaction.
            return default(T);
        }
    }
}
