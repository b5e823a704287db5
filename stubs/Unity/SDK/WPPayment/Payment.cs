// Stand-in for the WPPayment billing SDK's payment object (WPPayment.Payment): the store answers through the callbacks
// it was made with. Nothing is ever paid here: a purchase answers unpaid; only a test's own Paid call leaves a paid,
// unfulfilled receipt, which the store then reports (and again on each check).
using System;
using System.Collections.Generic;

namespace WPPayment
{
	public class Payment
	{
		readonly Action<List<string>> onUnfulfilled;
		readonly Action<Exception> onError;
		readonly List<string> unfulfilled = new List<string>();

		public Payment(Action<List<string>> onUnfulfilled, Action<Exception> onError)
		{
			this.onUnfulfilled = onUnfulfilled;
			this.onError = onError;
		}

		public void PurchaseProduct(string productId) { onError(new InvalidOperationException("Not paid: " + productId)); }

		public void CheckReceipts() { onUnfulfilled(new List<string>(unfulfilled)); }

		// Test only: the store has taken payment and reports the receipt as not yet fulfilled.
		public void Paid(string receipt)
		{
			unfulfilled.Add(receipt);
			CheckReceipts();
		}
	}
}
