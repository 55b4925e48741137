// Stand-in for the phone's store and system message box (GamerServices), which MonoGame does not
// have. It answers unpaid: the game stays in trial mode. A message box is written to standard
// output and closes at once with no button chosen; the store cannot be reached from here.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { None }

    public static class Guide
    {
        public static bool IsTrialMode
        {
            get { return true; }
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.WriteLine(title + ": " + text + " [" + string.Join("] [", buttons) + "]");
            var dismissed = new TaskCompletionSource<int?>(state);
            dismissed.SetResult(null);
            if (callback != null)
            {
                callback(dismissed.Task);
            }
            return dismissed.Task;
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return ((Task<int?>)result).Result;
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("The marketplace cannot be reached from this machine.");
        }
    }
}
