// Stand-in for the WPPayment billing SDK's payment object (WPPayment.Payment): the game only holds a field of it, so
// nothing is ever bought.
namespace WPPayment
{
	public class Payment { }
}
