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
