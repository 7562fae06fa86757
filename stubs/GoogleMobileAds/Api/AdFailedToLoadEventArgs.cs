// The Google Mobile Ads SDK's own event data for a failed load (moved here from src/: it is part of the SDK stand-in).
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event data for an ad load failure. Message carries the reason text.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message
        {
            get;
            set;
        }
    }
}
