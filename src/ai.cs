/*
 * Draws a full-screen background with a button that loads the scene at build index 0 and, while
 * comming1 is true, two buttons stacked on one rectangle. Update raises comming1 each frame while
 * comming2 is true, and delays lowers it.
 */
using UnityEngine;

public class ai : MonoBehaviour {
	
	public bool comming1 ;
	public bool comming2=true ;
	
	public Texture bg = null;
	
	public GUISkin mySkin;
	
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(comming2==true){
			
			comming1= true;
		
	}
		}
	
	public virtual void  OnGUI (){
		
		GUI.DrawTexture (new Rect(0,0, Screen.width ,Screen.height),bg);
		if(GUI.Button(new Rect (Screen.width *0.8f,Screen.height*0.3f, Screen.width*0.2f ,Screen.height*0.2f), "",mySkin.customStyles[2]))
		{
			print ("menu load");
			Application.LoadLevel(0);
	   }
		if(comming1 == true)
	{
		
       GUI.Button(new Rect (Screen.width *0.3f,Screen.height*0.2f, Screen.width*0.4f ,Screen.height*0.4f), "" , mySkin.customStyles[3]);
		// Each OnGUI pass while comming1 holds queues one more delays call, one second ahead.
		Invoke("delays",1);
		GUI.Button(new Rect (Screen.width *0.3f,Screen.height*0.2f, Screen.width*0.4f ,Screen.height*0.4f), "" , mySkin.customStyles[4]);
		}
		}
		
	public virtual void  delays (){
		comming1 = false;
	}
}
