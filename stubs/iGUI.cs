// Stand-in for the iGUI plug-in, which is not to be had here: the controls that iGUICode_Menu holds.
// The plug-in calls the menu's handlers when its controls are used; here the host does.
namespace iGUI
{
	public class iGUIRoot
	{
	}

	public class iGUIPanel
	{
	}

	public class iGUIScrollView
	{
	}

	public class iGUILabel
	{
	}

	public class iGUIButton
	{
	}

	public class iGUIFloatHorizontalSlider
	{
		public float value;
	}
}
