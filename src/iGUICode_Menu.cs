/*
 * Handles events from an iGUI menu whose elements fill the hidden fields. The slider and button3
 * set this object's AudioSource volume, and button2 loads the scene at build index 2. Each Awake
 * overwrites the static instance that getInstance returns, which is null until an Awake runs.
 */
using UnityEngine;
using iGUI;

public class iGUICode_Menu : MonoBehaviour{
	[System.NonSerialized]
	private static iGUICode_Menu instance;

	[HideInInspector]
	public iGUI.iGUIButton button3;
	[HideInInspector]
	public iGUI.iGUIPanel panel2;
	[HideInInspector]
	public iGUI.iGUIScrollView scrollView1;
	[HideInInspector]
	public iGUI.iGUIFloatHorizontalSlider floatHorizontalSlider1;
	[HideInInspector]
	public iGUI.iGUIButton button2;
	[HideInInspector]
	public iGUI.iGUILabel label3;
	[HideInInspector]
	public iGUI.iGUILabel label2;
	[HideInInspector]
	public iGUI.iGUIPanel panel1;
	[HideInInspector]
	public iGUI.iGUIButton button1;
	[HideInInspector]
	public iGUI.iGUILabel label1;
	[HideInInspector]
	public iGUI.iGUIRoot root1;

	public float isvolumes;

	public void Awake(){
		instance = this;
	}

	public static iGUICode_Menu getInstance(){
		return instance;
	}

	public void _MouseOver(iGUI.iGUILabel caller){}
	public void _MouseOver(iGUI.iGUIPanel caller){}
	public void button3_Click(iGUI.iGUIButton caller){
		// Random.value lies between 0 and 1, the volume range, and the slider is given the same
		// value as the volume.
		audio.volume = floatHorizontalSlider1.value = Random.value;
	}
	/// <summary>
	/// The volume follows the value the user sets on the slider.
	/// </summary>
	public void floatHorizontalSlider1_ValueChange(iGUI.iGUIFloatHorizontalSlider caller){
		audio.volume = floatHorizontalSlider1.value;

	}
	public void button2_Click(iGUI.iGUIButton caller){
		Application.LoadLevel(2);
	}
}
