// Stand-in for the store's billing service behind Purchaser (Google Play billing through Unity IAP). There is
// no payment here, so every purchase is refused and reported to the host. Only a test's own code may set
// AnswerPaid; nothing in the game, the host, a setting, a command or the environment does.
using System;
using UnityEngine;

namespace Billing
{
    public static class Store
    {
        public static bool AnswerPaid;

        // Asks for productId and answers at once with (productId, paid).
        public static void Purchase(string productId, Action<string, bool> onResult)
        {
            bool paid = AnswerPaid;
            if (!paid && EngineHost.Report != null) EngineHost.Report("store: purchase refused " + productId);
            if (onResult != null) onResult(productId, paid);
        }
    }
}
