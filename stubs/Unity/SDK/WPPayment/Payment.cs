// Stand-in for the WPPayment billing SDK's payment object (WPPayment.Payment): the store answers through the callback
// it was made with. Nothing is ever paid here; only a test's own Paid call leaves a paid, unfulfilled receipt, which the
// store then reports.
using System;
using System.Collections.Generic;

namespace WPPayment
{
	public class Payment
	{
		readonly Action<List<string>> onUnfulfilled;

		public Payment(Action<List<string>> onUnfulfilled) { this.onUnfulfilled = onUnfulfilled; }

		// Test only: the store has taken payment and reports the receipt as not yet fulfilled.
		public void Paid(string receipt) { onUnfulfilled(new List<string> { receipt }); }
	}
}
