/*
 * Spawns a floating 3D text message from a prefab held in a static field, so any code can call
 * SetMessage without a scene reference.
 */
using UnityEngine;

[System.Serializable]
public class _gfx_message : MonoBehaviour
{
	public static	_gfx_message instance;						
	public			GameObject msg_prefab;		
	public static	GameObject msg_prefabt;		
	
	public void Awake()
	{		
		if(instance == null)
			{
			instance = this;	
			
			// The prefab is copied into the static field only by the first instance's Awake, so
			// SetMessage needs that to have run.
			msg_prefabt = msg_prefab;					
			}
			else
			Debug.LogWarning("Only one instance of _gfx_message is allowed");
	}
	
	public static _gfx_message GetInstance()
	{
		return instance;
	}
	
	public static _gfx_message SetMessage(Vector3 pos, string texto, Color cort)
	{
		// The prefab must carry both a TextMesh and a ui_3d_font_color component, or one of the
		// two casts below gives null.
		var obj=Instantiate(msg_prefabt,pos,Quaternion.identity) as GameObject;		
		(obj.GetComponent(typeof(TextMesh)) as TextMesh).text=texto;
		(obj.GetComponent(typeof(ui_3d_font_color)) as ui_3d_font_color).this_color=cort;
		
		return null;
	}
}
