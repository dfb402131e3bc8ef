/*
 * Event data for ad callbacks: the param sent with the request, an error text for failures, and an
 * ad type that the shown controls set to an empty string.
 */
using System;

namespace SDK.Api
{
    public class AdListenerEventAgr : EventArgs
    {
        public string adsType { get; set; }
        public string param { get; set; }
        public string error { get; set; }
    }
}
