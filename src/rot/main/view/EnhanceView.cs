// The enhance button of the equipment enhance screen: a click enhances the main equipment.
namespace rot.main.view
{
	public class EnhanceView : ButtonView
	{
	}
}
