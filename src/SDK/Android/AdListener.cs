/*
 * Bridges native ad callbacks to C#. As a proxy for the Java interface named in its constructor,
 * each method receives the Java callback of the same name and forwards its arguments to the
 * wrapped IAdListener.
 */
using SDK.Common;
using UnityEngine;

namespace SDK.Android
{
    internal class AdListener : AndroidJavaProxy
    {
        private IAdListener listener;

        internal AdListener(IAdListener listener) : base("a.a.AdsListener")
        {
            this.listener = listener;
        }

        private void onLoaded(string param)
        {
            this.listener.onLoaded(param);
        }

        private void onError(string param, string error)
        {
            this.listener.onError(param, error);
        }

        private void onDismissed(string param)
        {
            this.listener.onDismissed(param);
        }
    }

}
