// Stand-in for the in-app billing service (Unity IAP). Nothing is paid here: a purchase is refused
// unless a test approved that product first with BillingService.ApproveNextPurchase.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class BillingService
    {
        static readonly Dictionary<string, int> approvals = new Dictionary<string, int>();

        // Only a test calls this: the next purchase of productId succeeds.
        public static void ApproveNextPurchase(string productId)
        {
            int n;
            approvals.TryGetValue(productId, out n);
            approvals[productId] = n + 1;
        }

        // True (paid) only if productId was approved, using the approval up.
        public static bool Purchase(string productId)
        {
            int n;
            if (productId != null && approvals.TryGetValue(productId, out n) && n > 0)
            {
                if (n == 1) approvals.Remove(productId); else approvals[productId] = n - 1;
                Debug.Log("purchase paid: " + productId);
                return true;
            }
            Debug.Log("purchase refused: " + productId);
            return false;
        }

        public static void Reset()
        {
            approvals.Clear();
        }
    }
}
