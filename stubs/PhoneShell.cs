// Stand-in for the phone's application service (Microsoft.Phone.Shell). Nothing on this machine
// leaves and resumes the game the way the phone does, so Activated and Deactivated are raised only
// when asked, one call each, by whoever plays the phone's part.
using System;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; } = new PhoneApplicationService();

        public IDictionary<string, object> State { get; } = new Dictionary<string, object>();

        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public void RaiseActivated()
        {
            Activated?.Invoke(this, new ActivatedEventArgs());
        }

        public void RaiseDeactivated()
        {
            Deactivated?.Invoke(this, new DeactivatedEventArgs());
        }
    }
}

// Named only in a using directive.
namespace Microsoft.Phone.Info { }
