// Stand-in for the WPPayment billing SDK's product listing (WPPayment.IAPProductListing).
namespace WPPayment
{
	public class IAPProductListing
	{
		public string FormattedPrice { get; set; }
	}
}
