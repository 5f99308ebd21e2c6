/*
 * Event arguments that carry one settable text message for handlers.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message
        {
            get;
            set;
        }
    }
}
