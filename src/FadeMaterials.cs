using UnityEngine;

class FadeMaterials : MonoBehaviour{
	
	
	
	public void FadeOut(){
		
		//- Using iTween becomes very easy
		
		iTween.ValueTo(gameObject,iTween.Hash("from",1f, "to",0f, "time",3f, "easetype","linear", "onupdate","setAlpha"));
		
	}
	
	public void FadeIn(){
		
		iTween.ValueTo(gameObject,iTween.Hash("from",0f, "to",1f, "time",3f, "easetype","linear", "onupdate","setAlpha"));
	
	}
	
	
	// setAlpha is called using iTween everytime the alpha changes
	
	public void setAlpha(float newAlpha){
			
			foreach (Material mat in renderer.materials) {
				
				mat.color = new Color (mat.color.r, mat.color.g, mat.color.b, newAlpha);
				
			}
			
		}
	
	
}
